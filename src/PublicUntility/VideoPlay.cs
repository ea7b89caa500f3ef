using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public static partial class VideoPlay
    {
        public static partial class VideoPlayer
        {
            public static event EventHandler PlayStateChanged;
            public static ParamLists.PlayerStatus PlayState { get; set; }
            public static daltavik.Controls.EditControls.PlayProgressBar PlayProgress { get; set; }
            public static int StartPlay(daltavik.Controls.MediaItem[] items, Panel originalPanel, Panel outputPanel) { throw new NotImplementedException(); }
            public static void PausePlay() { throw new NotImplementedException(); }
            public static void ResumePlay() { throw new NotImplementedException(); }
            public static void StopPlay() { throw new NotImplementedException(); }
            public static void SetCrop(int x, int y, int w, int h) { throw new NotImplementedException(); }
            public static void SetPlayStyle(daltavik.Controls.MediaItem item, bool isWatermark, int index) { throw new NotImplementedException(); }
            public static daltavik.Controls.MediaItem getItem(int index) { throw new NotImplementedException(); }
            public static long GetCurrentTime() { throw new NotImplementedException(); }
        }
        public static void Display() { throw new NotImplementedException(); }
        public static string FormatTime(long time) { throw new NotImplementedException(); }
    }
}
