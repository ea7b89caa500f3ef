using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility.RegistInfo
{
    public enum RegistResult
    {
        Success,
    }

    [Serializable]
    public partial struct RegistrationInfo
    {
        public string companyName;
        public string productName;
        public string userName;
        public string md5LicenseCode;
    }

    public static partial class NativeMethods
    {
        public static int checkSystemBroken() { throw new NotImplementedException(); }
        public static string getErrorInfo(int code, string msg, int flag) { throw new NotImplementedException(); }
        public static int checkRegCode(ref RegistrationInfo info) { throw new NotImplementedException(); }
        public static RegistResult CheckRegCode(string userName, string licenseCode) { throw new NotImplementedException(); }
    }
}
