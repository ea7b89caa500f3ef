/*
 * Reads the product's release settings from the program's appSettings when ReleaseInfo is first
 * used, and picks the purchase address for one of two stores.
 */
using System;
using System.Configuration;

namespace ProjectInfoManager
{
    /// <summary>
    /// The product's release information. Names, version and addresses are settings shipped with
    /// the program (DVDCreater.exe.config, appSettings).
    /// </summary>
    public static class ReleaseInfo
    {
        /// <summary>
        /// Each field is read once by its static initialiser; assigning a field later changes only
        /// the value in memory.
        /// </summary>
        public static string CompanyName = Setting("CompanyName");
        public static string ProductName = Setting("ProductName");
        public static string Version = Setting("Version");
        public static string CreateTime = Setting("CreateTime");
        public static string VersionType = Setting("VersionType");
        public static string LinkID = Setting("LinkID");
        public static string SupportURL = Setting("SupportURL");
        public static string ProductPage = Setting("ProductPage");
        public static string ProductHelp = Setting("ProductHelp");
        public static string ReleaseURL = Setting("ReleaseURL");
        public static string UpgradeURL = Setting("UpgradeURL");
        public static string KeyPath = Setting("KeyPath");
        public static string KeyName_Regname = Setting("KeyName_Regname");
        public static string KeyName_License = Setting("KeyName_License");
        public static string DOrEmiSofT;
        public static string wEbCAmFORwiN;
        /// <summary>
        /// Only the exact text "true" counts; "True", "1" or a missing key give false.
        /// </summary>
        public static bool IsRegnow = Setting("IsRegnow") == "true";

        internal static string Setting(string name)
        {
            // A missing key gives an empty string, so the initialised fields are not null unless
            // reassigned.
            return ConfigurationManager.AppSettings[name] ?? string.Empty;
        }
    }

    public static class BuyInfo
    {
        public static string getBuyNowUrl(bool isRegnow)
        {
            // Chooses between two keys; a missing one gives an empty address.
            return ReleaseInfo.Setting(isRegnow ? "RegnowBuyURL" : "BuyNowURL");
        }
    }
}
