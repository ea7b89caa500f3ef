/*
 * Static state that the forms and build stages share, plus small helpers for time text, non-ASCII
 * paths, recursive copying, ending processes by name, folder size, file MD5, telling audio from
 * video by extension, and centring a control horizontally. The fields are set elsewhere; Burn's
 * worker thread reads ConvertPath, BurnPath and objDVDUIOption while stages run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PublicUntility
{
    /// <summary>
    /// State shared by the forms and the build stages, and the small helpers they call.
    /// </summary>
    public static class ParamLists
    {
        /// <summary>
        /// Player states. The files name the same state in different words; each word of one state
        /// has that state's value.
        /// </summary>
        public enum PlayerStatus
        {
            INIT = 0,
            /// <summary>
            /// Several names share one value, so comparisons hold across them (Stopped == STOP),
            /// but converting a value to a string may give any of its names.
            /// </summary>
            STOP = 1,
            Stop = 1,
            Stopped = 1,
            PAUSE = 2,
            Pause = 2,
            Paused = 2,
            Played = 3,
            Runing = 3,
            Start = 3,
            End = 4,
            Over = 4,
        }

        /// <summary>
        /// Burn appends "dvdVideo\VIDEO_TS\VIDEO_TS.IFO" directly to ConvertPath, so it has to end
        /// with a path separator.
        /// </summary>
        public static string ConvertPath;
        /// <summary>
        /// Burn counts the *.iso files here before and after writing an image to confirm a new one
        /// appeared.
        /// </summary>
        public static string BurnPath;
        public static string TempBurnPath;
        public static string templetePath;
        public static string ProjectFilePath = "";
        public static string DefaultBrowser;
        public static int IsRegist = 1;
        public static bool CheckSaveProject;
        public static string CurrentDriver;
        public static int CurrentDriverIndex;
        public static long DiscRemainCapability;
        /// <summary>
        /// Burn reads disableMenu (1 skips the menus), burnType (3 writes an ISO), dvdTVStandard (1
        /// selects 480-line output at 1001-based frame rates) and dvdAspect.
        /// </summary>
        public static PublicUntility.SDvdCreator.ConverteGroup2DVDUIOption objDVDUIOption;
        public static int MenuType;

        /// <summary>
        /// Size of the template grid that menu coordinates are given on.
        /// </summary>
        public static int DefaultWidth = 720;
        /// <summary>
        /// 720 by 540 gives a 4:3 grid.
        /// </summary>
        public static int DefaultHeight = 540;

        public static Dictionary<int, UtilityHelper.DVDMenuInfo> MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
        public static Dictionary<int, UtilityHelper.TextInfo> textInfo = new Dictionary<int, UtilityHelper.TextInfo>();
        public static List<UtilityHelper.DVDMenuInfo> listMenuinfo = new List<UtilityHelper.DVDMenuInfo>();
        public static Dictionary<string, UtilityHelper.DVDMenuInfo> dicDVDMenuInfo = new Dictionary<string, UtilityHelper.DVDMenuInfo>();
        public static string MenuStr;
        public static Color? MenuColor;
        public static Font MenuFont;
        public static Point MenuLocation;
        public static string musicPath = "";
        public static string CustomizeBgPath = "";
        public static bool isLocalFilePath;
        public static FileItemInfoList ListFileInfo = new FileItemInfoList();
        public static PlayerStatus Playerstatus;
        public static string fileStr;
        public static IntPtr decoderPtr;
        public static daltavik.Controls.MediaItem currMediaItem;

        /// <summary>
        /// The number of imported videos.
        /// </summary>
        public static int VideoCount
        {
            get { return ListFileInfo.Count; }
        }

        /// <summary>
        /// Seconds as "hh:mm:ss".
        /// </summary>
        public static string returnFullTimes(int seconds)
        {
            // Hours do not wrap past a day: 3725 gives "01:02:05" and 90000 gives "25:00:00".
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// True when the path holds characters outside ASCII, which the template parser cannot
        /// take; the templates are then used from a copy under the application data folder.
        /// </summary>
        public static bool CheckEncode(string path)
        {
            // Any character code above 127, such as 'é' (233), makes this true; an empty path
            // gives false.
            return path.Any(c => c > 127);
        }

        public static void CopyFiles(string sourceDir, string destDir)
        {
            // Files already at the destination are overwritten, and each subfolder is copied by
            // recursion.
            Directory.CreateDirectory(destDir);
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                CopyFiles(dir, Path.Combine(destDir, Path.GetFileName(dir)));
            }
        }

        public static void DelProcessByName(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                try
                {
                    // A process that has already exited or cannot be ended is logged, and the loop
                    // moves on to the rest.
                    process.Kill();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("[Warning] Failed to kill " + processName + ": " + e.Message);
                }
            }
        }

        public static long GetDirectorySize(string path)
        {
            if (!Directory.Exists(path))
            {
                // A missing folder counts as 0 bytes; otherwise files in all subfolders are
                // summed.
                return 0;
            }
            return new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        public static string GetMD5(string filePath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(filePath))
            {
                // Gives 32 lowercase hex digits without dashes, hashed from the whole file as a
                // stream.
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }

        private static readonly string[] AudioExtensions = { ".mp3", ".wav", ".wma", ".aac", ".m4a", ".ogg", ".flac", ".ac3", ".mp2" };

        /// <summary>
        /// False for an audio file, true for anything else.
        /// </summary>
        public static bool IsVideo(string fileName)
        {
            // The extension is lowercased first, so ".MP3" counts as audio; a null name or one
            // without an extension is treated as video.
            return !AudioExtensions.Contains(Path.GetExtension(fileName ?? "").ToLowerInvariant());
        }

        public static void SetLabelCenterInControl(Control label, Control container)
        {
            // Only Left changes, and odd differences round toward zero: a 50-wide label in a
            // 101-wide container goes to 25; a label wider than its container gets a negative
            // Left.
            label.Left = (container.Width - label.Width) / 2;
        }
    }

    /// <summary>
    /// The members run from 1 to 3, so the default value 0 names none of them.
    /// </summary>
    public enum SysMessageBoxButtons
    {
        OKOption = 1,
        YesNoOption = 2,
        YesNoCancelOption = 3,
    }
}
