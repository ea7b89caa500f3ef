using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class ImageButton : System.Windows.Forms.PictureBox
    {
        public partial class ImageType
        {
            public Image DisableImage { get; set; }
            public Image DownImage { get; set; }
            public Image HoverImage { get; set; }
            public Image NormalImage { get; set; }
            public Image UpImage { get; set; }
        }
        public ImageType BackControlImage { get; set; }
        public string ButtonState { get; set; }
        public DialogResult DialogResult { get; set; }
        public Image DisabledImage { get; set; }
        public Image DownImage { get; set; }
        public Image HoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Image UpImage { get; set; }
        public bool Selected { get; set; }
    }
}
