using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// The DVD template records (as the template parser and the authoring engine lay them out) and
    /// the marshalling helpers that move them between managed and unmanaged memory.
    /// </summary>
    public class UtilityHelper
    {
        /// <summary>
        /// One button or thumbnail slot of a menu, on the 720-wide template grid.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ButtonInfo
        {
            public int x;
            public int y;
            public int w;
            public int h;
            public string imageName;
            public string seleteImage;
        }

        /// <summary>
        /// One menu page: background, side-bar thumbnail, up to 12 video buttons and the pre / next /
        /// play navigation buttons (with their 16:9 copies).
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DVDMenuInfo
        {
            public const int VideoButtonCount = 12;
            public const int NavButtonCount = 3;
            public const int TextButtonCount = 3;

            public string bgImage;
            public string thumImage;
            public int videoNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VideoButtonCount)]
            public ButtonInfo[] videoBTItem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NavButtonCount)]
            public ButtonInfo[] navBTItem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TextButtonCount)]
            public ButtonInfo[] textBTItem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VideoButtonCount)]
            public ButtonInfo[] videoBTItemBroadband;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NavButtonCount)]
            public ButtonInfo[] navBTItemBroadband;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TextButtonCount)]
            public ButtonInfo[] textBTItemBroadband;
        }

        /// <summary>
        /// The title text of a menu page.
        /// </summary>
        [Serializable]
        public struct TextInfo
        {
            public string Text;
            public Color TextColor;
            public Font TextFont;
            public Point TextPoint;
        }

        /// <summary>
        /// What the template parser returns for a series: the number of menus and the block that
        /// holds them back to back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct GroupDVDInfo
        {
            public int menuTmpNumber;
            public IntPtr dvdMenuInfo;
        }

        public static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                Marshal.Copy(buffer, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return bytes;
        }

        public static List<T> MarshalPtrToStructArray<T>(IntPtr ptr, int count)
        {
            List<T> list = new List<T>();
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
            {
                list.Add((T)Marshal.PtrToStructure(new IntPtr(ptr.ToInt64() + (long)size * i), typeof(T)));
            }
            return list;
        }
    }
}
