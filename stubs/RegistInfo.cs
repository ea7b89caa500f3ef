// Stand-in for the maker's licence library (the registration DLL). The licence server and its keys
// cannot be had here, so every licence check refuses: no name, code, setting or date registers a
// copy. The system check reports a sound system.
using System.Runtime.InteropServices;

namespace PublicUntility.RegistInfo
{
    public enum RegistResult
    {
        Success = 0,
        InvalidCode = 1,
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RegistrationInfo
    {
        public string companyName;
        public string productName;
        public string userName;
        public string md5LicenseCode;
    }

    public static class NativeMethods
    {
        /// <summary>
        /// The result checkRegCode gives for a copy that is not registered.
        /// </summary>
        public const int Unregistered = 1;

        public static int checkSystemBroken()
        {
            return 0;
        }

        public static string getErrorInfo(int code, string msg, int flag)
        {
            return "The system check failed, code=" + code + ".";
        }

        public static int checkRegCode(ref RegistrationInfo info)
        {
            return Unregistered;
        }

        public static RegistResult CheckRegCode(string userName, string licenseCode)
        {
            return RegistResult.InvalidCode;
        }
    }
}
