/*
 * Shows a DVD-menu preview in a borderless window. Menu pages described by ParamLists.MenuInfo are
 * drawn as a background picture with video frames, navigation buttons and a caption, while the
 * native renderer in NativeMethods plays either the menu's music or titles from
 * ParamLists.ListFileInfo into Player_Panel. picture_BackGround and Player_Panel share the same
 * bounds and are shown one at a time, so most handlers test Player_Panel.Visible to tell title
 * playback from menu mode. Page state (NowFrame, NowFrameOffset, PreCount, LastCount) maps a page
 * to a run of consecutive files, and NowVieo, StartFilePathIndex and EndFilePathIndex bound the
 * titles played in a row. When MSG_RENDER_END reaches WndProc it plays the next title or, when
 * EndFilePathIndex is -1, starts the music again.
 */
using System;
using System.Collections.Generic; 
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using daltavik.Controls;
using static daltavik.Controls.ffPlayer;
using PublicUntility;
using System.Media;
using CustControls;

namespace daltavik.client.DVDCreater
{
    /// <summary>
    /// pic_main, btn_min and btn_close are not declared in this class, so they come from FormBase;
    /// every control here is moved into pic_main by SetControlParent.
    /// </summary>
    public class Preview : FormBase
    {
        /// <summary>
        /// On this message WndProc advances to the next title, or restarts the music when no title
        /// range is active; DefWndProc resets the player if it receives it.
        /// </summary>
        private const int MSG_RENDER_END = 0x7EA; 
        /// <summary>
        /// Standard Win32 message numbers: WM_SIZE, WM_NCCALCSIZE, WM_NCHITTEST, WM_NCPAINT,
        /// WM_NCACTIVATE and WM_NCLBUTTONDBLCLK.
        /// </summary>
        private const int MSG_SIZE = 0x0005;
        private const int MSG_NCCALCSIZE = 0x0083;
        private const int MSG_NCHITTEST = 0x0084;
        private const int MSG_NCPAINT = 0x0085;
        private const int MSG_NCACTIVATE = 0x0086;
        private const int MSG_NCLBUTTONDBLCLK = 0x00A3;
        /// <summary>
        /// Swallowed in WndProc together with WM_NCCALCSIZE and WM_NCPAINT, so the base class never
        /// sees it.
        /// </summary>
        private const int MSG_USER_520 = 0x0608;
        #region ResizeWindow
        /// <summary>
        /// Template coordinates are given in a DefaultWidth by DefaultHeight space and are scaled
        /// to picture_BackGround's size with these two values. Each scaling multiplies before
        /// dividing, so rounding happens only once, at the end.
        /// </summary>
        private int Resolution_X
        {
            get { return ParamLists.DefaultWidth; }
        }
        private int Resolution_Y
        {
            get { return ParamLists.DefaultHeight; }
        }
        #endregion
        /// <summary>
        /// 注册组件
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DRMLabel NowDuration_Label;
        private daltavik.Controls.ImageButton Menu_IB;
        private daltavik.Controls.ProgressBar progressBar;//进度条
        private daltavik.Controls.ImageButton FullScreen_IB;
        public Timer Scoll_timer;
        public Panel Player_Panel;//播放窗体控件
        private Timer timer_Pic;
        private DRMLabel Profile_Lab;
        private daltavik.Controls.ImageButton Next_IB;
        private daltavik.Controls.ImageButton Pre_IB;
        private daltavik.Controls.ImageButton Pause_IB;
        private daltavik.Controls.ImageButton Play_IB;
        private Timer ProgressBar_Scoll;
        private daltavik.Controls.ImageButton btn_cancel;
        /// <summary>
        /// Either "+" or "-", set by Next_IB_Click and Pre_IB_Click before a page is rebuilt;
        /// getSelectVideoStyle reads it to move NowFrameOffset in the right direction.
        /// </summary>
        private string pageDirection = "+";
        /// <summary>
        /// One label is reused for every page; it is added back to picture_BackGround after each
        /// Controls.Clear in getSelectVideoStyle.
        /// </summary>
        private Label lmenu = new Label();//标题lbl控件
        /// <summary>
        /// Set from part 1 of a clicked frame's Tag, which is the file name passed to setPlayVideo.
        /// </summary>
        private string NowFilePath = string.Empty;//当前播放中的文件
        private string NowVideoFilePath = string.Empty;//当前缓存的文件
        /// <summary>
        /// Filled only by setPlayVideo() with one entry per file, valued "start&amp;duration" in
        /// seconds, e.g. "0&amp;95".
        /// </summary>
        private Dictionary<string, string> dicFileProgress = new Dictionary<string, string>();//字典格式
        private int NowFrameOffset;//index in ListFileInfo of the current page's first file
        /// <summary>
        /// -1 means no title range is playing; WndProc checks this on MSG_RENDER_END to restart the
        /// music instead of moving to another title.
        /// </summary>
        private int EndFilePathIndex = -1;//播放项数组的最后文件下标4
        /// <summary>
        /// Frame overlay bitmap for each video-frame picture box, loaded from its
        /// AccessibleDescription; picFrame_Paint looks the box up here on every paint.
        /// </summary>
        private Dictionary<PictureBox, Bitmap> frameImages = new Dictionary<PictureBox, Bitmap>();//字典存取图片包括路径图片
        /// <summary>
        /// Mask bitmap for each video-frame picture box, loaded from part 0 of its Name; both
        /// dictionaries are disposed and cleared whenever a page is rebuilt.
        /// </summary>
        private Dictionary<PictureBox, Bitmap> maskImages = new Dictionary<PictureBox, Bitmap>();//选择框
        /// <summary>
        /// Index of the menu page shown, into ParamLists.MenuInfo, starting at 0.
        /// </summary>
        private int NowFrame;//当前帧
        private System.Windows.Forms.PictureBox picture_BackGround;
        /// <summary>
        /// Index into ListFileInfo of the title being played; kept within
        /// StartFilePathIndex..EndFilePathIndex, and going past EndFilePathIndex returns to the
        /// menu.
        /// </summary>
        private int NowVieo;//播放菜单下标
        private UtilityHelper.DVDMenuInfo objMenu;
        /// <summary>
        /// Number of video buttons on the page built last; used as the step when NowFrameOffset
        /// moves to the next or previous page.
        /// </summary>
        private int PreCount;
        /// <summary>
        /// Offset of the second-to-last page, saved on the way forward so that stepping back from
        /// the last page, which may hold fewer buttons, lands on the right files.
        /// </summary>
        private int LastCount;
        /// <summary>
        /// When false, WM_NCHITTEST reports every point as caption, so the window can be dragged
        /// from anywhere; when true, an 8-pixel edge gives resize handles.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Builds the designer controls first, then the background box, which must exist before
        /// SetControlParent copies Player_Panel's bounds onto it.
        /// </summary>
        public Preview()
        {
            InitializeComponent();

            #region 添加背景图片
            // Created in code rather than in InitializeComponent; it holds the menu page, and
            // getSelectVideoStyle fills it with picture boxes and the caption label.
            picture_BackGround = new PictureBox();
            picture_BackGround.BringToFront();
            picture_BackGround.BackColor = Color.Transparent;
            #endregion
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            this.SetControlParent();
            // The form starts fully transparent; WM_SIZE with wParam 0 starts Scoll_timer, whose
            // first tick sets Opacity to 1.
            this.Opacity = 0d;
            // Double buffering and painting only in WM_PAINT keep the many transparent children
            // from flickering when redrawn.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();

            // These mouse handlers have empty bodies, so dragging is done through the HTCAPTION
            // result of WM_NCHITTEST.
            this.MouseDown += From_MouseDown;
            Profile_Lab.MouseDown += MainImg_MouseDown;
            Profile_Lab.MouseUp += MainImg_MouseUp;
            Profile_Lab.MouseMove += MainImg_MouseMove;
            // Hidden here as well as in the designer.
            FullScreen_IB.Visible = false;
        }

