/*
 * Holds the typed settings that SettingsSerializer.LoadCurrentSettings fills from the XML strings;
 * the initial values equal the SettingsXml defaults, and a new instance keeps them when loading
 * returns false.
 */
namespace MagEditWin10.Config
{
    public class SettingsParsed
    {
        public int StartPosition { get; set; } = 1;
        public bool PartSend { get; set; } = false;
        public bool AllSend { get; set; } = true;
        public int SendLength { get; set; } = 1;
        public int Prefix1 { get; set; } = 0;
        public int Prefix2 { get; set; } = 0;
        public int Prefix3 { get; set; } = 0;
        public int Suffix1 { get; set; } = 1;
        public int Suffix2 { get; set; } = 0;
        public int Suffix3 { get; set; } = 0;
        public bool DisableIme { get; set; } = true;
        public bool CopyPaste { get; set; } = false;
    }
}
