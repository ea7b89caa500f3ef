using System;

namespace PublicUntility
{
    /// <summary>
    /// Window message and hit-test codes, and the word helpers for message parameters. The user32
    /// calls themselves are in the user32 stand-in (stubs/User32.cs).
    /// </summary>
    public static partial class Win32
    {
        public const int WM_NCPAINT = 0x0085;
        public const int WM_NCACTIVATE = 0x0086;
        public const int WM_NCHITTEST = 0x0084;
        public const int WM_NCLBUTTONDBLCLK = 0x00A3;
        public const int HTCAPTION = 2;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;

        public static int LOWORD(int value)
        {
            return (short)(value & 0xFFFF);
        }

        public static int HIWORD(int value)
        {
            return (short)((value >> 16) & 0xFFFF);
        }
    }

    /// <summary>
    /// Hit-test results for WM_NCHITTEST.
    /// </summary>
    public enum IntPtrHTandMsg
    {
        CLIENT = 1,
        LEFT = 10,
        RIGHT = 11,
        TOP = 12,
        TOPLEFT = 13,
        TOPRIGHT = 14,
        BOTTOM = 15,
        LEFTBOTTOM = 16,
        RIGHTBOTTOM = 17,
    }
}
