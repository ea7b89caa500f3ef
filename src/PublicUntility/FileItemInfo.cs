using System;
using System.Drawing;

namespace PublicUntility
{
    /// <summary>
    /// One imported video: its file, its engine settings (trim, edits, watermark), its screenshot
    /// frames and thumbnail.
    /// </summary>
    [Serializable]
    public class FileItemInfo
    {
        public string FileName { get; set; }
        public daltavik.Controls.MediaItem MediaItem { get; set; }
        public string ScreenshotFolder { get; set; }
        public bool ScreenshotCreated { get; set; }
        public Image Thumbnail { get; set; }
        public int WatermarkSelect { get; set; }

        /// <summary>
        /// Seconds of the kept part (from MediaStartPos to MediaEndPos).
        /// </summary>
        public long OuputTimeSecond
        {
            get { return (MediaItem.MediaEndPos - MediaItem.MediaStartPos) / 1000000; }
        }
    }
}