        /// <summary>
        /// Standard dispose pattern; components owns the three timers created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Locations set here keep their numbers when SetControlParent moves the
        /// controls into pic_main, so after that they are measured from pic_main.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            daltavik.Controls.ImageButton.ImageType imageType1 = new daltavik.Controls.ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preview));
            daltavik.Controls.ImageButton.ImageType imageType2 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType3 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType4 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType5 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType6 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType7 = new daltavik.Controls.ImageButton.ImageType();
            this.NowDuration_Label = new DRMLabel();
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.Player_Panel = new System.Windows.Forms.Panel();
            this.timer_Pic = new System.Windows.Forms.Timer(this.components);
            this.Profile_Lab = new DRMLabel();
            this.ProgressBar_Scoll = new System.Windows.Forms.Timer(this.components);
            this.Menu_IB = new daltavik.Controls.ImageButton();
            this.progressBar = new daltavik.Controls.ProgressBar();
            this.FullScreen_IB = new daltavik.Controls.ImageButton();
            this.Next_IB = new daltavik.Controls.ImageButton();
            this.Pre_IB = new daltavik.Controls.ImageButton();
            this.Pause_IB = new daltavik.Controls.ImageButton();
            this.Play_IB = new daltavik.Controls.ImageButton();
            this.btn_cancel = new daltavik.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullScreen_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pre_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(100, 54);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(117, 38);
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(117, 38);
            // 
            // NowDuration_Label
            // 
            this.NowDuration_Label.AutoSize = true;
            this.NowDuration_Label.BackColor = System.Drawing.Color.Transparent;
            this.NowDuration_Label.Location = new System.Drawing.Point(390, 427);
            this.NowDuration_Label.Name = "NowDuration_Label";
            this.NowDuration_Label.Size = new System.Drawing.Size(96, 13);
            this.NowDuration_Label.TabIndex = 64;
            this.NowDuration_Label.Text = "00:00:00/00:00:00";
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Interval = 10;
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // Player_Panel
            // 
            this.Player_Panel.BackColor = System.Drawing.Color.Black;
            this.Player_Panel.Location = new System.Drawing.Point(94, 193);
            this.Player_Panel.Name = "Player_Panel";
            this.Player_Panel.Size = new System.Drawing.Size(528, 137);
            this.Player_Panel.TabIndex = 62;
            // 
            // timer_Pic
            // 
            this.timer_Pic.Tick += new System.EventHandler(this.timer_Pic_Tick);
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.AutoSize = true;
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(-1, 25);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(63, 14);
            this.Profile_Lab.TabIndex = 60;
            this.Profile_Lab.Text = "Preview";
            // 
            // ProgressBar_Scoll
            // 
            this.ProgressBar_Scoll.Interval = 1000;
            this.ProgressBar_Scoll.Tick += new System.EventHandler(this.ProgressBar_Scoll_Tick);
            // 
            // Menu_IB
            // 
            this.Menu_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Menu_IB.BackControlImage = imageType1;
            this.Menu_IB.ButtonState = null;
            this.Menu_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Menu_IB.DisabledImage = null;
            this.Menu_IB.DownImage = null;
            this.Menu_IB.HoverImage = null;
            this.Menu_IB.Location = new System.Drawing.Point(491, 519);
            this.Menu_IB.Name = "Menu_IB";
            this.Menu_IB.NormalImage = null;
            this.Menu_IB.Size = new System.Drawing.Size(52, 21);
            this.Menu_IB.TabIndex = 63;
            this.Menu_IB.TabStop = false;
            this.Menu_IB.UpImage = null;
            this.Menu_IB.Click += new System.EventHandler(this.Menu_IB_Click);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BtnRect = new System.Drawing.Rectangle(0, 0, 15, 15);
            this.progressBar.CurrentSecond = 0;
            this.progressBar.ForeColor = System.Drawing.Color.Transparent;
            this.progressBar.IsMove = false;
            this.progressBar.Location = new System.Drawing.Point(94, 336);
            this.progressBar.Name = "progressBar";
            this.progressBar.PlanBtnDown = global::daltavik.client.DVDCreater.Properties.Resources.pd3;
            this.progressBar.PlanBtnNol = global::daltavik.client.DVDCreater.Properties.Resources.pd1;
            this.progressBar.PlanBtnOn = global::daltavik.client.DVDCreater.Properties.Resources.pd2;
            this.progressBar.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanLeft")));
            this.progressBar.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMid")));
            this.progressBar.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMidOn")));
            this.progressBar.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanRight")));
            this.progressBar.Size = new System.Drawing.Size(528, 16);
            this.progressBar.TabIndex = 61;
            this.progressBar.VideoSecond = 0;
            this.progressBar.ScollLactionChange += new daltavik.Controls.ProgressBar._ScollLactionChange(this.progressBar_ScollLactionChange);
            // 
            // FullScreen_IB
            // 
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.FullScreen_IB.BackControlImage = imageType2;
            this.FullScreen_IB.ButtonState = null;
            this.FullScreen_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FullScreen_IB.DisabledImage = null;
            this.FullScreen_IB.DownImage = null;
            this.FullScreen_IB.HoverImage = null;
            this.FullScreen_IB.Location = new System.Drawing.Point(438, 492);
            this.FullScreen_IB.Name = "FullScreen_IB";
            this.FullScreen_IB.NormalImage = null;
            this.FullScreen_IB.Size = new System.Drawing.Size(59, 21);
            this.FullScreen_IB.TabIndex = 57;
            this.FullScreen_IB.TabStop = false;
            this.FullScreen_IB.UpImage = null;
            this.FullScreen_IB.Visible = false;
            // 
            // Next_IB
            // 
            this.Next_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Next_IB.BackControlImage = imageType3;
            this.Next_IB.ButtonState = null;
            this.Next_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Next_IB.DisabledImage = null;
            this.Next_IB.DownImage = null;
            this.Next_IB.HoverImage = null;
            this.Next_IB.Location = new System.Drawing.Point(229, 520);
            this.Next_IB.Name = "Next_IB";
            this.Next_IB.NormalImage = null;
            this.Next_IB.Size = new System.Drawing.Size(59, 21);
            this.Next_IB.TabIndex = 59;
            this.Next_IB.TabStop = false;
            this.Next_IB.UpImage = null;
            this.Next_IB.Click += new System.EventHandler(this.Next_IB_Click);
            // 
            // Pre_IB
            // 
            this.Pre_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Pre_IB.BackControlImage = imageType4;
            this.Pre_IB.ButtonState = null;
            this.Pre_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pre_IB.DisabledImage = null;
            this.Pre_IB.DownImage = null;
            this.Pre_IB.HoverImage = null;
            this.Pre_IB.Location = new System.Drawing.Point(229, 492);
            this.Pre_IB.Name = "Pre_IB";
            this.Pre_IB.NormalImage = null;
            this.Pre_IB.Size = new System.Drawing.Size(58, 22);
            this.Pre_IB.TabIndex = 56;
            this.Pre_IB.TabStop = false;
            this.Pre_IB.UpImage = null;
            this.Pre_IB.Click += new System.EventHandler(this.Pre_IB_Click);
            // 
            // Pause_IB
            // 
            this.Pause_IB.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Pause_IB.BackControlImage = imageType5;
            this.Pause_IB.ButtonState = null;
            this.Pause_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_IB.DisabledImage = null;
            this.Pause_IB.DownImage = null;
            this.Pause_IB.HoverImage = null;
            this.Pause_IB.Location = new System.Drawing.Point(149, 520);
            this.Pause_IB.Name = "Pause_IB";
            this.Pause_IB.NormalImage = null;
            this.Pause_IB.Size = new System.Drawing.Size(59, 21);
            this.Pause_IB.TabIndex = 58;
            this.Pause_IB.TabStop = false;
            this.Pause_IB.UpImage = null;
            this.Pause_IB.Click += new System.EventHandler(this.Pause_IB_Click);
            // 
            // Play_IB
            // 
            this.Play_IB.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.Play_IB.BackControlImage = imageType6;
            this.Play_IB.ButtonState = null;
            this.Play_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Play_IB.DisabledImage = null;
            this.Play_IB.DownImage = null;
            this.Play_IB.HoverImage = null;
            this.Play_IB.Location = new System.Drawing.Point(149, 492);
            this.Play_IB.Name = "Play_IB";
            this.Play_IB.NormalImage = null;
            this.Play_IB.Size = new System.Drawing.Size(58, 22);
            this.Play_IB.TabIndex = 55;
            this.Play_IB.TabStop = false;
            this.Play_IB.UpImage = null;
            this.Play_IB.Click += new System.EventHandler(this.Play_IB_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.btn_cancel.BackControlImage = imageType7;
            this.btn_cancel.ButtonState = null;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_cancel.DisabledImage = null;
            this.btn_cancel.DownImage = null;
            this.btn_cancel.HoverImage = null;
            this.btn_cancel.Location = new System.Drawing.Point(559, 520);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormalImage = null;
            this.btn_cancel.Size = new System.Drawing.Size(52, 21);
            this.btn_cancel.TabIndex = 65;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.UpImage = null;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 598);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.NowDuration_Label);
            this.Controls.Add(this.Menu_IB);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.FullScreen_IB);
            this.Controls.Add(this.Player_Panel);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.Next_IB);
            this.Controls.Add(this.Pre_IB);
            this.Controls.Add(this.Pause_IB);
            this.Controls.Add(this.Play_IB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preview";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Preview_FormClosed);
            this.Load += new System.EventHandler(this.Preview_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Play_IB, 0);
            this.Controls.SetChildIndex(this.Pause_IB, 0);
            this.Controls.SetChildIndex(this.Pre_IB, 0);
            this.Controls.SetChildIndex(this.Next_IB, 0);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.Player_Panel, 0);
            this.Controls.SetChildIndex(this.FullScreen_IB, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.Menu_IB, 0);
            this.Controls.SetChildIndex(this.NowDuration_Label, 0);
            this.Controls.SetChildIndex(this.btn_cancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Menu_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullScreen_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pre_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reparents all controls into pic_main, so their transparent backgrounds show pic_main's
        /// image rather than the form's.
        /// </summary>
        private void SetControlParent()
        {
            // Must be parented before its bounds are copied, because Bounds is relative to the
            // parent and Player_Panel also ends up in pic_main.
            picture_BackGround.Parent = pic_main;
            // The menu is shown where the titles play; each hides the other.
            picture_BackGround.Bounds = Player_Panel.Bounds;
            Profile_Lab.Parent = pic_main;
            Player_Panel.Parent = pic_main;
            Play_IB.Parent = pic_main;
            Pause_IB.Parent = pic_main;
            Pre_IB.Parent = pic_main;
            Next_IB.Parent = pic_main;
            Menu_IB.Parent = pic_main;
            btn_cancel.Parent = pic_main;
            NowDuration_Label.Parent = pic_main;
            progressBar.Parent = pic_main;
        }

        private void From_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #region 拖动窗口

        private void MainImg_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void MainImg_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void MainImg_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Custom handling for a borderless window: hit testing, suppressed non-client painting and
        /// double-click, fade-in on restore, and the render-end message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // With every point reported as HTCAPTION, a non-client double-click would
                // otherwise toggle maximize; returning 0 without the base call prevents it.
                case MSG_NCLBUTTONDBLCLK:
                    m.Result = IntPtr.Zero;
                    break;

                // On deactivation (wParam 0) TRUE is returned without default processing, so
                // deactivation proceeds without the default non-client repaint; activation gets no
                // handling at all.
                case MSG_NCACTIVATE:
                    if (m.WParam == IntPtr.Zero)
                        m.Result = new IntPtr(1);
                    break;

                case MSG_NCHITTEST:
                    this.WM_NCHITTEST(ref m);
                    break;

                // wParam 0 is SIZE_RESTORED and 1 is SIZE_MINIMIZED: restoring starts the 10 ms
                // Scoll_timer that makes the form opaque, and minimizing makes it transparent.
                case MSG_SIZE:
                    int i = (int)m.WParam;
                    switch (i)
                    {
                        case 0:
                            Scoll_timer.Start();
                            break;
                        case 1:
                            this.Opacity = 0d;
                            break;
                        default:
                            break;
                    }
                    break;

                // With no title range active (EndFilePathIndex -1), the music is started again,
                // which loops it; otherwise the next title plays, and SetVideoPlay goes back to
                // the menu once NowVieo passes EndFilePathIndex.
                case MSG_RENDER_END:
                    if (EndFilePathIndex < 0) { setPlayMusic(); return; }
                    NowVieo++;
                    SetVideoPlay(NowVieo);
                    break;


                // No default handling, so the system computes and paints no non-client frame.
                case MSG_NCCALCSIZE:
                case MSG_NCPAINT:
                case MSG_USER_520:
                    break;

                default:
                    base.WndProc(ref m);
                    break;

            }
        }

        /// <summary>
        /// 播放视频
        /// </summary>
        /// <param name="Vieoindex"></param>
        private void SetVideoPlay(int Vieoindex)
        {
            // Past the range, e.g. NowVieo 6 with range 3..5, or at the total video count: the
            // menu is restored and the range is reset so the next render end restarts the music.
            if (Vieoindex > EndFilePathIndex || Vieoindex == ParamLists.VideoCount)
            {
                Menu_IB_Click(null,null);
                EndFilePathIndex = -1; StartFilePathIndex = 0;
                progressBar.CurrentSecond = 0;
                progressBar.Enabled = false;
                return;
            }

            // Does nothing while the menu is shown; the same test in Pre_IB_Click and
            // Next_IB_Click chooses between stepping titles and stepping pages.
            if (Player_Panel.Visible)
            {
                try
                {
                    int D3DRESULT = 0;
                    // The running title is aborted and the progress reset before the next file is
                    // rendered.
                    NativeMethods.DvdMark_Abort();
                    ProgressBar_Scoll.Stop();
                    progressBar.CurrentSecond = 0;
                    // Looked up by position in ListFileInfo; a null result is reported and logged,
                    // and the player is left stopped.
                    FileItemInfo f = ParamLists.ListFileInfo[Vieoindex];
                    if (f == null)
                    {
                        MsgBox.Show("Information", "\r\n\r\n\r\nFile info not found.", 1);
                        Trace.WriteLine("[Error] File info not found in Previdew_VideoPlay, index=" + Vieoindex + ".");
                        ParamLists.ListFileInfo.WriteAllFileToLog();
                        return;
                    }
                    // The MediaItem struct is marshalled into unmanaged memory because the native
                    // renderer takes a pointer; it copies the item, so the block is freed after the call.
                    int sizeOfMediaMsg = Marshal.SizeOf(f.MediaItem);
                    IntPtr ptrMediaMsg = Marshal.AllocHGlobal(sizeOfMediaMsg);
                    Marshal.StructureToPtr(f.MediaItem, ptrMediaMsg, false);
                    // Renders into Player_Panel at its current size; the code treats 0 as success,
                    // and only then updates progress and buttons.
                    D3DRESULT = NativeMethods.VideoConverter_Render(ptrMediaMsg, Player_Panel.Handle, Player_Panel.Width, Player_Panel.Height, 1, IntPtr.Zero, Player_Panel.Width, Player_Panel.Height);
                    Marshal.DestroyStructure(ptrMediaMsg, typeof(MediaItem));
                    Marshal.FreeHGlobal(ptrMediaMsg);
                    if (D3DRESULT == 0)
                    {
                        // Registers this form's window with the native player after each
                        // successful render, so the render-end message is delivered here.
                        daltavik.Controls.ffPlayer.NativeMethods.Dvdmark_SetMessageHwind(this.Handle);
                        progressBar.CurrentSecond = 0;
                        // The native duration is divided by 1,000,000 to whole seconds, e.g.
                        // 95,500,000 gives 95; the same scale is used for seeking and for the
                        // current time.
                        progressBar.VideoSecond = (int)(NativeMethods.DvdMark_GetDuration() / (1000 * 1000));
                        ProgressBar_Scoll.Start();
                        Play_IB.Visible = false;
                        Pause_IB.Visible = true;
                        // Next is disabled on the last title of the range and Pre on the first.
                        Next_IB.Enabled = NowVieo != EndFilePathIndex;
                        Pre_IB.Enabled = NowVieo != StartFilePathIndex;
                        ParamLists.Playerstatus = ParamLists.PlayerStatus.Runing;
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\nFailed to play video.", 1);
                    Trace.WriteLine("[Error] Failed to play video, error:\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// If MSG_RENDER_END reaches the default procedure, the player is rewound, marked End and
        /// aborted, and the progress is cleared; the message is always passed on to the base
        /// afterwards.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_RENDER_END:
                    NativeMethods.Dvdmark_RenderSeek(0);
                    NativeMethods.DvdMark_Resume();
                    ParamLists.Playerstatus = ParamLists.PlayerStatus.End;
                    ProgressBar_Scoll.Stop();
                    Player_Panel.BackgroundImage = null;
                    daltavik.Controls.ffPlayer.NativeMethods.DvdMark_Abort();
                    progressBar.CurrentSecond = 0;
                    break;
            }
            base.DefWndProc(ref m);
        }

        #region 窗口resize

        /// <summary>
        /// 判断鼠标的位置（是否对窗口进行放大缩小
        /// </summary>
        /// <param name="m"></param>
        private void WM_NCHITTEST(ref Message m)
        {
            // lParam packs the screen point, x in the low word and y in the high word; it is
            // converted to client coordinates, which match the window size since the form has no
            // border.
            int x = m.LParam.ToInt32();
            Point p = new Point(Win32.LOWORD(x), Win32.HIWORD(x));
            p = this.PointToClient(p);
            if (this._IsResize)
            {
                // Corners are tested first, then sides, with an 8-pixel band; e.g. on the 756x598
                // form, (750, 595) gives HTBOTTOMRIGHT and (5, 300) gives HTLEFT.
                if (p.X <= 8)
                {
                    if (p.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    }
                    else if (p.Y > (this.Height - 8))
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    }
                    else m.Result = (IntPtr)Win32.HTLEFT;
                }
                else if (p.X >= (this.Width - 8))
                {
                    if (p.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    }
                    else if (p.Y >= (this.Height - 8))
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    }
                    else m.Result = (IntPtr)Win32.HTRIGHT;
                }
                else if (p.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.HTTOP;
                }
                else if (p.Y >= (this.Height - 8))
                {
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                }
                else m.Result = (IntPtr)Win32.HTCAPTION;
            }
            else m.Result = (IntPtr)Win32.HTCAPTION;
        }
        #endregion

        /// <summary>
        /// One-shot: shows the form on its first tick and stops, so it runs again only on the next
        /// restore.
        /// </summary>
        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1d;
            Scoll_timer.Stop();
        }

        /// <summary>
        /// Sets the initial menu state: player End, titles hidden, Pre off, and Next off when there
        /// is only one page.
        /// </summary>
        private void Preview_Load(object sender, EventArgs e)
        {
            ParamLists.Playerstatus = ParamLists.PlayerStatus.End;
            Pre_IB.Enabled = false;
            Next_IB.Enabled = ParamLists.MenuInfo.Count == 1 ? false : true;
            Player_Panel.Visible = false;
            // Reading Handle forces the hidden panel's window to be created; setPlayMusic renders
            // into Player_Panel.Handle even while the panel is invisible.
            playerPanelHandle = Player_Panel.Handle;
            Menu_IB.Enabled = false;
            // The first page is built through BeginInvoke, so it runs from the message loop after
            // Load returns, while the music starts at once below.
            Action<int> act = new Action<int>(getSelectVideoStyle);
            this.BeginInvoke(act, 0);
            setPlayMusic();
            // Pause is shown and Play hidden because the music is already playing.
            Pause_IB.Enabled = true;
            Pause_IB.Visible = true;
            Play_IB.Enabled = true;
            Play_IB.Visible = false;
        }

        IntPtr playerPanelHandle;
        /// <summary>
        /// First ListFileInfo index of the current title range; Pre is disabled when NowVieo equals
        /// it.
        /// </summary>
        private int StartFilePathIndex = 0;

        /// <summary>
        /// Used with BeginInvoke to queue getSelectVideoStyle with a page index.
        /// </summary>
        private delegate void getSelectDele(int i);

        /// <summary>
        /// Stops native playback and both timers, so neither timer ticks after the form has closed.
        /// </summary>
        private void Preview_FormClosed(object sender, FormClosedEventArgs e)
        {
            daltavik.Controls.ffPlayer.NativeMethods.DvdMark_Abort();
            timer_Pic.Stop();
            ProgressBar_Scoll.Stop();
        }
        /// <summary>
        /// Raised by the progress bar with a value in seconds. When the user dragged the knob
        /// (IsMove), the player seeks to value times 1,000,000; the long cast keeps e.g. 3000 s as
        /// 3,000,000,000 from overflowing int. Pause is shown afterwards in every case.
        /// </summary>
        private void progressBar_ScollLactionChange(int currentValue)
        {
            ProgressBar_Scoll.Stop();
            if (progressBar.IsMove)
            {
                //每次响应值改变后，调用拖动进度的方法
                daltavik.Controls.ffPlayer.NativeMethods.Dvdmark_RenderSeek(currentValue * (long)(1000 * 1000));
                daltavik.Controls.ffPlayer.NativeMethods.DvdMark_Resume();
            }
            progressBar.CurrentSecond = currentValue;
            ProgressBar_Scoll.Start();
            progressBar.IsMove = false;
            Pause_IB.Visible = true;
            Play_IB.Visible = false;
            NowDuration_Label.Text = ParamLists.returnFullTimes(progressBar.CurrentSecond) + "/" + ParamLists.returnFullTimes(progressBar.VideoSecond);
        }
        /// <summary>
        /// Runs every 1000 ms while a title plays and copies the native position, divided to whole
        /// seconds, into the progress bar and the time label.
        /// </summary>
        private void ProgressBar_Scoll_Tick(object sender, EventArgs e)
        {
            progressBar.CurrentSecond = Convert.ToInt32(NativeMethods.DvdMark_GetCurrentTime() / (1000 * 1000));
            NowDuration_Label.Text = ParamLists.returnFullTimes(progressBar.CurrentSecond) + "/" + ParamLists.returnFullTimes(progressBar.VideoSecond);
        }

        /// <summary>
        /// Acts only when the player is Paused: resumes the title and the progress timer, or in
        /// menu mode restarts the screenshot timer and resumes the music if there is any. The
        /// buttons always switch to show Pause.
        /// </summary>
        private void Play_IB_Click(object sender, EventArgs e)
        {
            if (ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused)
            {
                if (Player_Panel.Visible)
                {
                    NativeMethods.DvdMark_Resume();
                    ProgressBar_Scoll.Start();
                }
                else
                {
                    timer_Pic.Start();

                    if (!string.IsNullOrEmpty(ParamLists.musicPath))
                    {
                        NativeMethods.DvdMark_Resume();
                    }
                }
            }
            Pause_IB.Visible = true;
            Pause_IB.Enabled = true;
            Play_IB.Visible = false;
        }

        /// <summary>
        /// Pauses whatever the native player is running, title or music, and stops the timer that
        /// belongs to the visible view.
        /// </summary>
        private void Pause_IB_Click(object sender, EventArgs e)
        {
            NativeMethods.DvdMark_Pause();
            if (Player_Panel.Visible)
            {
                ProgressBar_Scoll.Stop();
            }
            else
            {
                timer_Pic.Stop();
            }
            Play_IB.Visible = true;
            Play_IB.Enabled = true;
            Pause_IB.Visible = false;
            ParamLists.Playerstatus = ParamLists.PlayerStatus.Paused;
        }

        /// <summary>
        /// Leaves title playback: aborts the title, restarts the music from the start, and shows
        /// the menu page at NowFrame.
        /// </summary>
        private void Menu_IB_Click(object sender, EventArgs e)
        {
            NativeMethods.DvdMark_Abort();
            progressBar.CurrentSecond = 0;
            ParamLists.Playerstatus = ParamLists.PlayerStatus.End;
            ProgressBar_Scoll.Stop();
            NowDuration_Label.Text = "00:00:00/00:00:00";
            // setPlayMusic also disables the progress bar and resets it to 0 for music playback.
            setPlayMusic();
            Play_IB.Visible = true;
            Play_IB.Enabled = true;
            Pause_IB.Visible = false;
            picture_BackGround.Visible = true;
            Player_Panel.Visible = false;
            Menu_IB.Enabled = false;
            setEnbled();
            // Sets Pre/Next from the page position, e.g. NowFrame 2 with three pages gives Pre on
            // and Next off; a single page disables both.
            if (NowFrame == 0 && ParamLists.MenuInfo.Count == 1)
            {
                Pre_IB.Enabled = false;
                Next_IB.Enabled = false;
            }
            else if (NowFrame == 0)
            {
                Pre_IB.Enabled = false;
                Next_IB.Enabled = true;
            }
            else if (NowFrame + 1 >= ParamLists.MenuInfo.Count)
            {
                Pre_IB.Enabled = true;
                Next_IB.Enabled = false;
            }
            else
            {
                Pre_IB.Enabled = true;
                Next_IB.Enabled = true;
            }
            // Playerstatus was set to End above, so Play_IB_Click skips its resume branch and only
            // makes Pause visible and Play hidden.
            Play_IB_Click(null, null);
        }

        /// <summary>
        /// 获取选择的的视频样式
        /// </summary>
        /// <param name="pageIndex">index of the menu page to show</param>
        public void getSelectVideoStyle(int pageIndex)
        {
            // Builds menu page pageIndex. It first moves NowFrameOffset to the page's first file,
            // then collects each file's thumbnail and name, clears the old page, loads the
            // background, adds a picture box per video button and per navigation button, sets the
            // caption, and starts the screenshot timer.
            try
            {
                List<string> lsImagePath = new List<string>();
                List<string> lsVideoNamePath = new List<string>();
                // The count of video buttons on the page is also the count of consecutive files
                // taken from ListFileInfo.
                int iVideoLength = ParamLists.MenuInfo[pageIndex].videoBTItem.Length;
                //上一个
                if (this.pageDirection.Equals("-"))
                {
                    // With pages of 3, 3 and 2 buttons (offsets 0, 3, 6), going back from page 2
                    // to page 1 uses LastCount 3, because subtracting PreCount 2 would give 4;
                    // from page 1 to page 0 it is 3 - 3 = 0.
                    if (pageIndex != ParamLists.MenuInfo.Count - 2)
                    {
                        this.NowFrameOffset = this.NowFrameOffset - this.PreCount;
                    }
                    else
                    {
                        this.NowFrameOffset = this.LastCount;
                    }
                }
                //下一个
                if (this.pageDirection.Equals("+"))
                {
                    // Moving forward adds the size of the page just left. On the first call pageDirection
                    // is "+" and PreCount is 0, so page 0 starts at offset 0.
                    NowFrameOffset = NowFrameOffset + this.PreCount;
                    // Reaching the second-to-last page forward saves its offset, e.g. 3 in the
                    // example above, for the step back from the last page.
                    if (pageIndex + 2 == ParamLists.MenuInfo.Count)
                    {
                        this.LastCount = NowFrameOffset;
                    }
                }
                for (int i = 0; i < iVideoLength; i++)
                {

                    // Page files are consecutive in ListFileInfo, starting at NowFrameOffset, e.g.
                    // offset 6 with 3 buttons uses indices 6, 7 and 8.
                    FileItemInfo f = ParamLists.ListFileInfo[i + NowFrameOffset];
                    // A missing entry is reported and logged, and that file is left out of both
                    // lists.
                    if (f == null)
                    {
                        MsgBox.Show("Information", "\r\n\r\n\r\nFile info not found.", 1);
                        Trace.WriteLine("[Error] File info not found in getSelectVideoStyle, index=" + (i + NowFrameOffset) + ".");
                        ParamLists.ListFileInfo.WriteAllFileToLog();
                    }
                    else
                    {
                        lsImagePath.Add(f.MediaItem.Info.m_Thumbnail);
                        lsVideoNamePath.Add(f.FileName);
                    }
                }
                // Remembered as the step for the next page move.
                this.PreCount = iVideoLength;
                objMenu = ParamLists.MenuInfo[pageIndex];
                UtilityHelper.ButtonInfo[] videoButton = objMenu.videoBTItem;//视频播放项
                UtilityHelper.ButtonInfo[] navButton = objMenu.navBTItem;//导航按钮
                // The previous page's picture boxes and their images in maskImages and
                // frameImages are disposed before the page is cleared.
                foreach (PictureBox old in picture_BackGround.Controls.OfType<PictureBox>().ToArray()) { old.Dispose(); }
                foreach (Bitmap old in maskImages.Values.Concat(frameImages.Values)) { old.Dispose(); }
                maskImages.Clear(); frameImages.Clear();
                picture_BackGround.Controls.Clear();
                // A rooted path is taken as absolute; otherwise it is relative to the
                // template folder, with forward slashes changed to backslashes.
                if (Path.IsPathRooted(objMenu.bgImage.Trim())) { picture_BackGround.AccessibleDescription = objMenu.bgImage.Trim(); }
                else { picture_BackGround.AccessibleDescription = ParamLists.templetePath + "\\" + objMenu.bgImage.Trim().Replace("/", "\\"); }
                // The background is loaded before the frames and buttons are added on top of it.
                UpdateImageForBackGround();
                if (videoButton != null)
                {
                    for (int i = 0; i < iVideoLength; i++)
                    {
                        // Buttons without an image get no picture box.
                        if (!string.IsNullOrEmpty(videoButton[i].imageName))
                        {
                            PictureBox picFrame = new PictureBox();
                            // AccessibleDescription holds the frame overlay path, and Name holds
                            // "maskPath|imagePath": UpdateImagesForFrames reads part 0,
                            // picFrame_Paint draws part 1, and CreatePicTimer rewrites part 1 with
                            // screenshots.
                            if (Path.IsPathRooted(videoButton[i].imageName.Trim())) { picFrame.AccessibleDescription = videoButton[i].imageName.Trim(); }
                            else { picFrame.AccessibleDescription = ParamLists.templetePath + "\\" + videoButton[i].imageName.Trim().Replace("/", "\\"); }
                            if (Path.IsPathRooted(videoButton[i].seleteImage.Trim())) { picFrame.Name = videoButton[i].seleteImage.Trim() + "|" + lsImagePath[i].ToString(); }
                            else { picFrame.Name = ParamLists.templetePath + "\\" + videoButton[i].seleteImage.Trim().Replace("/", "\\") + "|" + lsImagePath[i].ToString(); }
                            // Registers the mask and frame bitmaps for this box; picFrame_Paint
                            // looks them up by box and needs them to be present.
                            UpdateImagesForFrames(picFrame);
                            picFrame.Parent = picture_BackGround;
                            picFrame.BackColor = Color.Transparent;
                            picFrame.BringToFront();
                            // Tag holds "thumbnail|fileName"; the click handler and CreatePicTimer
                            // read part 1 as the file name.
                            picFrame.Tag = lsImagePath[i].ToString() + "|" + lsVideoNamePath[i].ToString();
                            // Scaled into the 528x137 background, e.g. if DefaultWidth were 720, x
                            // = 360 would map to 360 * 528 / 720 = 264.
                            picFrame.Location = new Point((videoButton[i].x * picture_BackGround.Width / Resolution_X), (videoButton[i].y * picture_BackGround.Height / Resolution_Y));
                            picFrame.Size = new Size((videoButton[i].w * picture_BackGround.Width / Resolution_X), (videoButton[i].h * picture_BackGround.Height / Resolution_Y));
                            picFrame.MouseClick += new MouseEventHandler(picFrame_MouseClick);
                            picFrame.MouseEnter += new EventHandler(picFrame_MouseEnter);
                            picFrame.MouseLeave += new EventHandler(picFrame_MouseLeave);
                            picFrame.Paint += new PaintEventHandler(picFrame_Paint);
                        }
                    }
                }

                if (navButton != null)
                {
                    for (int i = 0; i < navButton.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(navButton[i].imageName))
                        {
                            // Navigation buttons keep their image path in AccessibleDescription;
                            // picBtn_Paint draws it and picBtn_MouseDown decides the action from
                            // it.
                            PictureBox btn = new PictureBox();
                            // The image is loaded only to test that it exists and opens; the
                            // result is disposed at once, and painting loads it again.
                            if (Path.IsPathRooted(navButton[i].imageName.Trim())) { btn.AccessibleDescription = navButton[i].imageName.Trim(); Image.FromFile((navButton[i].imageName.Trim()).Replace('\\', '/')).Dispose(); }
                            else { btn.AccessibleDescription = ParamLists.templetePath + "\\" + navButton[i].imageName.Trim().Replace("/", "\\"); Image.FromFile((ParamLists.templetePath + "\\" + navButton[i].imageName.Trim().Replace("/", "\\")).Replace('\\', '/')).Dispose(); }
                            // The "Btn" prefix lets CreatePicTimer skip navigation buttons when it
                            // cycles screenshots.
                            btn.Name = "Btn" + i;
                            btn.Parent = picture_BackGround;
                            btn.BackColor = Color.Transparent;
                            btn.Location = new Point((navButton[i].x * picture_BackGround.Width / Resolution_X), (navButton[i].y * picture_BackGround.Height / Resolution_Y));
                            btn.Size = new Size((navButton[i].w * picture_BackGround.Width / Resolution_X), (navButton[i].h * picture_BackGround.Height / Resolution_Y));
                            // Actions are taken on MouseDown; MouseUp only clears the pressed
                            // flag.
                            btn.MouseDown += new MouseEventHandler(picBtn_MouseDown);
                            btn.MouseEnter += new EventHandler(picBtn_MouseEnter);
                            btn.MouseLeave += new EventHandler(picBtn_MouseLeave);
                            btn.Paint += new PaintEventHandler(picBtn_Paint);
                            btn.MouseUp += new MouseEventHandler(picBtn_MouseUp);
                        }
                    }
                }
                #region 文字
                // The caption comes from ParamLists.textInfo keyed by NowFrame, which the callers
                // here pass as pageIndex; a page without text gets an empty label at the top left.
                lmenu.AutoSize = true;
                lmenu.BackColor = System.Drawing.Color.Transparent;
                picture_BackGround.Controls.Add(lmenu);
                if (ParamLists.textInfo.ContainsKey(NowFrame))
                {
                    UtilityHelper.TextInfo t = ParamLists.textInfo[NowFrame];
                    lmenu.Font = t.TextFont;
                    lmenu.ForeColor = t.TextColor;
                    lmenu.Text = t.Text;
                    lmenu.Left = (t.TextPoint.X * picture_BackGround.Width / this.Resolution_X);
                    lmenu.Top = (t.TextPoint.Y * picture_BackGround.Height / this.Resolution_Y);
                }
                else { lmenu.Text = ""; lmenu.ForeColor = Color.Black; lmenu.Font = new Font("宋体", 9, FontStyle.Regular); lmenu.Location = new Point(0, 0); }
                #endregion
                // timer_Pic has no Interval set, so it uses the WinForms default of 100 ms between
                // screenshot changes.
                timer_Pic.Start();
            }
            catch (System.Exception ex)
            {
                // The error is shown and then thrown again to the caller.
                MsgBox.Show("Information", ex.ToString(), 1);
                throw ex;
            }
        }


        /// <summary>
        /// 点击框触发事件
        /// </summary>
        private void picFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Plays the clicked frame's file and limits playback to the files of the current page.
            string[] tag = Convert.ToString(((PictureBox)sender).Tag).Split('|');
            NowFilePath = tag[1];
            setPlayVideo(NowFilePath);
        }

        /// <summary>
        /// Hover is stored as the text "true" in AccessibleDefaultActionDescription and read with
        /// Convert.ToBoolean, which ignores case, so "True" and "true" both count.
        /// </summary>
        private void picBtn_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            PictureBox item = sender as PictureBox;
            item.AccessibleDefaultActionDescription = "true";
            item.Invalidate();
        }

        /// <summary>
        /// Leaving clears both hover and pressed flags, so the next paint shows the plain button.
        /// </summary>
        private void picBtn_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            PictureBox btn = sender as PictureBox;
            btn.AccessibleDefaultActionDescription = "false";
            btn.AccessibleName = "false";
            btn.Invalidate();
        }

        /// <summary>
        /// Same hover flag as the navigation buttons, set on the frame box and repainted.
        /// </summary>
        private void picFrame_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            ((PictureBox)(sender)).AccessibleDefaultActionDescription = "True";
            ((PictureBox)(sender)).Invalidate();
        }
        private void picFrame_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            ((PictureBox)(sender)).AccessibleDefaultActionDescription = "false";
            ((PictureBox)(sender)).Invalidate();
        }

        /// <summary>
        /// Composes a frame on each paint: the image from part 1 of Name (a screenshot, thumbnail
        /// or the mask path) is scaled to the mask's size, combined with the mask, overlaid with
        /// the frame bitmap, and drawn 2 pixels smaller than the box.
        /// </summary>
        private void picFrame_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            if (!System.Convert.ToBoolean(pic.AccessibleDefaultActionDescription))
            {
                SolidBrush brush = new SolidBrush(Color.Transparent);
                e.Graphics.FillRectangle(brush, 0, 0, pic.Width - 1, pic.Height - 1);
            }
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            var picName = pic.Name.Split('|');

            // Throws if UpdateImagesForFrames has not registered this box, so it must run before
            // the box is first painted.
            var mask = maskImages[pic];
            Bitmap frame = frameImages[pic];

            Bitmap effectImage;
            // When the file is absent, a blank bitmap of the mask's size is used so the masking
            // steps still have an image.
            if (File.Exists(picName[1]))
                effectImage = (Bitmap)Image.FromFile(picName[1].Replace('\\', '/'));
            else
            {
                effectImage = new Bitmap(mask.Width, mask.Height);
            }

            //缩放遮罩图片
            Bitmap thumbnail = ImageUtility.ThumbnailAsBitmap(effectImage, mask.Width, mask.Height);
            Bitmap image32 = ImageUtility.Create32bppImageAndClearAlpha(thumbnail);
            Bitmap mask32 = ImageUtility.Create32bppImageAndClearAlpha(mask);
            Bitmap maskedImage = ImageUtility.PrepareMaskedImage(image32, mask32);
            //创建画布
            Graphics g = Graphics.FromImage(maskedImage);
            //画上框框
            g.DrawImage(frame, 0, 0, maskedImage.Width, maskedImage.Height);
            //显示
            e.Graphics.DrawImage(maskedImage, 0, 0, pic.Width - 2, pic.Height - 2);
            // All temporary bitmaps are disposed on every paint; only the cached mask and frame
            // bitmaps survive.
            effectImage.Dispose();
            thumbnail.Dispose();
            image32.Dispose();
            mask32.Dispose();
            maskedImage.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Draws layers in order: a vertical gradient with a border when hovered, a solid
        /// light-blue fill with a border when pressed (AccessibleName), then the button image on
        /// top.
        /// </summary>
        private void picBtn_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            if (System.Convert.ToBoolean(pic.AccessibleDefaultActionDescription))
            {
                var gb = new System.Drawing.Drawing2D.LinearGradientBrush(e.ClipRectangle, System.Drawing.ColorTranslator.FromHtml("#e8f1fc"), System.Drawing.ColorTranslator.FromHtml("#a4caf9"), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(gb, e.ClipRectangle);
                var p = new Pen(Color.FromArgb(95, 139, 180), 1);
                e.Graphics.DrawRectangle(p, 0, 0, pic.Width - 1, pic.Height - 1);
            }
            else
            {
                var brush = new SolidBrush(Color.Transparent);
                e.Graphics.FillRectangle(brush, 0, 0, pic.Width, pic.Height);
            }
            // The pressed flag is set in picBtn_MouseDown and cleared by MouseUp, MouseLeave or
            // the next button's press.
            if (System.Convert.ToBoolean(pic.AccessibleName))
            {
                var brush = new SolidBrush(Color.FromArgb(144, 201, 255));
                e.Graphics.FillRectangle(brush, 0, 0, pic.Width, pic.Height);

                var p = new Pen(Color.FromArgb(95, 139, 180), 1);
                e.Graphics.DrawRectangle(p, 0, 0, pic.Width - 1, pic.Height - 1);
            }

            // The button image is read from disk on every paint and disposed once drawn.
            Image img = Image.FromFile(pic.AccessibleDescription.Replace('\\', '/'));
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(img, 0, 0, pic.Width, pic.Height);
            img.Dispose();
        }

        /// <summary>
        /// Clears only the pressed flag and does not repaint.
        /// </summary>
        private void picBtn_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox item = sender as PictureBox;
            if (item != null)
            {
                item.AccessibleName = "false";
            }
        }

        /// <summary>
        /// The navigation button pressed last; its pressed flag is cleared and it is repainted when
        /// another button is pressed.
        /// </summary>
        private PictureBox PrePicBtn;
        /// <summary>
        /// The action is chosen by text in the button's image path: "nextBtn" turns the page
        /// forward, "preBtn" back, and "playBtn" plays every file from the current page's first
        /// file to the end of ListFileInfo.
        /// </summary>
        private void picBtn_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox item = (PictureBox)sender;
            if (this.PrePicBtn != null)
            {
                this.PrePicBtn.AccessibleName = "False";
                this.PrePicBtn.Invalidate();
            }
            item.AccessibleName = "True";
            this.PrePicBtn = item;
            // The tests are on the whole path and are not exclusive, so a path containing two
            // keywords runs both actions.
            if (item.AccessibleDescription.Contains("nextBtn")) { Next_IB_Click(null, null); }
            if (item.AccessibleDescription.Contains("preBtn")) { Pre_IB_Click(null, null); }
            if (item.AccessibleDescription.Contains("playBtn"))
            {
                Play_IB.Enabled = true;
                Pause_IB.Enabled = true;
                progressBar.Enabled = true;
                // Switches to the title view and records the first file's duration; VideoSecond is
                // replaced by the native duration after a successful render.
                setPlayVideo();
                UtilityHelper.DVDMenuInfo dvdinfo = ParamLists.MenuInfo[0];
                // Every page is assumed to hold MenuInfo[0].videoNumber files, e.g. 3 per page and
                // NowFrame 2 gives start index 6, with the range running to the last file in the
                // list.
                EndFilePathIndex = ParamLists.ListFileInfo.Count - 1;
                NowVieo = StartFilePathIndex = NowFrame == 0 ? 0 : dvdinfo.videoNumber * NowFrame;
                FileItemInfo f = ParamLists.ListFileInfo[StartFilePathIndex];
                if (f == null)
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\nFile info not found.", 1);
                    Trace.WriteLine("[Error] File info not found in picBtn_MouseDown, index=" + StartFilePathIndex + ".");
                    ParamLists.ListFileInfo.WriteAllFileToLog();
                    return;
                }
                int D3DRESULT = 0;

                // The file name is copied to unmanaged memory; the copy is not used afterwards,
                // and it is freed after the render call.
                System.IntPtr strptr = Marshal.StringToHGlobalUni(f.FileName);

                int sizeOfMediaMsg = Marshal.SizeOf(f.MediaItem);
                IntPtr ptrMediaMsg = Marshal.AllocHGlobal(sizeOfMediaMsg);
                Marshal.StructureToPtr(f.MediaItem, ptrMediaMsg, false);

                D3DRESULT = NativeMethods.VideoConverter_Render(ptrMediaMsg, Player_Panel.Handle, Player_Panel.Width, Player_Panel.Height, 1, IntPtr.Zero, Player_Panel.Width, Player_Panel.Height);
                Marshal.DestroyStructure(ptrMediaMsg, typeof(MediaItem));
                Marshal.FreeHGlobal(ptrMediaMsg);
                Marshal.FreeHGlobal(strptr);
                // On success the steps match SetVideoPlay, and Menu is also enabled so the user
                // can return.
                if (D3DRESULT == 0)
                {
                    daltavik.Controls.ffPlayer.NativeMethods.Dvdmark_SetMessageHwind(this.Handle);
                    progressBar.CurrentSecond = 0;
                    progressBar.VideoSecond = (int)(NativeMethods.DvdMark_GetDuration() / (1000 * 1000));
                    ProgressBar_Scoll.Start();
                    Play_IB.Visible = false;
                    Pause_IB.Visible = true;
                    Next_IB.Enabled = NowVieo != EndFilePathIndex;
                    Pre_IB.Enabled = NowVieo != StartFilePathIndex;
                    Menu_IB.Enabled = true;
                    ParamLists.Playerstatus = ParamLists.PlayerStatus.Runing;
                }
            }
            // Repaints the button so the pressed fill shows.
            item.Invalidate();
        }

        #region 预览，前一个，后一个
        /// <summary>
        /// 前一个
        /// </summary>
        private void Pre_IB_Click(object sender, EventArgs e)
        {
            // While a title plays, steps back one title; in menu mode, turns to the previous page,
            // built later through BeginInvoke with pageDirection "-".
            if (Player_Panel.Visible)
            {
                NowVieo--;
                SetVideoPlay(NowVieo);
                Next_IB.Enabled = true;
                if (NowVieo == StartFilePathIndex)
                {
                    Pre_IB.Enabled = false;
                }
            }
            else
            {
                pageDirection = "-";
                if (NowFrame != 0)
                {
                    NowFrame--;
                    Next_IB.Enabled = true;
                    this.BeginInvoke(new getSelectDele(this.getSelectVideoStyle), NowFrame);
                }
                if (NowFrame == 0)
                {
                    Pre_IB.Enabled = false;
                }
            }
            // Resumes playback if it was paused; otherwise it only shows Pause and hides Play.
            Play_IB_Click(Play_IB, EventArgs.Empty);
        }

        /// <summary>
        /// 后一个
        /// </summary>
        private void Next_IB_Click(object sender, EventArgs e)
        {
            // While a title plays, steps forward one title; in menu mode, turns to the next page
            // unless the last page is shown.
            try
            {
                if (Player_Panel.Visible)
                {
                    NowVieo++;
                    SetVideoPlay(NowVieo);
                    Next_IB.Enabled = NowVieo != EndFilePathIndex;
                    Pre_IB.Enabled = NowVieo != StartFilePathIndex;
                }
                else
                {
                    pageDirection = "+";
                    // The template's own next button calls this even when Next_IB is off, so the
                    // last page is kept here as well.
                    if (NowFrame != ParamLists.MenuInfo.Count - 1)
                    {
                        NowFrame++;
                        Pre_IB.Enabled = true;
                        this.BeginInvoke(new getSelectDele(this.getSelectVideoStyle), NowFrame);
                    }
                }
                // In menu mode, Next is disabled whenever the last page is shown, including after
                // turning onto it.
                if (!Player_Panel.Visible && NowFrame + 1 == ParamLists.MenuInfo.Count)
                {
                    Next_IB.Enabled = false;
                }
                Play_IB_Click(Play_IB, EventArgs.Empty);

            }
            catch (System.Exception ex)
            {
                // Failures are only traced; the buttons keep their state.
                Trace.WriteLine("[ERROR]Failed to preview video, message:\n" + ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// 播放音乐
        /// </summary>
        private void setPlayMusic()
        {
            // Resets the progress bar for music, which has no seek bar, then renders
            // ParamLists.musicPath, if set, as audio only into the hidden Player_Panel.
            progressBar.Enabled = false;
            ProgressBar_Scoll.Stop();
            progressBar.CurrentSecond = 0;
            progressBar.Enabled = false;

            if (!string.IsNullOrEmpty(ParamLists.musicPath))
            {
                // The file name comes from the current time down to ten-thousandths of a second,
                // so repeated calls do not reuse the same path.
                string thumbnailPath = ParamLists.ConvertPath + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";

                IntPtr pDecoderInfo = IntPtr.Zero;

                IntPtr pMusicPath = Marshal.StringToHGlobalUni(ParamLists.musicPath);

                IntPtr pThumbnailPath = Marshal.StringToHGlobalUni(thumbnailPath);

                int mediaInfoResult = NativeMethods.GetMediaInfo(pMusicPath, pThumbnailPath, out pDecoderInfo, 1);
                // Both string buffers are freed as soon as GetMediaInfo returns, whatever its
                // result.
                Marshal.FreeHGlobal(pMusicPath);
                Marshal.FreeHGlobal(pThumbnailPath);
                if (mediaInfoResult == (int)DecoderError.XDERR_NONE)
                {
                    // The decoder info is copied from the native pointer into a managed struct and
                    // becomes the item's Info.
                    DECODER_INFO m_DecoderInfo = (DECODER_INFO)Marshal.PtrToStructure(pDecoderInfo, typeof(DECODER_INFO));
                    MediaItem musicItem = new MediaItem();
                    musicItem.FileName = ParamLists.musicPath;
                    musicItem.MediaType = daltavik.Controls.ViewoMediaTypes.Normal;
                    musicItem.Info = m_DecoderInfo;
                    musicItem.MediaEndPos = m_DecoderInfo.m_Duration;
                    musicItem.RotateAngle = RotateAngles.Angle_0;
                    musicItem.CropW = 0;
                    musicItem.CropH = 0;
                    musicItem.ViewType = ViewTypes.Original;
                    musicItem.VideoDisable = 1;
                    // XOR with 1 turns the stream flag around: a default stream with audio (1)
                    // gives AudioDisable 0, and one without audio (0) gives 1.
                    musicItem.AudioDisable = m_DecoderInfo.m_AudioStreamInfo[m_DecoderInfo.m_defaultAudioStream].m_bAudioStream ^ 1;
                    musicItem.AudioStreamIndex = m_DecoderInfo.m_defaultAudioStream;
                    musicItem.EffectID = daltavik.Controls.Effects.None;
                    musicItem.Volume = 1.0f;
                    musicItem.FadeOut_length = 0;
                    musicItem.FadeIn_length = 0;
                    EffectsArgs effectArgs = musicItem.PEffectArgs_3D;
                    effectArgs.arg1 = ffPlayer.NoneValue;
                    musicItem.PEffectArgs_3D = effectArgs;
                    // Cbsize is set to the marshalled size of the struct that is passed below.
                    musicItem.Cbsize = Marshal.SizeOf(musicItem);

                    int sizeOfMediaMsg = Marshal.SizeOf(musicItem);
                    IntPtr ptrMediaMsg = Marshal.AllocHGlobal(sizeOfMediaMsg);
                    Marshal.StructureToPtr(musicItem, ptrMediaMsg, false);
                    int D3DRESULT = 0;
                    try
                    {

                        D3DRESULT = NativeMethods.VideoConverter_Render(ptrMediaMsg, Player_Panel.Handle, Player_Panel.Width, Player_Panel.Height, 1, IntPtr.Zero, Player_Panel.Width, Player_Panel.Height);
                        Marshal.DestroyStructure(ptrMediaMsg, typeof(MediaItem));
                        Marshal.FreeHGlobal(ptrMediaMsg);
                        if (D3DRESULT == 0)
                        {
                            // Registering the handle makes the render-end message arrive; with
                            // EndFilePathIndex -1, WndProc then calls this method again, which
                            // loops the music.
                            daltavik.Controls.ffPlayer.NativeMethods.Dvdmark_SetMessageHwind(this.Handle);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A render failure shows the message and closes the preview.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 播放视频
        /// </summary>
        private void setPlayVideo(string filePath)
        {
            // Plays the given file with the range limited to the current page. With videoNumber 3
            // and NowFrame 2, EndFilePathIndex is 3 * 2 + 3 - 1 = 8; clicking the file at index 7
            // makes it the start, so Next is on and Pre off.
            if (string.IsNullOrEmpty(filePath)) { return; }
            Play_IB.Enabled = true;
            Pause_IB.Enabled = true;
            progressBar.Enabled = true;
            // Switches the view from the menu page to the title panel.
            picture_BackGround.Visible = false;
            Player_Panel.Visible = true;
            NowVideoFilePath = filePath;
            UtilityHelper.DVDMenuInfo objMenu = ParamLists.MenuInfo[NowFrame];
            EndFilePathIndex = objMenu.videoNumber * NowFrame + objMenu.videoNumber - 1;
            NowVieo = StartFilePathIndex = ParamLists.ListFileInfo.IndexOf(filePath);
            FileItemInfo f = ParamLists.ListFileInfo[filePath];
            if (f == null)
            {
                MsgBox.Show("Information", "\r\n\r\n\r\nFile info not found.", 1);
                Trace.WriteLine("[Error] File info not found in setPlayVideo_1, file=" + filePath + ".");
                ParamLists.ListFileInfo.WriteAllFileToLog();
                return;
            }

            int D3DRESULT = 0;
            int m_FileDuratuion = 0;

            // The duration is taken from the file's stored info, divided to whole seconds.
            m_FileDuratuion = Convert.ToInt32(f.MediaItem.Info.m_Duration / (1000 * 1000));

            int sizeOfMediaMsg = Marshal.SizeOf(f.MediaItem);
            IntPtr ptrMediaMsg = Marshal.AllocHGlobal(sizeOfMediaMsg);
            Marshal.StructureToPtr(f.MediaItem, ptrMediaMsg, false);

            D3DRESULT = NativeMethods.VideoConverter_Render(ptrMediaMsg, Player_Panel.Handle, Player_Panel.Width, Player_Panel.Height, 1, IntPtr.Zero, Player_Panel.Width, Player_Panel.Height);
            Marshal.DestroyStructure(ptrMediaMsg, typeof(MediaItem));
            Marshal.FreeHGlobal(ptrMediaMsg);
            if (D3DRESULT == 0)
            {
                daltavik.Controls.ffPlayer.NativeMethods.Dvdmark_SetMessageHwind(this.Handle);
                progressBar.VideoSecond = m_FileDuratuion;
                progressBar.CurrentSecond = 0;
                ProgressBar_Scoll.Start();
                Play_IB.Visible = false;
                Pause_IB.Visible = true;
                Menu_IB.Enabled = true;
                ParamLists.Playerstatus = ParamLists.PlayerStatus.Runing;
                Next_IB.Enabled = NowVieo != EndFilePathIndex;
                Pre_IB.Enabled = NowVieo != StartFilePathIndex;
            }
        }
        /// <summary>
        /// 播放视频
        /// </summary>
        private void setPlayVideo()
        {
            // Prepares the title view for playing from a navigation button: clears dicFileProgress
            // and records the first file of ListFileInfo, e.g. 200,000,000 as "0&200", adding its
            // seconds to VideoSecond.
            dicFileProgress.Clear();
            progressBar.VideoSecond = 0;
            string filePath = ParamLists.ListFileInfo[0].FileName;
            picture_BackGround.Visible = false;
            Player_Panel.Visible = true;
            int m_FileDuratuion = 0;
            FileItemInfo f = ParamLists.ListFileInfo[filePath];
            if (f == null)
            {
                MsgBox.Show("Information", "\r\n\r\n\r\nFile info not found.", 1);
                Trace.WriteLine("[Error] File info not found in setPlayVideo_2, file=" + filePath + ".");
                ParamLists.ListFileInfo.WriteAllFileToLog();
                return;
            }
            m_FileDuratuion = Convert.ToInt32(f.MediaItem.Info.m_Duration / (1000 * 1000));
            progressBar.VideoSecond += m_FileDuratuion;
            dicFileProgress.Add(filePath, "0&" + m_FileDuratuion);
        }

        /// <summary>
        /// Each case returns early: on the last page only Next is disabled, on the first page only
        /// Pre; Menu_IB_Click sets both buttons explicitly afterwards.
        /// </summary>
        private void setEnbled()
        {

            if (NowFrame + 1 == ParamLists.MenuInfo.Count)
            {
                Next_IB.Enabled = false;
                return;
            }
            if (NowFrame == 0)
            {
                Pre_IB.Enabled = false;
                return;
            }
            Pre_IB.Enabled = true;
            Next_IB.Enabled = true;
            return;
        }

        /// <summary>
        /// 定时更换图片
        /// </summary>
        private int screenshotIndex = 0;//将其置0	
        /// <summary>
        /// The timer already ticks on the UI thread, so Invoke runs CreatePicTimer straight away.
        /// </summary>
        void timer_Pic_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(CreatePicTimer));
        }

        /// <summary>
        /// Every tick, each video frame whose file has a screenshot folder gets the next screenshot
        /// written into part 1 of its Name and is repainted; any error is ignored for that tick.
        /// </summary>
        private void CreatePicTimer()
        {
            try
            {
                // Runs only when ListFileInfo holds at least as many files as the page has video
                // buttons.
                if (ParamLists.ListFileInfo.Count >= ParamLists.MenuInfo[this.NowFrame].videoBTItem.Length)
                {
                    foreach (Control item in picture_BackGround.Controls)
                    {
                        // The caption label is skipped, and navigation buttons are skipped by
                        // their "Btn" name.
                        if (item is Label) { continue; }
                        PictureBox pic = item as PictureBox;
                        if (!pic.Name.Contains("Btn"))
                        {
                            string[] tag = Convert.ToString(pic.Tag).Split('|');
                            if (ParamLists.ListFileInfo.Contains(tag[1]))
                            {
                                FileItemInfo fileItem = ParamLists.ListFileInfo[tag[1]];
                                string screenshotFolder = fileItem.ScreenshotFolder;
                                if (!string.IsNullOrEmpty(screenshotFolder))
                                {
                                    var screenshots = Directory.GetFileSystemEntries(screenshotFolder);
                                    string[] nameParts = pic.Name.Split('|');
                                    // One counter screenshotIndex is shared across all frames on the page, so
                                    // each frame in a tick gets the next screenshot number. It
                                    // wraps to 0 before passing the count minus one.
                                    if (this.screenshotIndex >= screenshots.ToList().Count - 1) { this.screenshotIndex = 0; }
                                    // Only an exact path match counts, so other files in the
                                    // folder are never shown.
                                    string path = screenshots.ToList().Find(r =>
                                    {
                                        // Screenshots are expected as "1.bmp", "2.bmp" and so on
                                        // in ScreenshotFolder; the counter value n uses file n+1.
                                        if (r.Equals(Path.Combine(screenshotFolder, (screenshotIndex + 1).ToString() + ".bmp"))) { return true; }
                                        return false;
                                    });
                                    this.screenshotIndex++;
                                    // Without a matching screenshot, part 1 becomes the mask path,
                                    // and picFrame_Paint then draws the mask image itself.
                                    if (File.Exists(path)) { pic.Name = nameParts[0] + "|" + path; }
                                    else { pic.Name = nameParts[0] + "|" + nameParts[0]; }
                                    pic.Invalidate();
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Closing triggers Preview_FormClosed, which stops the player and timers.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //更新背景图
        private void UpdateImageForBackGround()
        {
            // Loads the image at the path stored in AccessibleDescription, stretched to the box,
            // or clears it if the file does not exist.
            this.picture_BackGround.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            Image old = picture_BackGround.Image;
            if (File.Exists(picture_BackGround.AccessibleDescription))
            {
                // Image.FromFile keeps the file locked while the image is in use; the previous
                // background image is disposed once replaced.
                Image img = Image.FromFile(this.picture_BackGround.AccessibleDescription.Replace('\\', '/'));
                picture_BackGround.Image = img;
            }
            else
            {
                picture_BackGround.Image = null;
            }
            if (old != null) { old.Dispose(); }
        }

        private void UpdateImagesForFrames(PictureBox pic)
        {
            // Loads the mask from part 0 of Name and the frame overlay from AccessibleDescription,
            // replacing any entries already stored for this box.
            string[] picName = pic.Name.Split('|');
            Bitmap img = (Bitmap)Image.FromFile(picName[0].Replace('\\', '/'));
            ImageUtility.MakeMaskOpaque(img);

            if (maskImages.ContainsKey(pic))
            {
                maskImages.Remove(pic);
            }
            maskImages.Add(pic, img);

            var imgFrame = (Bitmap)Image.FromFile(pic.AccessibleDescription.Replace('\\', '/'));
            if (frameImages.ContainsKey(pic))
            {
                frameImages.Remove(pic);
            }
            frameImages.Add(pic, imgFrame);
        }
        /// <summary>
        /// On right-click, sends a message describing this control and form to the window titled
        /// "SetSkinMainFrm" through SendCopyData; the control name is always sent empty.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var type = sender.GetType().Name;
                var name = string.Empty;

                #region 发送设置风格窗口
                WindowsSendMessage.TAGWINDOWSMESSAGE message = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                message.ControlName = name;
                message.ControlType = type;
                message.FormName = this.Text;
                // The form's handle is found by its title text, the same value sent as FormName.
                message.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"),
                1900, UtilityHelper.StructToBytes(message));
                #endregion
            }
        }
        #endregion
    }
}
