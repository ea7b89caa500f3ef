using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    [Serializable]
    public partial class FileItemInfo
    {
        public string FileName { get; set; }
        public daltavik.Controls.MediaItem MediaItem { get; set; }
        public string ScreenshotFolder { get; set; }
        public bool ScreenshotCreated { get; set; }
        public Image Thumbnail { get; set; }
        public int WatermarkSelect { get; set; }
        public long OuputTimeSecond { get { throw new NotImplementedException(); } }
    }
}
