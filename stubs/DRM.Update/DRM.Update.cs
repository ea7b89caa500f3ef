// Stand-in for the product's updater (DRM.Update.exe), which MainForm.CallUpdateExe starts with
// NAME=" VALUE " arguments (DownloadFilePath, ReleaseURL, UpgradeURL, Version, ServerVersion,
// IsAbsolutePath, ServerFileName, ServerFileMD5). It downloads <UpgradeURL><ServerFileName> into
// DownloadFilePath (through <name>.tmp, renamed when complete) and exits; it installs nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Stubs
{
    static class DrmUpdate
    {
        static int Main(string[] args)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                if (equals > 0)
                {
                    values[arg.Substring(0, equals)] = arg.Substring(equals + 1).Trim(' ', '"');
                }
            }
            string url = values["UpgradeURL"] + values["ServerFileName"];
            string file = Path.Combine(values["DownloadFilePath"], values["ServerFileName"]);
            Console.WriteLine("DRM.Update " + url + " -> " + file);
            try
            {
                Directory.CreateDirectory(values["DownloadFilePath"]);
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, file + ".tmp");
                }
                File.Delete(file);
                File.Move(file + ".tmp", file);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("DRM.Update failed: " + e.Message);
                return 1;
            }
        }
    }
}
