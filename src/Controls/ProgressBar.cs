using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class ProgressBar : System.Windows.Forms.UserControl
    {
        public delegate void _ScollLactionChange(int currentValue);
        public event _ScollLactionChange ScollLactionChange;
        public Rectangle BtnRect { get; set; }
        public int CurrentSecond { get; set; }
        public int VideoSecond { get; set; }
        public bool IsMove { get; set; }
        public Bitmap PlanBtnDown { get; set; }
        public Bitmap PlanBtnNol { get; set; }
        public Bitmap PlanBtnOn { get; set; }
        public Bitmap PlanLeft { get; set; }
        public Bitmap PlanMid { get; set; }
        public Bitmap PlanMidOn { get; set; }
        public Bitmap PlanRight { get; set; }
    }
}
