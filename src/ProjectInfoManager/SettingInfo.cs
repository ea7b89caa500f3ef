using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ProjectInfoManager
{
    public static partial class SysSettingInfo
    {
        public static string LanguageDirectory;
        public static string SkinsDirectory;
        public static void LoadSysSetInfo() { throw new NotImplementedException(); }
    }

    public static partial class UserSettingInfo
    {
        public partial class UserSetting
        {
            public string SkinName;
        }
        public static UserSetting SettingInfo;
        public static void LoadUserSettingInfo(string languageFile) { throw new NotImplementedException(); }
    }
}
