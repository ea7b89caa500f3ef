// Stand-in for the disc recorder: the burning SDK (Rec_* exports and GetDriveType), IMAPI2 and the
// XP burning component. A recorder is a device, so this is a plain one: it is present only when
// the setting RecorderDrive names a logical drive, it writes DVD-R, DVD-RW and CD-R, and it holds
// a blank DVD-R of RecorderDiscCapacity bytes. Writing copies the added files into the folder the
// setting RecorderDiscFolder names (the disc's content); the disc is then no longer blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ProjectInfoManager;

namespace PublicUntility
{
    public static class Interface
    {
        public enum DriveTypes
        {
            DRIVE_UNKNOWN = 0,
            DRIVE_NO_ROOT_DIR = 1,
            DRIVE_REMOVABLE = 2,
            DRIVE_FIXED = 3,
            DRIVE_REMOTE = 4,
            DRIVE_CDROM = 5,
            DRIVE_RAMDISK = 6,
        }

        public static string RecorderDrive = ReleaseInfo.Setting("RecorderDrive");
        public static string RecorderDiscFolder = ReleaseInfo.Setting("RecorderDiscFolder");
        public static long RecorderDiscCapacity = ReleaseInfo.Setting("RecorderDiscCapacity") == "" ? 4700000000L : long.Parse(ReleaseInfo.Setting("RecorderDiscCapacity"));

        private static readonly List<string[]> Files = new List<string[]>();
        private static int _progress;
        private static bool _stop;
        private static bool _selected;

        private static bool Present
        {
            get { return RecorderDrive.Length >= 2; }
        }

        private static bool DiscBlank
        {
            get { return !Directory.Exists(RecorderDiscFolder) || Directory.GetFileSystemEntries(RecorderDiscFolder).Length == 0; }
        }

        public static uint GetDriverType(string root)
        {
            return (uint)(Present && root == RecorderDrive ? DriveTypes.DRIVE_CDROM : DriveTypes.DRIVE_FIXED);
        }

        public static int Rec_SetDriver(string driver)
        {
            _selected = Present && driver.StartsWith(RecorderDrive.Substring(0, 2));
            return _selected ? 1 : 0;
        }

        public static int Rec_GetSupportedWriteModes(ref bool R_DVD, ref bool RW_DVD, ref bool CDR)
        {
            R_DVD = RW_DVD = CDR = _selected;
            return _selected ? 1 : 0;
        }

        public static int Rec_GetVendorProductStrings(byte[] vendor, byte[] product)
        {
            Encoding.ASCII.GetBytes("STAND-IN").CopyTo(vendor, 0);
            Encoding.ASCII.GetBytes(" DVD-RW Recorder").CopyTo(product, 0);
            return 1;
        }

        /// <summary>
        /// 1 with the disc's state when the recorder is present: a blank DVD-R (profile 0x11) and
        /// its free bytes; a written disc reports no free space and is not writable.
        /// </summary>
        public static int Rec_GetDiscInfoEx(ref bool R_DVD, ref bool RW_DVD, ref int mediaProfile, ref ulong blocks)
        {
            if (!Present)
            {
                return 0;
            }
            R_DVD = DiscBlank;
            RW_DVD = false;
            mediaProfile = 0x11;
            blocks = DiscBlank ? (ulong)RecorderDiscCapacity : 0;
            return 1;
        }

        public static int Rec_Unload()
        {
            return 1;
        }

        public static int Rec_ClearFiles()
        {
            Files.Clear();
            return 1;
        }

        public static int Rec_AddFiles(string path, string discPath, bool b)
        {
            if (!Directory.Exists(path) && !File.Exists(path))
            {
                return 0;
            }
            Files.Add(new string[] { path, discPath });
            return 1;
        }

        public static bool JudgeDisc()
        {
            return Present && DiscBlank;
        }

        /// <summary>
        /// Copies every added folder or file to the disc's root under its own name.
        /// </summary>
        public static int Rec_WriteDataCDEx(string label, bool b1, bool b2, bool b3, bool b4)
        {
            _stop = false;
            _progress = 0;
            Directory.CreateDirectory(RecorderDiscFolder);
            for (int i = 0; i < Files.Count && !_stop; i++)
            {
                string source = Files[i][0].Replace('\\', '/');
                string target = Path.Combine(RecorderDiscFolder, Path.GetFileName(source));
                if (Directory.Exists(source))
                {
                    ParamLists.CopyFiles(source, target);
                }
                else
                {
                    File.Copy(source, target, true);
                }
                _progress = 100 * (i + 1) / Files.Count;
            }
            return _stop ? 0 : 1;
        }

        public static int Rec_WriteGetProgress()
        {
            return _progress;
        }

        public static int Rec_StopWrite()
        {
            _stop = true;
            return 1;
        }

        public static int Rec_WriteClose()
        {
            return 1;
        }
    }
}

namespace PublicUntility.SDvdCreator
{
    /// <summary>
    /// IMAPI2 is not on this system: Burn reports failure, so the caller goes on to the burning SDK.
    /// </summary>
    public static class IMAPI2_burner
    {
        public static bool Burn(string folder, string driveRoot, string label, Action<object, object> update)
        {
            return false;
        }

        public static void StopBurn()
        {
        }
    }
}

namespace XPBurn
{
    /// <summary>
    /// The XP burning component: it finds no recorder here.
    /// </summary>
    public class XPBurnCD
    {
        public ArrayList RecorderDrives
        {
            get { return new ArrayList(); }
        }

        public string BurnerDrive { get; set; }

        public void AddFile(string fileName, string discName)
        {
        }

        public void RecordDisc(bool simulate, bool ejectAfterBurn)
        {
        }
    }
}
