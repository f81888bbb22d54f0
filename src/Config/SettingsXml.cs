/*
 * Maps each setting to an element under the root settings element, stored as text so that
 * LoadCurrentSettings can check the values itself. The initial values are used when an element is
 * absent, and the XmlElement names, not the property names, are what the file must contain.
 */
using System.Xml.Serialization;

namespace MagEditWin10.Config
{
    [XmlRoot("settings")]
    public class SettingsXml
    {
        [XmlElement("startposition")]
        public string StartPostion { get; set; } = "1";

        [XmlElement("partsend")]
        public string PartSend { get; set; } = "False";

        [XmlElement("allsend")]
        public string AllSend { get; set; } = "True";

        [XmlElement("sendlength")]
        public string SendLength { get; set; } = "1";

        [XmlElement("prefix1")]
        public string Prefix1 { get; set; } = "0";

        [XmlElement("prefix2")]
        public string Prefix2 { get; set; } = "0";

        [XmlElement("prefix3")]
        public string Prefix3 { get; set; } = "0";

        /// <summary>
        /// Suffix1 defaults to 1, so one suffix key is sent after each card unless changed.
        /// </summary>
        [XmlElement("suffix1")]
        public string Suffix1 { get; set; } = "1";

        [XmlElement("suffix2")]
        public string Suffix2 { get; set; } = "0";

        [XmlElement("suffix3")]
        public string Suffix3 { get; set; } = "0";

        [XmlElement("disableime")]
        public string DisableIme { get; set; } = "True";

        [XmlElement("copypaste")]
        public string CopyPaste { get; set; } = "False";

    }
}
