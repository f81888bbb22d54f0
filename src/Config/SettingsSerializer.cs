/*
 * Reads and writes the settings file named by Constants.SETTINGS_FILE_NAME through XmlSerializer
 * and SettingsXml, then turns the string values into a SettingsParsed. XmlLoad only deserializes,
 * and LoadCurrentSettings does the type checks, so a value that does not parse makes the whole
 * load return false instead of throwing.
 */
using MagEditWin10.Common;
using System.IO;
using System.Xml.Serialization;


namespace MagEditWin10.Config
{
    public class SettingsSerializer
    {
        private static SettingsXml XmlLoad()
        {
            //パラメータを読み込む。読み込んだ値は、まだStringのまま。
            using (var sr = new StreamReader(Constants.SETTINGS_FILE_NAME))
            {
                var xs = new XmlSerializer(typeof(SettingsXml));
                // XmlSerializer creates the object before reading, so an element missing from the
                // file keeps its SettingsXml default; a missing file or malformed XML throws
                // instead.
                var settings = (SettingsXml)xs.Deserialize(sr);
                return settings;
            }
        }

        /// <summary>
        /// Overwrites the settings file with every field of settings, in the element names that
        /// XmlLoad reads back.
        /// </summary>
        public static void XmlWrite(SettingsXml settings)
        {
            using (var sw = new StreamWriter(Constants.SETTINGS_FILE_NAME))
            {
                var serializer = new XmlSerializer(typeof(SettingsXml));
                serializer.Serialize(sw, settings);
            }
        }
        
        /// <summary>
        /// 設定値を読み込む
        /// </summary>
        /// <param name="parsed"></param>
        /// <returns></returns>
        public static bool LoadCurrentSettings(out SettingsParsed parsed)
        {
            parsed = new SettingsParsed();
            SettingsXml settings = XmlLoad();

            //タグごとに入り値チェック
            if (!int.TryParse(settings.StartPostion, out int startPostion)) { return false; }
            // bool.TryParse ignores case, so "true" and "False" both pass, but "1" or "yes" fails
            // and makes the load return false.
            if (!bool.TryParse(settings.PartSend, out bool partSend)) { return false; }
            if (!bool.TryParse(settings.AllSend, out bool allSend)) { return false; }
            if (!int.TryParse(settings.SendLength, out int sendLength)) { return false; }
            if (!int.TryParse(settings.Prefix1, out int prefix1)) { return false; }
            if (!int.TryParse(settings.Prefix2, out int prefix2)) { return false; }
            if (!int.TryParse(settings.Prefix3, out int prefix3)) { return false; }
            if (!int.TryParse(settings.Suffix1, out int suffix1)) { return false; }
            if (!int.TryParse(settings.Suffix2, out int suffix2)) { return false; }
            if (!int.TryParse(settings.Suffix3, out int suffix3)) { return false; }
            if (!bool.TryParse(settings.DisableIme, out bool disableIme)) { return false; }
            if (!bool.TryParse(settings.CopyPaste, out bool copyPaste)) { return false; }

            // Fields are assigned only after all twelve values parsed, so the caller never gets a
            // mix of file values and defaults.
            parsed.StartPosition = startPostion;
            parsed.PartSend      = partSend;
            parsed.AllSend       = allSend;
            parsed.SendLength    = sendLength;
            parsed.Prefix1       = prefix1;
            parsed.Prefix2       = prefix2;
            parsed.Prefix3       = prefix3;
            parsed.Suffix1       = suffix1;
            parsed.Suffix2       = suffix2;
            parsed.Suffix3       = suffix3;
            parsed.DisableIme    = disableIme;
            parsed.CopyPaste     = copyPaste;

            return true;
        }
}
}
