using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace DVDCreater.Tests
{
    /// <summary>
    /// Test media, made at run time with ffmpeg in a folder of the test's own.
    /// </summary>
    public static class Media
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "dvdmaker-tests");

        /// <summary>
        /// A test-pattern video of the given length, with a sine tone unless silent.
        /// </summary>
        public static string Video(string name, int seconds, bool sound = true, string size = "320x240")
        {
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, name);
            if (!File.Exists(file))
            {
                string audio = sound ? " -f lavfi -i sine=duration=" + seconds + " -shortest" : "";
                Run("ffmpeg", "-y -v error -f lavfi -i testsrc=duration=" + seconds + ":size=" + size + ":rate=25" + audio + " -pix_fmt yuv420p \"" + file + "\"");
            }
            return file;
        }

        /// <summary>
        /// A signalstats value (YAVG, SATAVG, VAVG...) of one frame of a video.
        /// </summary>
        public static double Signal(string file, int frame, string stat)
        {
            string value = Run("ffprobe", "-v error -f lavfi -i \"movie=" + file + ",select=eq(n\\," + frame + "),signalstats\" -show_entries frame_tags=lavfi.signalstats." + stat + " -of csv=p=0");
            return double.Parse(value.Trim().Split('\n')[0], CultureInfo.InvariantCulture);
        }

        public static string Run(string tool, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception(tool + " failed: " + error);
                }
                return output;
            }
        }

        /// <summary>
        /// The duration of a media file in seconds, as ffprobe reads it.
        /// </summary>
        public static double Duration(string file)
        {
            return double.Parse(Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + file + "\"").Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
