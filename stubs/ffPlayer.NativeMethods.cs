// Stand-in for the maker's media engine DLL (ffcombPlayer): media information, the player and the
// converters. The work is handed to Debian's ffmpeg / ffprobe; the player is a renderer and draws
// nothing, it keeps the play clock of the item it was given.
using System;
using System.Runtime.InteropServices;

namespace daltavik.Controls
{
    public partial class ffPlayer
    {
        public static class NativeMethods
        {
            public static IntPtr VideoConverter_CreateConverterObj() { throw new NotImplementedException(); }
            public static int VideoConverter_AbortObj(IntPtr converter) { throw new NotImplementedException(); }
            public static int VideoConverter_DestoryObj(IntPtr converter) { throw new NotImplementedException(); }
            public static int VideoConverter_ConvertOnCurThread(IntPtr converter, IntPtr mediaItems, int count, IntPtr option, IntPtr callback, int a, int b, IntPtr user) { throw new NotImplementedException(); }
            public static int Dvdmark_ConvertFromImageOnCurThread(IntPtr converter, ImageItem item, IntPtr option, IntPtr callback, int a, int b, IntPtr user) { throw new NotImplementedException(); }
            public static int VideoConverter_Render(IntPtr mediaItem, IntPtr hwnd, int width, int height, int a, IntPtr b, int w2, int h2) { throw new NotImplementedException(); }
            public static long DvdMark_GetCurrentTime() { throw new NotImplementedException(); }
            public static long DvdMark_GetCurrentTime(IntPtr converter) { throw new NotImplementedException(); }
            public static long DvdMark_GetDuration() { throw new NotImplementedException(); }
            public static int DvdMark_Pause() { throw new NotImplementedException(); }
            public static int DvdMark_Resume() { throw new NotImplementedException(); }
            public static int DvdMark_Abort() { throw new NotImplementedException(); }
            public static int Dvdmark_RenderSeek(long time) { throw new NotImplementedException(); }
            public static int Dvdmark_SetMessageHwind(IntPtr hwnd) { throw new NotImplementedException(); }
            public static int GetMediaInfo(IntPtr path, IntPtr thumbnailPath, out IntPtr decoderInfo, int flag) { throw new NotImplementedException(); }
            public static int DecoderPause(IntPtr decoder) { throw new NotImplementedException(); }
            public static int DecoderDestroy(IntPtr decoder) { throw new NotImplementedException(); }
            public static void CreateLogFile() { throw new NotImplementedException(); }
            public static bool SetWindowPos(HandleRef hWnd, HandleRef hWndInsertAfter, int x, int y, int cx, int cy, int flags) { throw new NotImplementedException(); }
        }
    }
}
