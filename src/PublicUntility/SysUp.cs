using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using ProjectInfoManager;

namespace PublicUntility
{
    /// <summary>
    /// The update check. The release record at ReleaseInfo.ReleaseURL is text of NAME=VALUE lines:
    /// Version (the published version), FileName (the update's file name under UpgradeURL) and MD5
    /// (the file's MD5, lower-case hex).
    /// </summary>
    public static class SysUp
    {
        public static string tempUpdatePath = Path.Combine(Path.GetTempPath(), "DVDCreater.Update");
        public static string UpdateFile;
        public static string UpdateMD5;
        public static string ServerVersion;

        /// <summary>
        /// True when the published version is newer than ReleaseInfo.Version; false too when no
        /// record can be read.
        /// </summary>
        public static bool NeedUpdate()
        {
            try
            {
                Dictionary<string, string> record = new Dictionary<string, string>();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ReleaseInfo.ReleaseURL);
                request.KeepAlive = false;
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    foreach (string line in reader.ReadToEnd().Split('\n'))
                    {
                        int equals = line.IndexOf('=');
                        if (equals > 0)
                        {
                            record[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                        }
                    }
                }
                ServerVersion = record["Version"];
                UpdateFile = record["FileName"];
                UpdateMD5 = record["MD5"];
                return new Version(ServerVersion) > new Version(ReleaseInfo.Version);
            }
            catch (Exception e)
            {
                Trace.WriteLine("[Warning] Failed to read the release record: " + e.Message);
                return false;
            }
        }
    }
}
