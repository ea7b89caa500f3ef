using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CustControls
{
    public partial class FormBase : System.Windows.Forms.Form
    {
        protected PictureBox pic_main;
        protected Control btn_min;
        protected Control btn_close;
        public FormBase() { }
    }
}
