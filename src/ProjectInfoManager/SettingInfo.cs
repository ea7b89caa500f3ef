using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ProjectInfoManager
{
    /// <summary>
    /// Where the languages and skins shipped beside the program are (settings LanguageDirectory and
    /// SkinsDirectory, relative to the program's folder).
    /// </summary>
    public static class SysSettingInfo
    {
        public static string LanguageDirectory;
        public static string SkinsDirectory;

        public static void LoadSysSetInfo()
        {
            LanguageDirectory = Path.Combine(Application.StartupPath, ReleaseInfo.Setting("LanguageDirectory"));
            SkinsDirectory = Path.Combine(Application.StartupPath, ReleaseInfo.Setting("SkinsDirectory"));
        }
    }

    /// <summary>
    /// The user's settings, read from the language file: lines of NAME=VALUE.
    /// </summary>
    public static class UserSettingInfo
    {
        public class UserSetting
        {
            public string SkinName = "Default";
        }

        public static UserSetting SettingInfo = new UserSetting();

        public static void LoadUserSettingInfo(string languageFile)
        {
            Dictionary<string, string> values = ReadValues(languageFile);
            if (values.ContainsKey("SkinName"))
            {
                SettingInfo.SkinName = values["SkinName"];
            }
        }

        /// <summary>
        /// NAME=VALUE lines of a file; lines starting with ';' are comments.
        /// </summary>
        public static Dictionary<string, string> ReadValues(string file)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int equals = line.IndexOf('=');
                if (!line.StartsWith(";") && equals > 0)
                {
                    values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return values;
        }
    }
}
