/*
 * A borderless message dialog that fades in. Callers configure it through MessageTitle,
 * MessageBody and MessageButton, and can read the outcome from isYES and MsgResult, which the
 * buttons set just before closing. MessageButton picks which buttons, icons and path box are
 * visible for each numeric layout. The form stays fully transparent until WndProc sees a restored
 * WM_SIZE, which starts timerOpacity to make it opaque; minimizing makes it transparent again.
 * WndProc also suppresses the non-client frame and routes hit-testing to WM_NCHITTEST, and panel1
 * and panel3 move the window with their own mouse-drag handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FaceManager;
using PublicUntility;
using daltavik.Controls;
using System.Diagnostics;
namespace daltavik.client.DVDCreater
{
    public partial class ShowMessage : CustControls.FormBase
    {
        /// <summary>
        /// Win32 message ids and hit-test codes used by WndProc and WM_NCHITTEST; the HT values
        /// returned from hit-testing decide whether a press drags or resizes the window.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        private const int WM_NCCALCSIZE = 0x0083;
        private const int WM_NCHITTEST_MSG = 0x0084;
        private const int WM_NCPAINT = 0x0085;
        private const int WM_NCACTIVATE = 0x0086;
        private const int WM_NCLBUTTONDBLCLK = 0x00A3;
        private const int WM_IGNORED_0608 = 0x0608;
        private const int SIZE_RESTORED = 0;
        private const int SIZE_MINIMIZED = 1;
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// When true, WM_NCHITTEST treats an 8-pixel band along each edge as a resize border; when
        /// false, every point reports caption.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Set true by Yes and Confirm and false by No and Cancel; closing by Escape or Exit leaves
        /// it as it was, which is false unless something set it earlier.
        /// </summary>
        public bool isYES;
        /// <summary>
        /// Window corner minus cursor position, recorded at a left press; the move handler adds it
        /// back to the cursor position.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// True from a left press to a left release on panel1 or panel3; only while it is true does
        /// mouse movement move the form.
        /// </summary>
        private bool isMouseDown;
        public ShowMessage()
        {
            // Order matters: InitializeComponent creates the controls that LoadFaceForFormBase and
            // SetControlParent then use, and opacity is reset to 0 so the form stays invisible
            // until timerOpacity raises it.
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            this.SetControlParent();
            this.Opacity = 0;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }

        /// <summary>
        /// 设置子控件的Parent
        /// </summary>
        private void SetControlParent()
        {
            // Moves the three panels onto pic_main, then reasserts each control's own panel,
            // keeping the designer's grouping under pic_main.
            this.panel1.Parent = this.pic_main;
            this.panel2.Parent = this.pic_main;
            this.panel3.Parent = this.pic_main;
            this.textBoxTitle.Parent = this.panel1;
            this.imageButton2.Parent = this.panel1;
            this.Cancel_Btn.Parent = this.panel2;
            this.Yes_Btn.Parent = this.panel2;
            this.No_Btn.Parent = this.panel2;
            this.Confirm_btn.Parent = this.panel2;
            this.pictureBox1.Parent = this.panel3;
            this.pictureBox2.Parent = this.panel3;
            this.pictureBox3.Parent = this.panel3;
            this.flpMessage.Parent = this.panel3;
            this.txtFilePath.Parent = this.panel3;
            this.OutPath_Lab.Parent = this.panel3;
            this.Open_Btn.Parent = this.panel3;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
           // Fills BackColor only over the part of the client area that no panel covers; each
           // panel's rectangle is its Location plus its client size, so the panels' areas are left
           // for them to paint.
           Region region = new Region(this.ClientRectangle);
            region.Exclude(new Rectangle(panel3.Location, panel3.ClientRectangle.Size));
            region.Exclude(new Rectangle(panel1.Location, panel1.ClientRectangle.Size));
            region.Exclude(new Rectangle(panel2.Location, panel2.ClientRectangle.Size));
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRegion(brush, region);
            }
            region.Dispose();
          
        }
        /// <summary>
        /// Outcome text: "Yes", "No" or "Cancel". It starts as "Cancel", and Confirm, Escape and
        /// Exit do not change it, so those exits report "Cancel".
        /// </summary>
        public string MsgResult = "Cancel";

        public string MessageTitle
        {
            set
            {
                this.textBoxTitle.Text = value;
            }
        }
        public string MessageBody
        {
            set
            {
                this.textBoxMessage.Text = value;
            }
        }

        /// <summary>
        /// Selects a layout by number, and each block sets the visibility of its own controls.
        /// Values outside 0 to 7 change nothing. Controls that a block does not touch keep their
        /// earlier state; for example, 0 leaves txtFilePath and Open_Btn as the designer set them,
        /// which is visible.
        /// </summary>
        public int MessageButton
        {
            set
            {
                if (value == 0)
                {
                    this.Yes_Btn.Visible = false;
                    this.No_Btn.Visible = false;
                    this.Confirm_btn.Visible = false;
                    this.Cancel_Btn.Visible = false;
                    this.pictureBox2.Visible = true;
                    this.pictureBox1.Visible = false;
                }
                if (value == 1)//确定
                {
                    this.Yes_Btn.Visible = false;
                    this.No_Btn.Visible = false;
                    this.Cancel_Btn.Visible = false;
                    this.Confirm_btn.Visible = true;
                    this.pictureBox2.Visible = true;
                    this.pictureBox1.Visible = false;
                    this.txtFilePath.Visible = false;
                    this.Open_Btn.Visible = false;

                }
                if (value == 2)
                {
                    this.Yes_Btn.Visible = true;
                    this.No_Btn.Visible = true;
                    this.Confirm_btn.Visible = false;
                    // Yes takes No's slot and No takes Cancel's. With the designer positions, Yes
                    // moves to (222, 9) and No to (296, 18), so the visible pair sits where No and
                    // Cancel would.
                    this.Yes_Btn.Location = this.No_Btn.Location;
                    this.No_Btn.Location = this.Cancel_Btn.Location;
                    this.Cancel_Btn.Visible = false;
                    this.pictureBox1.Visible = false;
                    this.pictureBox2.Visible = true;
                    this.txtFilePath.Visible = false;
                    this.Open_Btn.Visible = false;
                }
                if (value == 3)
                {
                    this.Yes_Btn.Visible = true;
                    this.No_Btn.Visible = true;
                    this.Cancel_Btn.Visible = true;
                    this.Confirm_btn.Visible = false;
                    this.pictureBox1.Visible = false;
                    this.pictureBox2.Visible = true;
                    this.txtFilePath.Visible = false;
                    this.Open_Btn.Visible = false;
                }
                if (value == 4)//exprot
                {
                    this.Yes_Btn.Visible = false;
                    this.No_Btn.Visible = false;
                    this.Cancel_Btn.Visible = false;
                    this.Confirm_btn.Visible = true;
                    this.pictureBox2.Visible = false;
                    this.pictureBox1.Visible = true;
                    this.txtFilePath.Visible = true;
                    this.txtFilePath.Enabled = true;
                    // The path box is enabled but read-only, so it shows ParamLists.ConvertPath,
                    // which Open_Btn then hands to explorer.
                    this.txtFilePath.ReadOnly = true;
                    
                    this.txtFilePath.Text = ParamLists.ConvertPath;
                    this.Open_Btn.Visible = true;

                    // Sending the message panel to the back of the z-order lets the path box and
                    // Open button draw over it where their bounds overlap its 200x100 area.
                    this.flpMessage.SendToBack();
                }
                if (value == 5)
                {
                    this.Yes_Btn.Visible = false;
                    this.No_Btn.Visible = false;
                    this.Cancel_Btn.Visible = false;
                    this.Confirm_btn.Visible = true;
                    this.pictureBox2.Visible = false;
                    this.pictureBox1.Visible = true;
                    this.txtFilePath.Visible = false;
                    this.Open_Btn.Visible = false;
                }
                if (value == 7)//是 否 取消
                {
                    this.Yes_Btn.Visible = true;
                    this.No_Btn.Visible = true;
                    this.Cancel_Btn.Visible = true;
                    this.Confirm_btn.Visible = false;
                    this.pictureBox1.Visible = false;
                    this.pictureBox2.Visible = false;
                    this.txtFilePath.Visible = false;
                    this.Open_Btn.Visible = false;
                    // This is the only layout that shows pictureBox3, and it hides both of the
                    // other icons.
                    this.pictureBox3.Visible = true;
                }
                if (value == 6)
                {
                    this.Yes_Btn.Visible = false;
                    this.No_Btn.Visible = false;
                    this.Cancel_Btn.Visible = false;
                    this.Confirm_btn.Visible = true;
                    this.pictureBox2.Visible = false;
                    this.pictureBox1.Visible = true;
                    this.txtFilePath.Visible = true;
                    this.txtFilePath.Enabled = true;
                    this.txtFilePath.ReadOnly = true;
                    // Same as layout 4, except that txtFilePath's text is not set here, so it
                    // shows whatever it held before.
                    this.Open_Btn.Visible = true;

                    this.flpMessage.SendToBack();
                }
            }
        }

        private void ShowMsgfrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without touching isYES or MsgResult.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        

        private void Yes_Btn_Click(object sender, EventArgs e)
        {
            this.isYES = true;
            this.MsgResult = "Yes";
            this.Close();
        }
        private void No_Btn_Click(object sender, EventArgs e)
        {
            this.isYES = false;
            this.MsgResult = "No";
            this.Close();
        }
        private void Cancel_Btn_Click(object sender, EventArgs e)
        {
            this.isYES = false;
            this.MsgResult = "Cancel";
            this.Close();
        }
        private void Confirm_btn_Click(object sender, EventArgs e)
        {
            // Sets isYES only; MsgResult keeps its current value.
            this.isYES = true;
            this.Close();
        }
        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
       
        private void c_MouseDown(object sender, MouseEventArgs e)
        {

        }

        protected override void WndProc(ref Message m)
        {
            // Each handled case returns before base.WndProc, so the base form never processes
            // these messages.
            switch (m.Msg)
            {
                case WM_NCLBUTTONDBLCLK:
                    // A double-click in the non-client area is consumed here, so its default
                    // handling never runs; since hit-testing reports caption, that covers
                    // double-clicks anywhere on the window.
                    m.Result = IntPtr.Zero;
                    return;
                case WM_NCACTIVATE:
                    // On deactivation (WParam zero), a result of 1 lets it proceed; on activation
                    // Result is left untouched. In both cases the base handler is skipped, so no
                    // frame is redrawn.
                    if (m.WParam == IntPtr.Zero)
                    {
                        m.Result = (System.IntPtr)1;
                    }
                    return;
                case WM_NCHITTEST_MSG:
                    this.WM_NCHITTEST(ref m);
                    return;
                case WM_SIZE:
                    // A restored size starts timerOpacity, and with its 1 ms interval the form
                    // turns opaque on the first tick; a minimized size sets opacity to 0 at once.
                    switch (m.WParam.ToInt32())
                    {
                        case SIZE_RESTORED:
                            this.timerOpacity.Start();
                            break;
                        case SIZE_MINIMIZED:
                            this.Opacity = 0;
                            break;
                    }
                    return;
                // Returned without calculation, so no non-client border is computed.
                case WM_NCCALCSIZE:
                    return;
                case WM_NCPAINT:
                    return;
                case WM_IGNORED_0608:
                    return;
            }
            base.WndProc(ref m);
        }
        private void Open_Btn_Click(object sender, EventArgs e)
        {
            // The path is wrapped in quotes so explorer receives it as one argument even when it
            // contains spaces; its closing backslash goes, as it would escape the closing quote.
            Process.Start( "explorer.exe", "\"" + this.txtFilePath.Text.TrimEnd('\\') + "\"");
        }
        /// <summary>
        /// WM_NCHITTEST事件处理过程
        /// </summary>
        /// <param name="m"></param> 
        private void WM_NCHITTEST(ref Message m)
        {
            // The screen point carried in lParam is converted to client coordinates before it is
            // compared against the 8-pixel edge bands.
            int lParam = m.LParam.ToInt32();
            Point point = new Point(Win32.LOWORD(lParam), Win32.HIWORD(lParam));
            point = this.PointToClient(point);

            // Example with the 435x245 client size: point (430, 120) has X >= 427 and Y inside the
            // bands, so it gives HTRIGHT; point (3, 3) gives HTTOPLEFT; point (200, 100) gives
            // HTCAPTION.
            if (this._IsResize)
            {//在阴影的外边框范围之内 允许拖动边框 
                if (point.X <= 8)
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)HTTOPLEFT;
                    }
                    else if (point.Y > (this.Height - 8))
                    {
                        m.Result = (IntPtr)HTBOTTOMLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTLEFT;
                    }
                }
                else if (point.X >= (base.Width - 8))
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)HTTOPRIGHT;
                    }
                    else if (point.Y >= (base.Height - 8))
                    {
                        m.Result = (IntPtr)HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTRIGHT;
                    }
                }
                else if (point.Y <= 8)
                {
                    m.Result = (IntPtr)HTTOP;
                }
                else if (point.Y >= (base.Height - 8))
                {
                    m.Result = (IntPtr)HTBOTTOM;
                }
                else
                {
                    m.Result = (IntPtr)HTCAPTION;
                }
            }
            else
            {
                // Without resizing, the whole window reports caption, so the system lets a press
                // anywhere on the window drag it.
                m.Result = (IntPtr)HTCAPTION;
            }

           

        }

        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops after the first tick and restarts only on the next
            // restored WM_SIZE.
            this.Opacity = 1;
            this.timerOpacity.Stop();
        }

        private void ShowMessage_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by panel1 and panel3. The offset is the window's corner from the cursor at the
        /// press, so adding it to the screen position keeps the grabbed point under the cursor.
        /// </summary>
        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mouseOffset = new Point(this.Left - Control.MousePosition.X, this.Top - Control.MousePosition.Y);
                this.isMouseDown = true;
            }
        }

        private void panel3_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: window at (100, 50) and press at (130, 60) give an offset of (-30, -10);
            // when the cursor moves to (200, 100), the window goes to (170, 90).
            if (this.isMouseDown)
            {
                Point position = Control.MousePosition;
                position.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                this.Location = position;
            }
        }

        private void panel3_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = false;
            }
        }

        private void panel3_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the whole form and its children after each scroll step, not just panel3.
            this.Refresh();
        }
    }
}
