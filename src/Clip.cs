/*
 * Lets the user trim a media item by setting start and end points while previewing it through
 * native player calls, and writes the new bounds back to FileInfo when OK is pressed. The caller
 * must set FileInfo before the form loads. Clip_Load reads the source length and the stored
 * bounds, starts playback through Play_IB_Click, and places the two draggable markers. The bounds
 * live in _mediaStart and _mediaEnd in microseconds and are edited in whole seconds by marker
 * drags and by the Left_IB and Right_IB buttons, each of which calls getClipDuration to refresh
 * the labels. A one-second timer polls the native playback time, WndProc reacts to the player's
 * window messages, and play state is shared through ParamLists.Playerstatus.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using daltavik.Controls;
using static daltavik.Controls.ffPlayer;
using CustControls;
using PublicUntility;

namespace daltavik.client.DVDCreater
{
    public partial class Clip : FormBase
    {
        /// <summary>
        /// Custom window message number handled in WndProc, which seeks the player back to zero and
        /// resumes, so the preview restarts from the beginning.
        /// </summary>
        private const int MSG_RENDER_END = 2026;

        /// <summary>
        /// Clip start in microseconds; taken from MediaItem.MediaStartPos in Clip_Load and written
        /// back only by OK_IB_Click.
        /// </summary>
        private long _mediaStart = 0; //us
        private long _mediaEnd = 0; //us

        /// <summary>
        /// Whole-second view of _mediaStart; the getter truncates, so 2,750,000 us reads as 2, and
        /// the setter drops any fraction, so 30 becomes 30,000,000. The L suffix keeps the multiply
        /// in long, because int would overflow above about 2147 seconds.
        /// </summary>
        private int _mediaStartSecond
        {
            get
            {
                return (int)(this._mediaStart / 1000000);
            }
            set
            {
                this._mediaStart = value * 1000000L;
            }
        }
        /// <summary>
        /// Whole-second view of _mediaEnd, truncating and storing in the same way as
        /// _mediaStartSecond.
        /// </summary>
        private int _mediaEndSecond
        {
            get
            {
                return (int)(this._mediaEnd / 1000000);
            }
            set
            {
                this._mediaEnd = value * 1000000L;
            }
        }

        /// <summary>
        /// Native decoder handle; the right marker's MouseDown pauses it only when it is non-zero,
        /// and WndProc destroys it and sets it back to zero.
        /// </summary>
        private IntPtr decoderPtr = IntPtr.Zero;
        /// <summary>
        /// Must be assigned before the form is shown, because Clip_Load closes the form at once
        /// when it is null.
        /// </summary>
        public FileItemInfo FileInfo;
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp; MouseMove moves the left marker only while it
        /// is true.
        /// </summary>
        private bool _IsMouseDownLeft = false; //标记按钮是否按下左边 
        /// <summary>
        /// Pointer X inside the marker at the moment of the press, subtracted from later pointer X
        /// values so the marker keeps the same grab point while dragged.
        /// </summary>
        private int _oXClickedLeft; //按钮原始点击位置 
        private bool _IsMouseDownRight = false; //标记按钮是否按下右边 
        private int _oXClickedRight; //按钮原始点击位置 

        public CustomMenuItem currCustomMenuIten;
        /// <summary>
        /// Source length in whole seconds, truncated from m_Duration; used as the divisor for pixel
        /// and second conversions and as the right side of the time label.
        /// </summary>
        private int VideoSeconds;

        public Clip()
        {
            InitializeComponent();

            FaceManager.FaceOption.LoadFaceForFormBase(this);
            SetControlParent();

            this.StartMsg_Label.Font = this.EndMsg_Label.Font = this.DurationMsg_Label.Font = this.NowDuration_Label.Font = new Font("Microsoft Sans Serif", 9);
            // The form starts fully transparent; the WM_SIZE handler in WndProc starts
            // Scoll_timer, and its tick makes the form visible.
            this.Opacity = 0;

            // Double buffering with user painting limits flicker while markers and the progress
            // bar repaint; UpdateStyles applies the new flags.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            UpdateStyles();

            // The designer wires only MouseEnter and MouseLeave on the markers, so the drag
            // sequence of down, move and up is attached here for both markers.
            this.LeftButtom_IB.MouseDown += new MouseEventHandler(this.LeftButtom_IB_MouseDown);
            this.LeftButtom_IB.MouseMove += new MouseEventHandler(this.LeftButtom_IB_MouseMove);
            this.LeftButtom_IB.MouseUp += new MouseEventHandler(this.LeftButtom_IB_MouseUp);

            this.RightButtom_IB.MouseDown += new MouseEventHandler(this.RightButtom_IB_MouseDown);
            this.RightButtom_IB.MouseMove += new MouseEventHandler(this.RightButtom_IB_MouseMove);
            this.RightButtom_IB.MouseUp += new MouseEventHandler(this.RightButtom_IB_MouseUp);

        }

        /// <summary>
        /// Moves every visible control onto pic_main. A control with a transparent BackColor paints
        /// its parent's background, so the labels and buttons show pic_main's image behind them.
        /// </summary>
        private void SetControlParent()
        {
            this.Player_Panel.Parent = this.pic_main;

            this.progressBar.Parent = this.pic_main;

            this.Start_Label.Parent = this.pic_main;
            this.StartMsg_Label.Parent = this.pic_main;
            this.End_Label.Parent = this.pic_main;
            this.EndMsg_Label.Parent = this.pic_main;

            this.Play_IB.Parent = this.pic_main;
            this.Pause_IB.Parent = this.pic_main;
            this.Stop_IB.Parent = this.pic_main;

            this.OK_IB.Parent = this.pic_main;
            this.Cancel_IB.Parent = this.pic_main;

            this.Left_IB.Parent = this.pic_main;
            this.Right_IB.Parent = this.pic_main;

            this.panel_LeftRight.Parent = this.pic_main;

            this.NowDuration_Label.Parent = this.pic_main;

            this.Duration_Label.Parent = this.pic_main;
            this.DurationMsg_Label.Parent = this.pic_main;
            this.Profile_Lab.Parent = this.pic_main;
        }

        private void Clip_Load(object sender, EventArgs e)
        {
            // Without FileInfo the form cannot read a duration or bounds, so it closes before
            // touching any control.
            if (null == this.FileInfo)
            {
                this.Close();
                return;
            }
            // Pause is shown because playback is started further down in this method.
            this.Play_IB.Visible = false;
            this.Pause_IB.Visible = true;

            // m_Duration is in microseconds; 61,900,000 becomes 61 seconds.
            this.VideoSeconds = Convert.ToInt32(this.FileInfo.MediaItem.Info.m_Duration / 1000000);

            this.progressBar.VideoSecond = VideoSeconds;

            string totalDuration = PublicUntility.ParamLists.returnFullTimes(VideoSeconds);

            this.NowDuration_Label.Text = "00:00:00" + "/" + totalDuration;
            this.DurationMsg_Label.Text = totalDuration;
            this.EndMsg_Label.Text = totalDuration;


            this._mediaStart = this.FileInfo.MediaItem.MediaStartPos;
            this._mediaEnd = this.FileInfo.MediaItem.MediaEndPos;

            // Starting playback here calls Play_IB_Click after the bounds above are read, so the
            // render seek starts at the item's stored start.
            this.Play_IB_Click(this.Play_IB, EventArgs.Empty);
            // Play_IB_Click sets INIT only when ParamLists.fileStr is non-empty; setting it again
            // here leaves the state as INIT whichever branch ran.
            ParamLists.Playerstatus = ParamLists.PlayerStatus.INIT;
            ProgressBar_Scoll.Start();
 
            // Marker pixel = second * (track width - thumb width) / VideoSeconds. Example: 403-px
            // bar, 15-px thumb, 60 s video, start at 30 s gives 30*388/60 = 194. A clip under one
            // second (VideoSeconds 0) divides by 1 and puts both markers at the start.
            this.LeftButtom_IB.Left = _mediaStartSecond * (this.progressBar.Width - this.progressBar.BtnRect.Width) / Math.Max(VideoSeconds, 1);
            // The right marker adds its own width and the thumb width to the same pixel formula.
            // For an end of 60 s in a 60 s video, the result is 388 + 18 + 15 = 421.
            this.RightButtom_IB.Left = _mediaEndSecond * (this.progressBar.Width - this.progressBar.BtnRect.Width) / Math.Max(VideoSeconds, 1) + this.RightButtom_IB.Width + this.progressBar.BtnRect.Width;

            // Only the left marker is clamped here; a negative start would otherwise place it off
            // the panel.
            if (this.LeftButtom_IB.Left <= 0)
            {
                this.LeftButtom_IB.Left = 0;
            }

            this.getClipDuration();

            // Registers this window again so the native player's messages, such as MSG_RENDER_END,
            // reach WndProc.
            NativeMethods.Dvdmark_SetMessageHwind(this.Handle);

            this.SetTitle();
        }

        /// <summary>
        /// Keeps the text before the first ": ", or the whole text when there is none, then appends
        /// the file name without its extension. Because of this, calling it again replaces the name
        /// rather than adding a second one.
        /// </summary>
        private void SetTitle()
        {
            string str = this.Profile_Lab.Text;

            int indexOfColon = str.IndexOf(": ");
            if (indexOfColon == -1)
                indexOfColon = str.Length;

            str = str.Substring(0, indexOfColon) + ": " + Path.GetFileNameWithoutExtension(FileInfo.MediaItem.FileName);

            Graphics g = this.CreateGraphics();
            int count = 0;
            while (g.MeasureString(str.Substring(0, str.Length - count), this.Profile_Lab.Font).Width > 200) count++;
            g.Dispose();
            // ".." is appended only when at least one character was removed.
            this.Profile_Lab.Text = str.Substring(0, str.Length - count) + (count > 0 ? ".." : "");
        }


        #region MouseDown

        /// <summary>
        /// On a right click, packs the sender's type name, an empty control name, the form title
        /// and this window's handle into a struct. The bytes are sent with message WM_USER+876 to
        /// the top-level window titled "SetSkinMainFrm".
        /// </summary>
        void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string type = sender.GetType().Name;
                string name = string.Empty;

                WindowsSendMessage.TAGWINDOWSMESSAGE m_WindowsMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                m_WindowsMessage.ControlName = name;
                m_WindowsMessage.ControlType = type;
                m_WindowsMessage.FormName = this.Text;
                // The handle is found by searching for the window title, not taken from
                // this.Handle.
                m_WindowsMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                byte[] temp = UtilityHelper.StructToBytes(m_WindowsMessage);
                IntPtr hwnd = WindowsSendMessage.FindWindow(null, "SetSkinMainFrm");
                WindowsSendMessage.SendCopyData(hwnd, 0x0400 + 876, temp);
            }
        }

        #endregion

        #region WndProc

        protected override void WndProc(ref Message m)
        {
            const int WM_USER = 0x0400;

            switch (m.Msg)
            {
                // WM_SIZE; a WParam of 0 (SIZE_RESTORED) starts the reveal timer, and a WParam of
                // 1 (SIZE_MINIMIZED) hides the form again through Opacity.
                case 0x0005:
                    switch (m.WParam.ToInt32())
                    {
                        case 0:
                            Scoll_timer.Start();
                            break;
                        case 1:
                            this.Opacity = 0;
                            break;
                        default:
                            break;
                    }
                    break;

                // Answered with zero and not passed to the base handler.
                case WM_USER + 1:
                    m.Result = new IntPtr(0);
                    break;
                // Frees the decoder and puts the buttons, progress bar and time label into their
                // stopped look, but leaves ParamLists.Playerstatus unchanged.
                case WM_USER + 2:
                    NativeMethods.DecoderDestroy(this.decoderPtr);
                    this.decoderPtr = IntPtr.Zero;

                    this.Pause_IB.Visible = false;
                    this.Play_IB.Visible = true;
                    this.Play_IB.Enabled = true;
                    this.Stop_IB.Enabled = false;

                    this.ProgressBar_Scoll.Stop();
                    this.progressBar.CurrentSecond = 0;
                    this.NowDuration_Label.Text = PublicUntility.ParamLists.returnFullTimes(0) + "/" + PublicUntility.ParamLists.returnFullTimes(VideoSeconds);
                    break;
                case MSG_RENDER_END:
                    NativeMethods.Dvdmark_RenderSeek(0);
                    NativeMethods.DvdMark_Resume();
                    break;
                // Only unlisted messages reach the base handler; the cases above, including
                // WM_SIZE, are swallowed.
                default:
                    base.WndProc(ref m);
                    break;
            }

        }

        #endregion

        #region SCOLL

        /// <summary>
        /// One-shot timer: it makes the form visible on its first tick and then stops itself.
        /// </summary>
        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            Scoll_timer.Stop();
        }

        #endregion

        #region 界面移动

        /// <summary>
        /// Releases the mouse capture and sends WM_SYSCOMMAND with SC_MOVE plus HTCAPTION, so
        /// dragging the borderless form by its background moves the window.
        /// </summary>
        private void pic_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x112, 0xF012, 0);
            }

        }

        #endregion

        #region    对控件进行边界限制

        /// <summary>
        /// Hides the control and pulls it back inside its parent on any side it overflows. On a
        /// right overflow it is placed just left of RightButtom_IB, and it is not made visible
        /// again here.
        /// </summary>
        private void ControlLocality(Control c)
        {
            if (c.Location.X < 0)
            {
                c.Visible = false;
                c.Left = 0;
            }
            if (c.Location.Y < 0)
            {
                c.Visible = false;
                c.Top = 0;
            }
            if (c.Location.X + c.Width > c.Parent.Width)
            {
                c.Visible = false;
                c.Left = this.RightButtom_IB.Location.X - c.Width;
            }
            if (c.Location.Y + c.Height > c.Parent.Height)
            {
                c.Visible = false;
                c.Top = c.Parent.Height - c.Height;
            }
        }

        /// <summary>
        /// Same as ControlLocality, except that a right overflow is clamped to the parent's right
        /// edge.
        /// </summary>
        private void ControlLocalityRight(Control c)
        {
            if (c.Location.X < 0)
            {
                c.Visible = false;
                c.Left = 0;
            }
            if (c.Location.Y < 0)
            {
                c.Visible = false;
                c.Top = 0;
            }
            if (c.Location.X + c.Width > c.Parent.Width)
            {
                c.Visible = false;
                c.Left = c.Parent.Width - c.Width;
            }
            if (c.Location.Y + c.Height > c.Parent.Height)
            {
                c.Visible = false;
                c.Top = c.Parent.Height - c.Height;
            }
        }
        #endregion

        #region 按钮拉动 UP MOVE DOWN 左右按钮

        /// <summary>
        /// Unless playback is stopped, the playhead jumps to the new start. IsMove makes the next
        /// progressBar_ScollLactionChange seek the native player and resume.
        /// </summary>
        private void LeftButtom_IB_MouseUp(object sender, MouseEventArgs e)
        {
            this._IsMouseDownLeft = false;

            if (ParamLists.Playerstatus != ParamLists.PlayerStatus.STOP)
                this.progressBar.CurrentSecond = _mediaStartSecond;

            this.progressBar.IsMove = true;
        }

        private void LeftButtom_IB_MouseMove(object sender, MouseEventArgs e)
        {
            if (_IsMouseDownLeft)
            {
                // e.X is relative to the marker itself, so the pointer's movement since the press
                // is added to the marker's current Left.
                int left = this.LeftButtom_IB.Left + (e.X - _oXClickedLeft);

                // Pixel offset back to seconds, the inverse of the placement in Clip_Load.
                // Example: left = 194 on a 388-px track of 60 s gives 60*194/388 = 30.
                int currentSecond = this.progressBar.VideoSecond * left / (this.progressBar.Width - this.progressBar.BtnRect.Width);

                // A drag past the left edge pins both the pixel position and the second to zero.
                if (currentSecond < 0 || left < 0)
                {
                    currentSecond = 0;
                    left = 0;
                }
                // Keeps the start at least one second before the end and parks the marker just
                // left of the right marker. With the right marker at 421, a 15-px thumb and a
                // 19-px marker, it lands at 387.
                if (currentSecond >= _mediaEndSecond)
                {
                    currentSecond = _mediaEndSecond - 1;
                    left = this.RightButtom_IB.Left - this.progressBar.BtnRect.Width - this.LeftButtom_IB.Width;
                }
                if (ParamLists.Playerstatus != ParamLists.PlayerStatus.STOP)
                    this.progressBar.CurrentSecond = currentSecond;

                this.LeftButtom_IB.Left = left;

                // Storing through the property turns the second into whole microseconds, so the
                // start always falls on a second boundary after a drag.
                this._mediaStartSecond = currentSecond;

                this.getClipDuration();
            }
        }

        /// <summary>
        /// Stops the one-second poll so its ticks do not overwrite CurrentSecond during the drag,
        /// then pauses the player.
        /// </summary>
        private void LeftButtom_IB_MouseDown(object sender, MouseEventArgs e)
        {
            this._IsMouseDownLeft = true;
            this._oXClickedLeft = e.X;
            ProgressBar_Scoll.Stop();
            if (this.decoderPtr != IntPtr.Zero)
            {
                NativeMethods.DvdMark_Pause();
            }
        }

        private void LeftButtom_IB_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void LeftButtom_IB_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Ends the right drag and, unless playback is stopped, moves the playhead to the end
        /// second; IsMove arms the seek in the same way as the left marker's MouseUp.
        /// </summary>
        private void RightButtom_IB_MouseUp(object sender, MouseEventArgs e)
        {
            this._IsMouseDownRight = false;

            if (ParamLists.Playerstatus != ParamLists.PlayerStatus.STOP)
                this.progressBar.CurrentSecond = _mediaEndSecond;

            this.progressBar.IsMove = true;
        }

        private void RightButtom_IB_MouseMove(object sender, MouseEventArgs e)
        {
            if (_IsMouseDownRight)
            {
                int left = this.RightButtom_IB.Left + (e.X - _oXClickedRight);
                int markerWidth = this.RightButtom_IB.Width;

                // The right marker cannot come closer than one thumb width past the left marker's
                // right edge, and it cannot pass its parent's right edge.
                if (left < this.LeftButtom_IB.Location.X + this.LeftButtom_IB.Width + this.progressBar.BtnRect.Width)
                    left = this.LeftButtom_IB.Location.X + this.LeftButtom_IB.Width + this.progressBar.BtnRect.Width;
                else if (left + markerWidth > this.LeftButtom_IB.Parent.ClientRectangle.Width)
                    left = this.LeftButtom_IB.Parent.ClientRectangle.Width - markerWidth;

                this.RightButtom_IB.Left = left;

                // This inverts the placement formula in Clip_Load, then adds one. With left 421,
                // marker 19 and thumb 15, the offset is 387; 60*387/388 gives 59, which becomes
                // 60.
                int currentSecondRight = this.progressBar.VideoSecond * (left - this.LeftButtom_IB.Width - this.progressBar.BtnRect.Width) / (this.progressBar.Width - this.progressBar.BtnRect.Width);
                currentSecondRight = currentSecondRight + 1;
                // Keeps the end at least one second after the start.
                if (currentSecondRight <= _mediaStartSecond)
                {
                    currentSecondRight = _mediaStartSecond + 1;
                }

                // Caps the end at the source length in whole seconds.
                int maxCurrent = Convert.ToInt32(this.FileInfo.MediaItem.Info.m_Duration / 1000000);
                if (currentSecondRight > maxCurrent)
                {
                    currentSecondRight = maxCurrent;
                }

                // Unlike the left marker, this moves the playhead whatever the player status is.
                this.progressBar.CurrentSecond = currentSecondRight;

                this._mediaEndSecond = currentSecondRight;

                this.getClipDuration();
            }
        }

        /// <summary>
        /// Starts the right drag, stops polling, and pauses through the decoder handle when one
        /// exists.
        /// </summary>
        private void RightButtom_IB_MouseDown(object sender, MouseEventArgs e)
        {
            this._IsMouseDownRight = true;
            this._oXClickedRight = e.X;

            ProgressBar_Scoll.Stop();
            if (this.decoderPtr != IntPtr.Zero)
            {
                NativeMethods.DecoderPause(decoderPtr);
            }
        }

        private void RightButtom_IB_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void RightButtom_IB_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region 左右小按钮

        /// <summary>
        /// Sets the clip start to the current playhead second and moves the left marker under the
        /// thumb.
        /// </summary>
        private void Left_IB_Click(object sender, EventArgs e)
        {
            int currentSecond = this.progressBar.CurrentSecond;
            int progressBarLeft = this.progressBar.BtnRect.Left;

            // Does nothing when the markers are less than 27 px apart or the playhead is at or
            // past the end.
            if (this.RightButtom_IB.Left - this.LeftButtom_IB.Left < 27) return;

            if (currentSecond >= _mediaEndSecond) return;

            if (progressBarLeft < 0) progressBarLeft = 0;

            this.LeftButtom_IB.Left = progressBarLeft;

            this._mediaStartSecond = currentSecond;


            this.getClipDuration();

        }

        /// <summary>
        /// Moves the right marker to 27 px right of the thumb and restores its old position if that
        /// leaves less than a 27-px gap. Otherwise the end becomes the playhead second, and
        /// getClipDuration raises the end to the start if it falls below it.
        /// </summary>
        private void Right_IB_Click(object sender, EventArgs e)
        {
            int oldRightButton_Left = this.RightButtom_IB.Left;
            this.RightButtom_IB.Left = this.progressBar.BtnRect.Left + 27;
            if (this.RightButtom_IB.Left - this.LeftButtom_IB.Left < 27)
            {
                this.RightButtom_IB.Left = oldRightButton_Left;
                return;
            }
            this._mediaEndSecond = this.progressBar.CurrentSecond;

            this.getClipDuration();

        }

        #endregion


        #region Progress

        /// <summary>
        /// Called by the progress bar with a position in seconds. The native player seeks only when
        /// a marker release has armed IsMove, and the flag is cleared after one seek.
        /// </summary>
        private void progressBar_ScollLactionChange(int currentValue)
        {

            if (this.progressBar.IsMove)
            {

                // Seeks half a second into the chosen second; 30 becomes 30,500,000 us.
                long seekTimeUs = currentValue * 1000000L + 500000L;
                NativeMethods.Dvdmark_RenderSeek(seekTimeUs < 0 ? 0 : seekTimeUs);
                NativeMethods.DvdMark_Resume();

                ProgressBar_Scoll.Start();
                this.progressBar.IsMove = false;
            }
            this.Pause_IB.Visible = true;
            this.Play_IB.Visible = false;
            this.NowDuration_Label.Text = PublicUntility.ParamLists.returnFullTimes(currentValue) + "/" + PublicUntility.ParamLists.returnFullTimes(VideoSeconds);

        }

        #endregion

        #region MouseDown MouseMove MouseUp 进度条拉动

        /// <summary>
        /// Stops polling while the user presses the bar so the timer does not move the thumb during
        /// the drag.
        /// </summary>
        private void progressBar_MouseDown(object sender, MouseEventArgs e)
        {
            ProgressBar_Scoll.Stop();
        }

        #endregion

        #region Progressbar SCOLL

        /// <summary>
        /// Runs every 1000 ms and turns the native time from microseconds into truncated whole
        /// seconds for the thumb and the label.
        /// </summary>
        private void ProgressBar_Scoll_Tick(object sender, EventArgs e)
        {
            this.progressBar.CurrentSecond = Convert.ToInt32(NativeMethods.DvdMark_GetCurrentTime() / 1000000);
            this.NowDuration_Label.Text = PublicUntility.ParamLists.returnFullTimes(this.progressBar.CurrentSecond) + "/" + PublicUntility.ParamLists.returnFullTimes(VideoSeconds);
        }

        #endregion

        #region 关闭OK Click CANCEL Click

        /// <summary>
        /// Closes without changing FileInfo; Clip_FormClosed then stops playback.
        /// </summary>
        private void Cancel_IB_Click(object sender, EventArgs e)
        {
   
            this.Close();
        }


        private void OK_IB_Click(object sender, EventArgs e)
        {

            try
            {
                // Zero length is detected from the label text, so any clip whose start and end
                // truncate to the same second is refused, for example 10 s to 10 s.
                if (this.DurationMsg_Label.Text == "00:00:00")
                {

                    MsgBox.Show("Information", "\r\n\r\n\r\nThe length of clip is 0 please reset", 1);
                    return;
                }
                // When neither bound changed, the form closes without setting DialogResult to OK.
                if (this.FileInfo.MediaItem.MediaStartPos != this._mediaStart || this.FileInfo.MediaItem.MediaEndPos != this._mediaEnd)
                {
                    // The screenshot flag is reset when the start moves or when the clip crosses
                    // the 30-second mark in either direction; for example, going from 20 s to 40 s
                    // resets it even when the start is unchanged.
                    bool wasOver30s = this.FileInfo.MediaItem.MediaEndPos - this.FileInfo.MediaItem.MediaStartPos > 30 * 1000000;
                    bool isOver30s = this._mediaEnd - this._mediaStart > 30 * 1000000;

                    if (this.FileInfo.MediaItem.MediaStartPos != this._mediaStart || wasOver30s != isOver30s)
                        this.FileInfo.ScreenshotCreated = false;
                    //changed
                    MediaItem tempMedia = this.FileInfo.MediaItem;
                    // The media item is read out, changed and assigned back to FileInfo.MediaItem
                    // so the new bounds are stored there.
                    tempMedia.MediaStartPos = this._mediaStart;
                    tempMedia.MediaEndPos = this._mediaEnd;
                    this.FileInfo.MediaItem = tempMedia;

                    // Setting DialogResult on a modal form closes it; Close then runs in both
                    // branches.
                    DialogResult = DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception ee)
            {
                // Any exception is logged through Trace, and the form stays open when the failure
                // happens before Close.
                Trace.WriteLine("[Error] Failed to click \"clip ok\", error:+\n" + ee.Message);
            }
        }


        #endregion

        #region Play Puase Stop

        /// <summary>
        /// Resumes from a pause, or otherwise starts a fresh render, then re-enables the playback
        /// and trimming controls.
        /// </summary>
        private void Play_IB_Click(object sender, EventArgs e)
        {

            if (PublicUntility.ParamLists.Playerstatus == PublicUntility.ParamLists.PlayerStatus.PAUSE)
            {
                NativeMethods.DvdMark_Resume();
                ParamLists.Playerstatus = ParamLists.PlayerStatus.INIT;
                ProgressBar_Scoll.Start();
            }
            else
            {

                // A fresh render happens only when ParamLists.fileStr is non-empty; otherwise only
                // the message window is registered.
                if (PublicUntility.ParamLists.fileStr != "")
                {
                    MediaItem tagItem = new MediaItem();

                    tagItem.Cbsize = this.FileInfo.MediaItem.Cbsize;
                    tagItem.FileName = this.FileInfo.MediaItem.FileName;

                    tagItem.Info = this.FileInfo.MediaItem.Info;

                    // The render uses the stored bounds from FileInfo, not the edited ones; the
                    // seek below then moves playback to the edited start.
                    tagItem.MediaStartPos = this.FileInfo.MediaItem.MediaStartPos;
                    tagItem.MediaEndPos = this.FileInfo.MediaItem.MediaEndPos;

                    // The crop is set to the full source frame, with volume 1, no fades and no
                    // transition, so the preview shows the plain clip.
                    tagItem.CropW = this.FileInfo.MediaItem.Info.m_Width;
                    tagItem.CropH = this.FileInfo.MediaItem.Info.m_Height;

                    tagItem.VideoDisable = this.FileInfo.MediaItem.VideoDisable;
                    tagItem.AudioDisable = this.FileInfo.MediaItem.AudioDisable;

                    tagItem.Volume = 1;

                    tagItem.FadeOut_length = 0;
                    tagItem.FadeIn_length = 0;
                    tagItem.EffectID = Effects.None;//no transition effect
                    int size = Marshal.SizeOf(tagItem);
                    // The item is marshalled into unmanaged memory for the native render call,
                    // which reads it during the call; the block is freed after it.
                    IntPtr ip = Marshal.AllocHGlobal(size);
                    Marshal.StructureToPtr(tagItem, ip, false);
                    NativeMethods.VideoConverter_Render(ip, Player_Panel.Handle, Player_Panel.Width, Player_Panel.Height, 1, IntPtr.Zero, Player_Panel.Width, Player_Panel.Height);
                    // DestroyStructure frees memory the marshaller allocated for reference fields
                    // inside the struct before the block itself is freed.
                    Marshal.DestroyStructure(ip, typeof(MediaItem));
                    Marshal.FreeHGlobal(ip);
                    // _mediaStart is already in microseconds, so it is passed to the seek without
                    // conversion.
                    NativeMethods.Dvdmark_RenderSeek(_mediaStart);

                    ProgressBar_Scoll.Start();
                    ParamLists.Playerstatus = ParamLists.PlayerStatus.INIT; //设置播放器初始化状态
                }

                NativeMethods.Dvdmark_SetMessageHwind(this.Handle);
            }

            this.Player_Panel.Visible = true;
            this.Pause_IB.Visible = true;
            this.Play_IB.Visible = false;
            this.Stop_IB.Enabled = true;
            this.progressBar.Enabled = true;
            this.LeftButtom_IB.Enabled = true;
            this.RightButtom_IB.Enabled = true;
            this.Left_IB.Enabled = true;
            this.Right_IB.Enabled = true;
        }

        /// <summary>
        /// Pauses the player and the poll; the PAUSE state makes the next Play_IB_Click resume
        /// instead of rendering again.
        /// </summary>
        private void Pause_IB_Click(object sender, EventArgs e)
        {
            NativeMethods.DvdMark_Pause();
            this.Pause_IB.Visible = false;
            this.Play_IB.Visible = true;
            this.Play_IB.Enabled = true;
            ProgressBar_Scoll.Stop();
            ParamLists.Playerstatus = ParamLists.PlayerStatus.PAUSE;
        }

        /// <summary>
        /// Aborts playback, resets the thumb and label to zero, and disables the bar, both markers
        /// and both nudge buttons until Play is pressed.
        /// </summary>
        private void Stop_IB_Click(object sender, EventArgs e)
        {
            NativeMethods.DvdMark_Abort();
            ProgressBar_Scoll.Stop();
            this.progressBar.CurrentSecond = 0;
            this.progressBar.Enabled = false;
            this.NowDuration_Label.Text = PublicUntility.ParamLists.returnFullTimes(0) + "/" + PublicUntility.ParamLists.returnFullTimes(VideoSeconds);

            this.Play_IB.Visible = true;
            this.Play_IB.Enabled = true;
            this.Pause_IB.Visible = false;
            this.Stop_IB.Enabled = false;
            this.LeftButtom_IB.Enabled = false;
            this.RightButtom_IB.Enabled = false;
            this.Left_IB.Enabled = false;
            this.Right_IB.Enabled = false;

            // While the status is STOP, left-marker drags and both markers' mouse-ups leave the
            // playhead alone.
            ParamLists.Playerstatus = ParamLists.PlayerStatus.STOP;//初始化 播放状态
        }

        #endregion

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void Clip_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reuses the stop handler, which does not read its arguments, so passing null is
            // enough.
            this.Stop_IB_Click(null, null);
        }

        #region SETPUBLICMETHOD 获取剪辑视频长度以及时间间隔

        /// <summary>
        /// Raises the end to the start if it lies before it, then shows the length, start and end
        /// in seconds; for example, start 12 s and end 75 s show a length of 63 s.
        /// </summary>
        public void getClipDuration()
        {
            if (this._mediaEnd < this._mediaStart)
            {
                this._mediaEnd = this._mediaStart;
            }
            this.DurationMsg_Label.Text = PublicUntility.ParamLists.returnFullTimes(_mediaEndSecond - _mediaStartSecond);
            this.StartMsg_Label.Text = PublicUntility.ParamLists.returnFullTimes(_mediaStartSecond);
            this.EndMsg_Label.Text = PublicUntility.ParamLists.returnFullTimes(_mediaEndSecond);
        }

        #endregion

    }
}
