using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public static partial class Interface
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
        public static uint GetDriverType(string root) { throw new NotImplementedException(); }
        public static int Rec_SetDriver(string driver) { throw new NotImplementedException(); }
        public static int Rec_GetSupportedWriteModes(ref bool R_DVD, ref bool RW_DVD, ref bool CDR) { throw new NotImplementedException(); }
        public static int Rec_GetVendorProductStrings(byte[] vendor, byte[] product) { throw new NotImplementedException(); }
        public static int Rec_GetDiscInfoEx(ref bool R_DVD, ref bool RW_DVD, ref int mediaProfile, ref ulong blocks) { throw new NotImplementedException(); }
        public static int Rec_Unload() { throw new NotImplementedException(); }
        public static int Rec_ClearFiles() { throw new NotImplementedException(); }
        public static int Rec_AddFiles(string path, string discPath, bool b) { throw new NotImplementedException(); }
        public static bool JudgeDisc() { throw new NotImplementedException(); }
        public static int Rec_WriteDataCDEx(string label, bool b1, bool b2, bool b3, bool b4) { throw new NotImplementedException(); }
        public static int Rec_WriteGetProgress() { throw new NotImplementedException(); }
        public static int Rec_WriteClose() { throw new NotImplementedException(); }
        public static int Rec_StopWrite() { throw new NotImplementedException(); }
    }
}

namespace PublicUntility.SDvdCreator
{
    public static partial class IMAPI2_burner
    {
        public static bool Burn(string folder, string driveRoot, string label, Action<object, object> update) { throw new NotImplementedException(); }
        public static void StopBurn() { throw new NotImplementedException(); }
    }
}

namespace XPBurn
{
    public partial class XPBurnCD
    {
        public ArrayList RecorderDrives { get { throw new NotImplementedException(); } }
        public string BurnerDrive { get; set; }
        public void AddFile(string fileName, string discName) { throw new NotImplementedException(); }
        public void RecordDisc(bool simulate, bool ejectAfterBurn) { throw new NotImplementedException(); }
    }
}
