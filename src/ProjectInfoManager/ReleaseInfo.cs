using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ProjectInfoManager
{
    public static partial class ReleaseInfo
    {
        public static string CompanyName;
        public static string ProductName;
        public static string Version;
        public static string CreateTime;
        public static string VersionType;
        public static string LinkID;
        public static string SupportURL;
        public static string ProductPage;
        public static string ProductHelp;
        public static string ReleaseURL;
        public static string UpgradeURL;
        public static string KeyPath;
        public static string KeyName_Regname;
        public static string KeyName_License;
        public static string DOrEmiSofT;
        public static string wEbCAmFORwiN;
        public static bool IsRegnow;
    }

    public static partial class BuyInfo
    {
        public static string getBuyNowUrl(bool isRegnow) { throw new NotImplementedException(); }
    }
}
