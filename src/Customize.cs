using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daltavik.Controls;
using PublicUntility;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Linq;
namespace daltavik.client.DVDCreater
{
    public partial class Customize : CustControls.FormBase
    {
        /// <summary>
        /// Cursor position inside the dragged control at mouse-down; the move handlers subtract it
        /// so the control keeps the same grab offset under the pointer. reset puts it back to
        /// Point.Empty.
        /// </summary>
        private Point mouseDownPoint = Point.Empty;
        /// <summary>
        /// The drag outline in preview coordinates. picture_BackGround_Paint draws it only while it
        /// is not Rectangle.Empty, and the mouse-up handlers copy its Location to the dragged
        /// control.
        /// </summary>
        private Rectangle rect = Rectangle.Empty;
        /// <summary>
        /// Set by any left-button mouse-move over a frame, button or the title, and cleared on
        /// mouse-up or by reset; the mouse-up handlers only commit a new position while it is true.
        /// </summary>
        private bool isDrag = false;
        /// <summary>
        /// Navigation buttons are placed one pixel lower than their scaled y in
        /// getSelectVideoStyle, and picBtn_MouseUp subtracts the same pixel before storing, so a
        /// button that is picked up and dropped in place keeps its stored y.
        /// </summary>
        private const int _offset_top_btn = 1;
        /// <summary>
        /// Paging direction for getSelectVideoStyle: "+" after Next and "-" after Up. It decides
        /// how NowFrameOffset is moved to find the first video shown on the page.
        /// </summary>
        private string pageDirection = "+";
        /// <summary>
        /// One label reused as the title on every page: getSelectVideoStyle clears the preview's
        /// controls and adds this same label back each time, so its font, colour and position carry
        /// over until that method reloads them from textInfo.
        /// </summary>
        private Label lmenu = new Label();
        /// <summary>
        /// Read by WM_NCHITTEST; while false, every point of the form reports as caption, so the
        /// borderless window is dragged from anywhere and offers no resize edges.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Backing field of PrePicFrame.
        /// </summary>
        private PictureBox _prePicFrame;
        /// <summary>
        /// Page index to number of video slots on that page, filled by getAllVideoStyle. Its Count
        /// is the page count that setMenuToDic, Next_IB_Click and Customize_Load use.
        /// </summary>
        private Dictionary<int, int> dicStyle = new Dictionary<int, int>();
        /// <summary>
        /// Index of the page shown in the preview; it is the key used for ParamLists.MenuInfo and
        /// ParamLists.textInfo by every edit handler.
        /// </summary>
        public int NowFrame;
        /// <summary>
        /// Index into ParamLists.ListFileInfo of the first video shown on the current page;
        /// getSelectVideoStyle moves it by whole page sizes when paging.
        /// </summary>
        public int NowFrameOffset;
        /// <summary>
        /// Frame count of the page just left. It is used to move NowFrameOffset when paging.
        /// </summary>
        public int PreCount;
        /// <summary>
        /// When true, Customize_Load rebuilds the pages even if menuFilePath still equals menuName;
        /// it is cleared after a rebuild for a changed menu path.
        /// </summary>
        public bool isNew;
        /// <summary>
        /// Compared with menuName in Customize_Load; when they differ, all page data, title data,
        /// music and background choices are reset and rebuilt.
        /// </summary>
        public string menuFilePath;
        /// <summary>
        /// Menu path the pages were last built for; Customize_Load sets it to menuFilePath at the
        /// end of a rebuild so reopening the same menu keeps the edits.
        /// </summary>
        public string menuName;
        /// <summary>
        /// Folder of the last chosen music file, used as the next dialog's starting folder; empty
        /// means the Desktop is used.
        /// </summary>
        private string SelectMusicPath = string.Empty;
        /// <summary>
        /// Folder of the last chosen background image, used the same way as SelectMusicPath for the
        /// image dialog.
        /// </summary>
        private string SelectBackPath = string.Empty;
        /// <summary>
        /// Form that is shown again when this one is hidden by OK, Cancel or imageButton2.
        /// </summary>
        public MainForm objForm;
        /// <summary>
        /// Working value of setMenuToDic; each page's layout is built in it before being added to
        /// ParamLists.MenuInfo.
        /// </summary>
        private UtilityHelper.DVDMenuInfo pageMenuInfo = new PublicUntility.UtilityHelper.DVDMenuInfo();
        /// <summary>
        /// Template layout set by the caller: it supplies the video slots, the navigation buttons
        /// and the default background from which setMenuToDic and RemoveBackFiles_IB_Click work.
        /// </summary>
        public UtilityHelper.DVDMenuInfo cusDvdMenuInfo;
        /// <summary>
        /// Layout of the page being drawn, read from ParamLists.MenuInfo by getSelectVideoStyle.
        /// </summary>
        private UtilityHelper.DVDMenuInfo objMenu = new UtilityHelper.DVDMenuInfo();
        /// <summary>
        /// While false, Customize_Load calls getAllStyle to fill the three pickers; a rebuild for a
        /// changed menu path sets it to true so the pickers are not filled again.
        /// </summary>
        public bool isCreate;
        /// <summary>
        /// Mask, frame and composed bitmaps used by PicPaint; they are fields, so they keep the
        /// last loaded images between paints.
        /// </summary>
        private Bitmap bmMask;
        private Bitmap frameThumbnail;
        private Bitmap frameImage;
        /// <summary>
        /// Preview surface of the page. Its AccessibleDescription holds the background file path,
        /// and its children are the frame and button picture boxes plus lmenu.
        /// </summary>
        private PictureBox picture_BackGround;
        /// <summary>
        /// Background image loaded for the current page; getSelectVideoStyle disposes the previous
        /// one before loading the next.
        /// </summary>
        private Image bg;
        /// <summary>
        /// Set when a frame is pressed and cleared when the pointer leaves a frame;
        /// picFrame_MouseUp commits a drag only while it is set.
        /// </summary>
        private bool IsMouseDown;
        /// <summary>
        /// Selected frame. Its IsAccessible flag is used as a selected marker that picFrame_Paint
        /// draws as a red dotted border; setting it clears that marker on the old frame and on the
        /// selected button, so one frame or one button shows as selected.
        /// </summary>
        private PictureBox PrePicFrame
        {
            get { return _prePicFrame; }
            set
            {
                // The old frame is only unmarked when a different frame is set, so setting the
                // same frame again leaves its border in place.
                if (_prePicFrame != null && _prePicFrame != value)
                {
                    _prePicFrame.IsAccessible = false;
                    _prePicFrame.Invalidate();
                }
                // The selected button loses its border but _prePicBtn keeps its reference.
                if (PrePicBtn != null)
                {
                    PrePicBtn.IsAccessible = false;
                    PrePicBtn.Invalidate();
                }
                _prePicFrame = value;
                if (_prePicFrame != null)
                {
                    _prePicFrame.IsAccessible = true;
                    _prePicFrame.Invalidate();
                }
            }
        }
        private PictureBox _prePicBtn;
        /// <summary>
        /// Selected navigation button, the mirror of PrePicFrame: setting it clears the marker on
        /// the old button and on the selected frame, then marks the new button.
        /// </summary>
        private PictureBox PrePicBtn
        {
            get { return _prePicBtn; }
            set
            {
                if (_prePicBtn != null && _prePicBtn != value)
                {
                    _prePicBtn.IsAccessible = false;
                    _prePicBtn.Invalidate();
                }
                if (PrePicFrame != null)
                {
                    PrePicFrame.IsAccessible = false;
                    PrePicFrame.Invalidate();
                }
                _prePicBtn = value;
                if (_prePicBtn != null)
                {
                    _prePicBtn.IsAccessible = true;
                    _prePicBtn.Invalidate();
                }
            }
        }
        /// <summary>
        /// Output width; preview x values are multiplied by picture_BackGround.Width / Resolution_X
        /// to draw, and by the inverse to store.
        /// </summary>
        private int Resolution_X 
        { 
            get{ return PublicUntility.ParamLists.DefaultWidth; }
        }
        /// <summary>
        /// Output height, used the same way as Resolution_X for y values.
        /// </summary>
        private int Resolution_Y 
        {
            get { return PublicUntility.ParamLists.DefaultHeight; }
        }
        /// <summary>
        /// InitializeComponent has to run first because it creates the controls that
        /// SetControlParent reparents, and picture_BackGround is created before SetControlParent
        /// because that method gives it its parent and bounds.
        /// </summary>
        public Customize()
        {
            InitializeComponent();
            picture_BackGround = new PictureBox();

            picture_BackGround.BringToFront();
            picture_BackGround.Name = "BackGround";
            // This handler draws the drag outline held in rect over the preview.
            picture_BackGround.Paint += new PaintEventHandler(picture_BackGround_Paint);
            picture_BackGround.BackColor = Color.Transparent;


            // Applies the form skin before the controls are reparented and styled below.
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            // Moves the controls onto pic_main and into their panels, and places the preview.
            SetControlParent();
            // Double buffering and user painting keep the repeated Invalidate calls during drags
            // from flickering.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
            // Gives the background panel and its sample picker the initial focus, matching the
            // Background tab that Customize_Load selects.
            Background_panel.Select();
            BackGround_Pic.Select();
        }
        /// <summary>
        /// 设置控件父容器
        /// </summary>
        private void SetControlParent()
        {
            // The tab buttons, the four overlapping option panels, the paging and OK buttons and
            // the preview are placed on pic_main so they draw over it.
            Profile_Lab.Parent = pic_main;
            Background_IB.Parent = pic_main;
            Background_panel.Parent = pic_main;
            Frame_IB.Parent = pic_main;
            Frame_Panel.Parent = pic_main;
            MenuTitle_IB.Parent = pic_main;
            MenuTitle_Panel.Parent = pic_main;
            ButtonStyle_IB.Parent = pic_main;
            ButtonStyle_Panel.Parent = pic_main;
            Next_IB.Parent = pic_main;
            UP_IB.Parent = pic_main;
            OK_IB.Parent = pic_main;
            Cancel_IB.Parent = pic_main;
            imageButton2.Parent = pic_main;
            picture_BackGround.Parent = pic_main;
            // The 360 x 288 menu area that the drag comments are written for, left of the panels.
            picture_BackGround.Bounds = new Rectangle(133, 71, 360, 288);

            // The title editor's labels, font button, colour swatch and checkbox stay inside the
            // Menu Title panel.
            label1.Parent = MenuTitle_Panel;
            label2.Parent = MenuTitle_Panel;
            T_IB.Parent = MenuTitle_Panel;
            lblColor.Parent = MenuTitle_Panel;
            MenuTitle_CheckBox.Parent = MenuTitle_Panel;

            // Music and background controls stay inside the Background panel; the local file box
            // and its remove button stay inside Panel_LocalFiles.
            AddMusic_Lable.Parent = Background_panel;
            MusicFile_Txt.Parent = Background_panel;
            SelectMusic_IB.Parent = Background_panel;
            RemoveMusic_IB.Parent = Background_panel;
            ChangeBg_Label.Parent = Background_panel;
            radio_LocalFiles.Parent = Background_panel;
            radio_Samples.Parent = Background_panel;
            Panel_LocalFiles.Parent = Background_panel;
            BackGround_Pic.Parent = Background_panel;
            BackFiels_Text.Parent = Panel_LocalFiles;
            RemoveBackFiles_IB.Parent = Panel_LocalFiles;

            // Each picker fills its own panel.
            ButtonStyle_Pic.Parent = ButtonStyle_Panel;
            Frame_Pic.Parent = Frame_Panel;
            pic_main.ImeMode = ImeMode.NoControl;
        }

        /// <summary>
        /// Each edit of the title text is mirrored to the preview label and to the ParamLists title
        /// globals, then stored for the page or pages by SetText. Assigning txt_Menu.Text in
        /// getSelectVideoStyle also comes through here when the text changes.
        /// </summary>
        private void txt_Menu_TextChanged(object sender, EventArgs e)
        {
            lmenu.Text = txt_Menu.Text;
            ParamLists.MenuStr = txt_Menu.Text;
            ParamLists.MenuFont = txt_Menu.Font;
            ParamLists.MenuColor = txt_Menu.ForeColor;
            SetText();

        }
        /// <summary>
        /// Stores the title's text, colour, font and position in ParamLists.textInfo. The position
        /// is converted from preview pixels to output pixels by multiplying before dividing, so
        /// integer division loses less: with the preview 360 wide and an output width of 720,
        /// lmenu.Left 50 gives 50 * 720 / 360 = 100.
        /// </summary>
        private void SetText()
        {

            // With "Apply to all menu" checked, pages 0 to MenuInfo.Count - 1 all get the same
            // text, colour, font and position; an existing entry is edited and put back, a missing
            // one is created.
            if (MenuTitle_CheckBox.Checked)
            {
                UtilityHelper.TextInfo objTextInfo;
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    if (ParamLists.textInfo.ContainsKey(i))
                    {
                        objTextInfo = ParamLists.textInfo[i];
                        // The entry is removed here and added again below with the edited values,
                        // so the dictionary ends up holding the updated object under the same key.
                        ParamLists.textInfo.Remove(i);
                    }
                    else
                    {
                        objTextInfo = new UtilityHelper.TextInfo();
                    }
                    objTextInfo.Text = txt_Menu.Text;
                    objTextInfo.TextColor = txt_Menu.ForeColor;
                    objTextInfo.TextFont = txt_Menu.Font;
                    objTextInfo.TextPoint.X = lmenu.Left * Resolution_X / picture_BackGround.Width;
                    objTextInfo.TextPoint.Y = lmenu.Top * Resolution_Y / picture_BackGround.Height;
                    ParamLists.textInfo.Add(i, objTextInfo);
                }
            }
            else
            {
                UtilityHelper.TextInfo objTextInfo;

                // Single-page case: only the entry for NowFrame is written.
                if (ParamLists.textInfo.ContainsKey(NowFrame))
                {
                    objTextInfo = ParamLists.textInfo[NowFrame];
                    var position = lmenu.Location;
                    // A title dragged to a negative coordinate is moved to 10 pixels from that
                    // edge before its position is stored; this happens only when the page already
                    // has an entry.
                    if (position.X < 0)
                    {
                        lmenu.Left = 10;
                    }
                    if (lmenu.Location.Y < 0)
                    {
                        lmenu.Top = 10;
                    }
                    ParamLists.textInfo.Remove(NowFrame);
                }
                else
                {
                    objTextInfo = new UtilityHelper.TextInfo();
                }

                objTextInfo.TextPoint.X = lmenu.Left * Resolution_X / picture_BackGround.Width;
                objTextInfo.TextPoint.Y = lmenu.Top * Resolution_Y / picture_BackGround.Height;
                objTextInfo.Text = txt_Menu.Text;
                objTextInfo.TextColor = txt_Menu.ForeColor;
                objTextInfo.TextFont = txt_Menu.Font;

                ParamLists.textInfo.Add(NowFrame, objTextInfo);


            }
        }

        /// <summary>
        /// The swatch, text box and preview label take the dialog colour together and SetText
        /// stores it. The dialog result is not checked, so on cancel colorDialog1.Color keeps the
        /// value getSelectVideoStyle last gave it.
        /// </summary>
        private void lblColor_MouseClick(object sender, MouseEventArgs e)
        {
            colorDialog1.AllowFullOpen = true;
            colorDialog1.ShowDialog(lblColor);
            lblColor.BackColor = colorDialog1.Color;
            txt_Menu.ForeColor = colorDialog1.Color;
            lmenu.ForeColor = colorDialog1.Color;
            SetText();
        }

        /// <summary>
        /// The chosen font goes to the text box and the preview label, then SetText stores it; as
        /// with the colour, the dialog result is not checked.
        /// </summary>
        private void T_Lable_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowDialog();
            txt_Menu.Font = fontDialog1.Font;
            lmenu.Font = fontDialog1.Font;
            SetText();
        }
        /// <summary>
        /// 选择音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectMusic_IB_Click(object sender, EventArgs e)
        {
            // Starts in the last music folder, or on the Desktop when none was chosen yet.
            OpenFileDialog objOpenFileDialog = new OpenFileDialog();
            string defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (string.IsNullOrEmpty(SelectMusicPath))
            {
                objOpenFileDialog.InitialDirectory = defaultpath;
            }
            else
            {
                objOpenFileDialog.InitialDirectory = SelectMusicPath;
            }
            objOpenFileDialog.ValidateNames = true;
            objOpenFileDialog.AddExtension = true;
            // CheckFileExists makes the dialog refuse names of files that do not exist.
            objOpenFileDialog.CheckFileExists = true;
            // The first filter entry lists every accepted audio extension; the others narrow it to
            // one format family.
            objOpenFileDialog.Filter = "All Audio Files(*.mp3;*.wav;*.aac;*.ac3;*.amr;*.mp2;*.flac;*.aiff;*.mka;*.ra;*.ape;*.wma)|*.mp3;*.wav;*.aac;*.ac3;*.amr;*.mp2;*.flac;*.aiff;*.mka;*.ra;*.ape;*.wma|Dobly AC3 Audio File(*.ac3)|*.ac3|MPEG Audio Files(*.mp3;*.mp2)|*.mp3;*.mp2|Advanced Audio Coding File(*.aac)|*.aac|Matroska Audio File(*.mka)|*.mka|Audio Interleave File Format(*.aiff)|*.aiff|Real Audio File(*.ra)|*.ra|Lossless Audio Files(*.wav;*.ape;*.flac;*.amr)|*.wav;*.ape;*.flac;*.amr|WMA Audio Files(*.wma)|*.wma";
            objOpenFileDialog.FilterIndex = 0;
            if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps only the folder part, by cutting at the last separator, to use as the next
                // InitialDirectory.
                SelectMusicPath = objOpenFileDialog.FileNames[0].Remove(objOpenFileDialog.FileNames[0].LastIndexOf(Path.DirectorySeparatorChar));
                // The full file path is shown and stored in ParamLists.musicPath for the rest of
                // the program; RemoveMusic_IB becomes usable.
                MusicFile_Txt.Text = objOpenFileDialog.FileName;
                ParamLists.musicPath = objOpenFileDialog.FileName;
                RemoveMusic_IB.Enabled = true;
            }

        }
        /// <summary>
        /// 移除音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveMusic_IB_Click(object sender, EventArgs e)
        {
            // Nothing happens when no music is set; otherwise the shown path, the global path and
            // the remembered folder are all cleared and the button disables itself.
            if (MusicFile_Txt.Text != "")
            {
                MusicFile_Txt.Text = "";
                ParamLists.musicPath = "";
                SelectMusicPath = "";
                RemoveMusic_IB.Enabled = false;
            }
            
        }
        /// <summary>
        /// 选择背景图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectBackFiels_IB_Click(object sender, EventArgs e)
        {
            // Starts in the last background folder, or on the Desktop; only png, jpg, bmp and gif
            // files are offered.
            OpenFileDialog objOpenFileDialog = new OpenFileDialog();
            string defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (string.IsNullOrEmpty(SelectBackPath))
            {
                objOpenFileDialog.InitialDirectory = defaultpath;
            }
            else
            {
                objOpenFileDialog.InitialDirectory = SelectBackPath;
            }
            objOpenFileDialog.ValidateNames = true;
            objOpenFileDialog.AddExtension = true;
            objOpenFileDialog.CheckFileExists = true;
            objOpenFileDialog.Filter = "Image Files(*.png;*.jpg;*.bmp;*.gif)|*.png;*.jpg;*.bmp;*.gif";
            objOpenFileDialog.FilterIndex = 0;
            if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps the folder by cutting at the last separator: "C:\pics\a.png" becomes
                // "C:\pics".
                SelectBackPath = objOpenFileDialog.FileNames[0].Remove(objOpenFileDialog.FileNames[0].LastIndexOf(Path.DirectorySeparatorChar));
                BackFiels_Text.Text = objOpenFileDialog.FileName;
                // The chosen path becomes the preview's AccessibleDescription, which
                // UpdateImageForControl reads to load and show it.
                ParamLists.CustomizeBgPath = objOpenFileDialog.FileName;
                picture_BackGround.AccessibleDescription = ParamLists.CustomizeBgPath;
                UpdateImageForControl(picture_BackGround);

                // Stores the absolute path as the page background, or as every page's background
                // when Apply to all is checked.
                SetFrameBackGround(objOpenFileDialog.FileName);
                RemoveBackFiles_IB.Enabled = true;
                // Clears the pressed look of the selected sample; this uses NextSelectSubItem,
                // which Customize_Load and getSelectVideoStyle set when a sample matches the page
                // background.
                BackGround_Pic.NextSelectSubItem.IsMouseDown = false;
                ParamLists.isLocalFilePath = true;
            }
        }
        /// <summary>
        /// 设置当前帧背景
        /// </summary>
        private void SetFrameBackGround(string filePath)
        {
            // Writes filePath as the background of pages 0 to MenuInfo.Count - 1 or only of
            // NowFrame. Missing keys get a new DVDMenuInfo holding just the background; existing
            // entries are edited, removed and added back under the same key.
            if (ApplyToAll_CheckBox.Checked)
            {
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    if (ParamLists.MenuInfo.ContainsKey(i))
                    {
                        UtilityHelper.DVDMenuInfo objDvdMenuInfo = ParamLists.MenuInfo[i];
                        objDvdMenuInfo.bgImage = filePath;
                        ParamLists.MenuInfo.Remove(i);
                        ParamLists.MenuInfo.Add(i, objDvdMenuInfo);
                    }
                    else
                    {
                        UtilityHelper.DVDMenuInfo objDvdMenuInfo = new UtilityHelper.DVDMenuInfo();
                        objDvdMenuInfo.bgImage = filePath;
                        ParamLists.MenuInfo.Add(i, objDvdMenuInfo);
                    }
                }
            }
            else
            {
                if (ParamLists.MenuInfo.ContainsKey(NowFrame))
                {
                    UtilityHelper.DVDMenuInfo objDvdMenuInfo = ParamLists.MenuInfo[NowFrame];
                    objDvdMenuInfo.bgImage = filePath;
                    ParamLists.MenuInfo.Remove(NowFrame);
                    ParamLists.MenuInfo.Add(NowFrame, objDvdMenuInfo);
                }
                else
                {
                    UtilityHelper.DVDMenuInfo objDvdMenuInfo = new UtilityHelper.DVDMenuInfo();
                    objDvdMenuInfo.bgImage = filePath;
                    // Remove on a key that is not present does nothing, so this branch is the same
                    // as a plain Add.
                    ParamLists.MenuInfo.Remove(NowFrame);
                    ParamLists.MenuInfo.Add(NowFrame, objDvdMenuInfo);
                }
            }
        }
        /// <summary>
        /// 移除背景图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveBackFiles_IB_Click(object sender, EventArgs e)
        {
            // Does nothing when no local background is set; otherwise the local path is forgotten
            // and the page goes back to the template background.
            if (BackFiels_Text.Text != "")
            {
                SelectBackPath = "";
                BackFiels_Text.Text = "";
                ParamLists.CustomizeBgPath = "";
                // The page goes back to the template's own background, as a sample click sets it.
                picItemBackGroup_ItemClick("BackGround", ParamLists.templetePath + "\\" + cusDvdMenuInfo.bgImage.Replace('/', '\\'), "");
                            
            }
        }

        /// <summary>
        /// Syncs the music and background choices from ParamLists, rebuilds the pages when the menu
        /// path changed or isNew is set, marks the template background in the picker and opens the
        /// Background tab.
        /// </summary>
        public void Customize_Load(object sender, EventArgs e)
        {
            // A music path kept from an earlier visit is shown again and can be removed.
            if ( !string.IsNullOrEmpty(PublicUntility.ParamLists.musicPath) )
            {
                MusicFile_Txt.Text = PublicUntility.ParamLists.musicPath;
                RemoveMusic_IB.Enabled = true;
            }
            else
            {
                MusicFile_Txt.Text = "";
                RemoveMusic_IB.Enabled = false;
            }
                // Setting these raises the radio CheckedChanged handlers, which switch between the
                // sample picker and the local file box.
                radio_LocalFiles.Checked = PublicUntility.ParamLists.isLocalFilePath;
                radio_Samples.Checked = !PublicUntility.ParamLists.isLocalFilePath;

            // For a new menu path or a forced rebuild the paging state starts again at page 0,
            // offset 0.
            if (!menuFilePath.Equals(menuName) || isNew)
            {
                if (!isCreate)
                {
                    // Invoke on the form's own thread runs getAllStyle right away, so the pickers
                    // are filled before the page is drawn.
                    this.Invoke(new getAllDele(getAllStyle));
                }
                NowFrame = 0;
                NowFrameOffset = 0;
                PreCount = 0;

                this.pageDirection = "+";
                

                if (menuName != menuFilePath)
                {                    
                    // getAllVideoStyle must run before setMenuToDic: it fills dicStyle, and
                    // setMenuToDic returns without building anything while dicStyle is empty,
                    // leaving this empty dictionary in place.
                    ParamLists.MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
                    getAllVideoStyle();
                    setMenuToDic();


                    // Titles from an earlier menu are dropped so every page starts without a title
                    // entry.
                    ParamLists.textInfo = new Dictionary<int, UtilityHelper.TextInfo>();
                    
                }

                // BeginInvoke queues the drawing of page 0 to run after Customize_Load returns, so
                // the resets below and the tab selection are done before getSelectVideoStyle reads
                // ParamLists.MenuInfo[0].
                this.BeginInvoke(new getSelectDele(getSelectVideoStyle), new object[] { 0 });
                // Music and custom background belong to the previous menu path and are cleared
                // together with both "Apply to all" boxes.
                if (menuName != menuFilePath)
                {
                    ParamLists.musicPath = "";
                    ParamLists.CustomizeBgPath = "";

                    MusicFile_Txt.Text = "";
                    BackFiels_Text.Text = "";

                    MenuTitle_CheckBox.Checked = false;
                    ApplyToAll_CheckBox.Checked = false;

                    isNew = false;
                    isCreate = true;
                }
                // Up is off on page 0, and Next is off when dicStyle holds a single page.
                UP_IB.Enabled = false;
                Next_IB.Enabled = !(dicStyle.Count == 1);
                menuName = menuFilePath;
            }
            // The local file box is emptied when no custom background is recorded.
            if (string.IsNullOrEmpty(PublicUntility.ParamLists.CustomizeBgPath))
            {
                BackFiels_Text.Text = "";
            }
            // The template background path is built the same way getAllStyle builds picker item
            // paths (template folder, a backslash, '/' turned into '\'), so the matching item can
            // be found by string equality and shown as pressed.
            string bgImage = cusDvdMenuInfo.bgImage.Replace('/', '\\');
            foreach (PicGroupItem item in BackGround_Pic.Controls)
            {
                if (item.ImagePath == PublicUntility.ParamLists.templetePath + "\\" + bgImage)
                {
                    BackGround_Pic.NextSelectSubItem = item;
                    BackGround_Pic.NextSelectSubItem.IsMouseDown = true;
                    break;
                }
            }
            // Cancel stays hidden; imageButton2 leads to the same handler.
            Cancel_IB.Visible = false;
            SetSelectPanel(Background_panel, Background_IB);
            
        }
        #region 自绘returm
        /// <summary>
        /// On a right click, packs the control type, the form title and the handle of the window
        /// found by that title into a structure, turns it into bytes and sends it with code 1900 to
        /// the window titled "SetSkinMainFrm". ControlName is always sent empty.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string ControlType = sender.GetType().Name;
                string ControlName = string.Empty;

                WindowsSendMessage.TAGWINDOWSMESSAGE structValue = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                structValue.ControlName = ControlName;
                structValue.ControlType = ControlType;
                structValue.FormName = this.Text;
                structValue.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(structValue));
            }
        }
        #endregion

        /// <summary>
        /// Handles window messages for the borderless form; any exception here is shown in a
        /// message box instead of being passed on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    // A double click on the non-client area is consumed without reaching the base
                    // handler, so the default double-click action on the caption does not run.
                    case Win32.WM_NCLBUTTONDBLCLK:
                        m.Result = IntPtr.Zero;
                        break;
                    // Neither activation state reaches base.WndProc; on deactivation (wParam 0)
                    // the result is set to 1.
                    case Win32.WM_NCACTIVATE:
                        if (m.WParam == IntPtr.Zero)
                        {
                            m.Result = (IntPtr)1;
                        }
                        break;
                    // Hit testing decides which parts of the form act as caption or resize edges.
                    case Win32.WM_NCHITTEST:
                        this.WM_NCHITTEST(ref m);
                        break;
                    // On WM_SIZE, wParam 1 (minimized) makes the form invisible with Opacity 0,
                    // and wParam 0 (restored) starts Scoll_timer, whose first tick after 10 ms
                    // sets Opacity back to 1.
                    case 0x05: // WM_SIZE
                        switch (m.WParam.ToInt32())
                        {
                            case 0:
                                Scoll_timer.Start();
                                break;
                            case 1:
                                this.Opacity = 0;
                                break;
                        }
                        break;
                    // These three message codes are consumed without base handling, so no standard
                    // non-client frame is computed or painted around the form.
                    case 0x83: // WM_NCCALCSIZE
                    case Win32.WM_NCPAINT:
                    case 0x608:
                        break;
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Runs once per restore: it makes the form visible again and stops the timer.
        /// </summary>
        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.Scoll_timer.Stop();
        }

        /// <summary>
        /// The small button at the top right of the form closes by way of the Cancel handler,
        /// hiding this form and showing objForm.
        /// </summary>
        private void imageButton2_Click(object sender, EventArgs e)
        {
            this.Cancel_IB_Click(null, null);
        }

        /// <summary>
        /// Converts the packed screen position in lParam to client coordinates and answers which
        /// part of the window is under it. With _IsResize set, an 8-pixel band along each edge
        /// becomes a resize edge or corner: on the 913 x 551 form, (3, 200) is HTLEFT and (910,
        /// 548) is HTBOTTOMRIGHT; everything else is caption.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            // Get mouse pos
            int lParam = m.LParam.ToInt32();
            Point point = new Point(Win32.LOWORD(lParam), Win32.HIWORD(lParam));
            point = this.PointToClient(point);
            // Changes the result
            if (_IsResize)
            {
                if (point.X <= 8)
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    }
                    else if (point.Y > this.Height - 8)
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTLEFT;
                    }
                }
                else if (point.X >= this.Width - 8)
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    }
                    else if (point.Y >= this.Height - 8)
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTRIGHT;
                    }
                }
                else
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOP;
                    }
                    else if (point.Y >= this.Height - 8)
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOM;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTCAPTION;
                    }
                }
                return;
            }
            // Without resizing the whole form is caption, which lets the user move the window by
            // dragging any part that is not a child control.
            m.Result = (IntPtr)Win32.HTCAPTION;
        }

        // Left panel 
        private void Background_IB_Click(object sender, EventArgs e)
        {
            // Each tab button shows its panel through SetSelectPanel; the picker is then focused.
            SetSelectPanel(Background_panel, Background_IB);
            BackGround_Pic.Select();
        }
        private void MenuTitle_IB_Click(object sender, EventArgs e)
        {
            SetSelectPanel(MenuTitle_Panel, MenuTitle_IB);
            
        }
        private void ButtonStyle_IB_Click(object sender, EventArgs e)
        {
            SetSelectPanel(ButtonStyle_Panel, ButtonStyle_IB);
            ButtonStyle_Pic.Select();
        }
        private void Frame_IB_Click(object sender, EventArgs e)
        {
            SetSelectPanel(Frame_Panel, Frame_IB);
            Frame_Pic.Select();
        }
        /// <summary>
        /// The four option panels share one spot on the form, so all are hidden and unselected
        /// first and then only the chosen panel is shown, brought to the front and its tab marked
        /// selected. Layout is suspended during the switch.
        /// </summary>
        private void SetSelectPanel(Panel pan, ImageButton btn)
        {
            this.SuspendLayout();
            Background_panel.Visible = false;
            MenuTitle_Panel.Visible = false;
            ButtonStyle_Panel.Visible = false;
            Frame_Panel.Visible = false;

            Background_IB.Selected = false;
            MenuTitle_IB.Selected = false;
            ButtonStyle_IB.Selected = false;
            Frame_IB.Selected = false;

            pan.Visible = true;
            pan.BringToFront();
            btn.Selected = true;
            this.ResumeLayout();
         
        }
        /// <summary>
        /// Used with Invoke in Customize_Load to call getAllStyle.
        /// </summary>
        private delegate void getAllDele();

        /// <summary>
        /// 获取所有模板样式
        /// </summary>
        public void getAllStyle()
        {
            // Builds the three pickers from every template in ParamLists.listMenuinfo: one
            // background per template, the frame of its first video slot and each of its
            // navigation buttons. The lists are given to the pickers only after the loop, so an
            // exception on any template leaves all three unfilled and is shown in a message box.
            try
            {
                #region 获取模板资源
                List<PicGroupItem> picListBackGround = new List<PicGroupItem>();
                List<PicGroupItem> picListButtonStyle = new List<PicGroupItem>();
                List<PicGroupItem> picListFrame = new List<PicGroupItem>();
                foreach (UtilityHelper.DVDMenuInfo objInfo in ParamLists.listMenuinfo)
                {
                    // The path uses the template folder and '\' separators as the item's paths;
                    // the copy passed to Image.FromFile has every '\' turned into '/'. Background
                    // thumbnails are 114 x 91.
                    PicGroupItem pictureBackGround = new PicGroupItem(System.Drawing.Image.FromFile((ParamLists.templetePath + "\\" + objInfo.bgImage.Trim().Replace("/", "\\")).Replace('\\', '/')), 114, 91, "BackGround", ParamLists.templetePath + "\\" + objInfo.bgImage.Trim().Replace("/", "\\"),
                        ParamLists.templetePath + "\\" + objInfo.bgImage.Trim().Replace("/", "\\"));
                    pictureBackGround.ItemClick += new PicGroupItem._ItemClick(picItemBackGroup_ItemClick);
                    picListBackGround.Add(pictureBackGround);

                    UtilityHelper.ButtonInfo[] videoItem = objInfo.videoBTItem;
                    if (videoItem != null)
                    {
                        // Only slot 0 is read, so each template gives at most one frame style, and
                        // a non-null slot array needs at least one element.
                        for (int i = 0; i < 1; i++)
                        {
                            if (!string.IsNullOrEmpty(videoItem[i].imageName))
                            {
                                // The slot's seleteImage path is passed as the item's mask;
                                // picItemFrame_ItemClick later stores it in the frame box's Name,
                                // where PicPaint loads it as the mask. Frame thumbnails are 110 x
                                // 86.
                                PicGroupItem pictureFrame = new PicGroupItem(System.Drawing.Image.FromFile((ParamLists.templetePath + "\\" + videoItem[i].imageName.Trim().Replace("/", "\\")).Replace('\\', '/')), 110, 86, "Frame", ParamLists.templetePath + "\\" + videoItem[i].imageName.Trim().Replace("/", "\\"),
                                   ParamLists.templetePath + "\\" + videoItem[i].seleteImage.Trim().Replace("/", "\\"));
                                pictureFrame.ItemClick += new PicGroupItem._ItemClick(picItemFrame_ItemClick);
                                picListFrame.Add(pictureFrame);
                            }
                        }
                    }

                    UtilityHelper.ButtonInfo[] navItem = objInfo.navBTItem;
                    if (navItem != null)
                    {
                        for (int j = 0; j < navItem.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(navItem[j].imageName))
                            {
                                // Navigation buttons become 70 x 70 items;
                                // picItemButtonStyle_ItemClick later tells their kind apart by
                                // "preBtn", "nextBtn" or "playBtn" in this path.
                                PicGroupItem pictureButtonStyle = new PicGroupItem(System.Drawing.Image.FromFile((PublicUntility.ParamLists.templetePath + "\\" + navItem[j].imageName.Trim().Replace("/", "\\")).Replace('\\', '/')), 70, 70, "Button", ParamLists.templetePath + "\\" + navItem[j].imageName.Trim().Replace("/", "\\"),
                            ParamLists.templetePath + "\\" + navItem[j].seleteImage.Trim().Replace("/", "\\"));
                                pictureButtonStyle.ItemClick += new PicGroupItem._ItemClick(picItemButtonStyle_ItemClick);
                                picListButtonStyle.Add(pictureButtonStyle);
                            }
                        }
                    }
                }
                #endregion

                //Background
                BackGround_Pic.SubItemCount = 2;
                // Each picker is given its count setting and its item list before AddSubItem is
                // called.
                BackGround_Pic.ListSubItem = picListBackGround;
                BackGround_Pic.AddSubItem();
                //ButtonStyle
                ButtonStyle_Pic.SubItemCount = 3;
                ButtonStyle_Pic.ListSubItem = picListButtonStyle;
                ButtonStyle_Pic.AddSubItem();

                Frame_Pic.SubItemCount = 2;
                Frame_Pic.ListSubItem = picListFrame;
                Frame_Pic.AddSubItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// A sample click shows the picked background in the preview, empties the local file box
        /// and stores the absolute path for the page or pages. RemoveBackFiles_IB_Click also calls
        /// this with the template's own background.
        /// </summary>
        private void picItemBackGroup_ItemClick(string itemType, string imagePath, string imageMask)
        {            
            picture_BackGround.AccessibleDescription = imagePath;            
            UpdateImageForControl(picture_BackGround);            
            BackFiels_Text.Text = "";
            SetPicItemBackGround(imagePath);
        }
        /// <summary>
        /// 设置当前帧背景
        /// </summary>
        private void SetPicItemBackGround(string filePath)
        {
            // The stored path is absolute, so getSelectVideoStyle later takes its rooted-path
            // branch for it. Unlike SetFrameBackGround, the all-pages branch reads MenuInfo[i]
            // directly and needs every key from 0 to Count - 1 to exist.
            if (ApplyToAll_CheckBox.Checked)
            {
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    UtilityHelper.DVDMenuInfo objDvdMenuInfo = ParamLists.MenuInfo[i];
                    objDvdMenuInfo.bgImage = filePath;
                    ParamLists.MenuInfo.Remove(i);
                    ParamLists.MenuInfo.Add(i, objDvdMenuInfo);
                }
            }
            else
            {
                if (ParamLists.MenuInfo.ContainsKey(NowFrame))
                {
                    UtilityHelper.DVDMenuInfo objDvdMenuInfo = ParamLists.MenuInfo[NowFrame];
                    objDvdMenuInfo.bgImage = filePath;
                    ParamLists.MenuInfo.Remove(NowFrame);
                    ParamLists.MenuInfo.Add(NowFrame, objDvdMenuInfo);
                }
                else
                {
                    UtilityHelper.DVDMenuInfo objDvdMenuInfo = new UtilityHelper.DVDMenuInfo();
                    objDvdMenuInfo.bgImage = filePath;
                    ParamLists.MenuInfo.Remove(NowFrame);
                    ParamLists.MenuInfo.Add(NowFrame, objDvdMenuInfo);
                }
            }
        }
        /// <summary>
        /// Applies a picked button style to the current page: every preview button of the same kind
        /// ("preBtn", "nextBtn" or "playBtn" in its path) gets the new image path, and so does
        /// every nav entry of that kind in the page layout. MenuInfo must hold an entry for
        /// NowFrame.
        /// </summary>
        private void picItemButtonStyle_ItemClick(string itemType, string imagePath, string imageMask)
        {
            UtilityHelper.DVDMenuInfo MenuInfo = ParamLists.MenuInfo[NowFrame];
            foreach (Control ctr in picture_BackGround.Controls)
            {
                // Children are picture boxes except lmenu, so skipping labels makes the cast safe
                // for the shown children.
                if (!(ctr is Label))
                {
                    PictureBox pic = (PictureBox)ctr;
                    if (imagePath.Contains("preBtn") && pic.AccessibleDescription.Contains("preBtn"))
                    {
                        pic.AccessibleDescription = imagePath;
                        for (int i = 0; i < MenuInfo.navBTItem.Length; i++)
                        {
                            if (MenuInfo.navBTItem[i].imageName.Contains("preBtn"))
                            {
                                MenuInfo.navBTItem[i].imageName = imagePath;
                            }
                        }
                    }
                    else if (imagePath.Contains("nextBtn") && pic.AccessibleDescription.Contains("nextBtn"))
                    {
                        pic.AccessibleDescription = imagePath;

                        for (int i = 0; i < MenuInfo.navBTItem.Length; i++)
                        {
                            if (MenuInfo.navBTItem[i].imageName.Contains("nextBtn"))
                            {
                                MenuInfo.navBTItem[i].imageName = imagePath;
                            }
                        }
                    }
                    else if (imagePath.Contains("playBtn") && pic.AccessibleDescription.Contains("playBtn"))
                    {
                        pic.AccessibleDescription = imagePath;
                        for (int i = 0; i < MenuInfo.navBTItem.Length; i++)
                        {
                            if (MenuInfo.navBTItem[i].imageName.Contains("playBtn"))
                            {
                                MenuInfo.navBTItem[i].imageName = imagePath;
                            }
                        }
                    }
                    else
                    {
                        // Buttons of another kind keep their image and are not reloaded.
                        continue;
                    }
                                       
                    // Reloads the image from the new path and redraws it at the button's size.
                    UpdateImageForControl(pic);
                }
            }
            // The edited layout replaces the page entry under the same key.
            ParamLists.MenuInfo.Remove(NowFrame);
            ParamLists.MenuInfo.Add(NowFrame, MenuInfo);
        }
        /// <summary>
        /// Applies a picked frame style. Nothing happens unless MenuInfo exists and has the current
        /// page; any exception in between, such as a Tag without an index, is caught and ignored,
        /// and then the page entry is not written back.
        /// </summary>
        private void picItemFrame_ItemClick(string itemType, string imagePath, string imageMask)
        {
            if (ParamLists.MenuInfo != null)
            {
                if (ParamLists.MenuInfo.ContainsKey(NowFrame))
                {
                    try
                    {
                        UtilityHelper.DVDMenuInfo menuInfo = ParamLists.MenuInfo[NowFrame];

                        foreach (Control ctr in picture_BackGround.Controls)
                        {
                            if (!(ctr is Label))
                            {
                                PictureBox pic = (PictureBox)ctr;
                                // With no frame selected, only a box named "Frame0" takes the
                                // style, into slot 0.
                                if (PrePicFrame == null)
                                {
                                    if (pic.Name.Equals("Frame0"))
                                    {
                                        pic.AccessibleDescription = imagePath;
                                        pic.Name = imageMask;
                                        pic.AccessibleName = "False";       //是否更新图片

                                        menuInfo.videoBTItem[0].imageName = imagePath;

                                        UpdateImageForControl(pic, true);
                                    }
                                }
                                else
                                {
                                    // With a frame selected, it gets the frame path and the mask
                                    // path, and the slot index after the '|' in its Tag picks the
                                    // layout slot to update. These writes repeat once per child
                                    // box with the same values.
                                    PrePicFrame.AccessibleDescription = imagePath;
                                    PrePicFrame.Name = imageMask;
                                    // Sets AccessibleName "False" on the loop's box, so every
                                    // frame box in the preview is composed again by PicPaint on
                                    // its next paint.
                                    pic.AccessibleName = "False";       //是否更新图片

                                    string[] tag = Convert.ToString(PrePicFrame.Tag).Split('|');
                                    int frmIndex = Convert.ToInt32(tag[1]);

                                    menuInfo.videoBTItem[frmIndex].imageName = imagePath;
                                    menuInfo.videoBTItem[frmIndex].seleteImage = imageMask;

                                    // UpdateImageForControl with isFrame true returns at once; the
                                    // redraw comes from the invalidation and PicPaint.
                                    picture_BackGround.Invalidate();
                                    UpdateImageForControl(PrePicFrame, true);
                                }
                            }
                        }

                        ParamLists.MenuInfo.Remove(NowFrame);
                        ParamLists.MenuInfo.Add(NowFrame, menuInfo);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Counts the template's non-empty video slots (the videos per page) and splits
        /// ParamLists.VideoCount into pages in dicStyle. With a null slot array it returns before
        /// dicStyle is replaced, so the previous contents stay.
        /// </summary>
        public void getAllVideoStyle()
        {
            try
            {
                int count = 0;
                if (cusDvdMenuInfo.videoBTItem == null)
                {
                    return;
                }
                #region 获取VIDEO的样式大小

                UtilityHelper.ButtonInfo[] videoItem = cusDvdMenuInfo.videoBTItem;

                for (int i = 0; i < videoItem.Length; i++)
                {
                    if (!string.IsNullOrEmpty(videoItem[i].imageName))
                    {
                        count++;
                    }
                }
                #endregion


                dicStyle = new Dictionary<int, int>();
                int pageCount = 0, lastPageCount = 0;
                // Fewer videos than slots: a single page that holds all of them, e.g. 2 videos
                // with 3 slots gives {0: 2}; 0 videos gives {0: 0}.
                if (ParamLists.VideoCount < count)
                {
                    pageCount = 1;
                    lastPageCount = ParamLists.VideoCount;
                }
                else if (count == 1)
                {
                    pageCount = ParamLists.VideoCount;
                    lastPageCount = count;
                }
                else if (ParamLists.VideoCount % count == 0)
                {
                    pageCount = ParamLists.VideoCount / count;
                    lastPageCount = count;
                }
                else if (ParamLists.VideoCount == count)
                {
                    pageCount = 1;
                    lastPageCount = count;
                }
                else
                {
                    // There is a remainder, so one extra page is added. lastPageCount is what is left for
                    // the last page: 7 - (3 - 1) * 3 = 1.
                    pageCount = ParamLists.VideoCount / count + 1;
                    lastPageCount = ParamLists.VideoCount - (pageCount - 1) * count;
                }
                // Only the last page (i == pageCount - 1) receives the lastPageCount value; every other page
                // receives the full count.
                for (int i = 0; i < pageCount; i++)
                {
                    if (i == (pageCount - 1))
                    {
                        dicStyle.Add(i, lastPageCount);
                    }
                    else
                    {
                        dicStyle.Add(i, count);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Number of slots on the page being drawn, equal to that page's videoBTItem length.
        /// </summary>
        private int frameCount;

        /// <summary>
        /// NowFrameOffset recorded when the second-to-last page is reached going forward; paging
        /// back onto that page restores the offset from it.
        /// </summary>
        private int LastCount;

        /// <summary>
        /// 获取视频的样式
        /// </summary>
        public void getSelectVideoStyle(int pageIndex)
        {
            try
            {
                // The slot array was created by setMenuToDic with dicStyle's count for this page,
                // so slots whose template entry is empty stay empty here.
                frameCount = ParamLists.MenuInfo[pageIndex].videoBTItem.Length;

                if (pageDirection.Equals("+"))
                {
                    if (pageIndex != 0)
                    {
                        // Going forward, the previous page's size is added to the offset; page 0
                        // adds nothing because PreCount is still 0 after Customize_Load.
                        PreCount = ParamLists.MenuInfo[pageIndex - 1].videoBTItem.Length;
                    }
                }
                else
                {
                    // Going back, the size of the page being returned to is subtracted, since that
                    // page held exactly the videos before the current offset.
                    PreCount = ParamLists.MenuInfo[pageIndex].videoBTItem.Length;
                }

                List<string> listPic = new List<string>();


                if (pageDirection.Equals("-"))
                {
                    // Returning to the second-to-last page restores LastCount instead of
                    // subtracting.
                    if (pageIndex != ParamLists.MenuInfo.Count - 2)
                    {
                        NowFrameOffset -= PreCount;
                    }
                    else
                    {
                        NowFrameOffset = LastCount;
                    }
                }
                if (pageDirection.Equals("+"))
                {
                    NowFrameOffset += PreCount;
                    if (pageIndex + 2 == ParamLists.MenuInfo.Count)
                    {
                        LastCount = NowFrameOffset;
                    }

                }

                FileItemInfo objFileItemInfo;
                for (int n = 0; n < frameCount; n++)
                {
                    // Thumbnails are taken in order from the page's starting offset. Slot n on the
                    // page shows video NowFrameOffset + n.
                    objFileItemInfo = ParamLists.ListFileInfo[n + NowFrameOffset];
                    if (objFileItemInfo != null)
                    {
                        listPic.Add(objFileItemInfo.MediaItem.Info.m_Thumbnail);
                    }
                }

                // The page layout whose backgrounds, slots and buttons are drawn below.
                objMenu = ParamLists.MenuInfo[pageIndex];

                UtilityHelper.ButtonInfo[] videoItem = objMenu.videoBTItem;
                UtilityHelper.ButtonInfo[] navItem = objMenu.navBTItem;

                // Removes the previous page's controls, including lmenu, which is added back
                // below; the picture boxes are disposed with their images.
                foreach (PictureBox old in picture_BackGround.Controls.OfType<PictureBox>().ToArray()) { if (old.Image != null) { old.Image.Dispose(); } old.Dispose(); }
                // Clearing also removes lmenu, which is added back after the buttons.
                picture_BackGround.Controls.Clear();

                // A rooted path is treated as absolute, such as a user's local file. Other
                // paths are relative to the template folder and use '/'.
                if (bg != null) { bg.Dispose(); }
                if (Path.IsPathRooted(objMenu.bgImage.Trim()))
                {
                    picture_BackGround.AccessibleDescription = objMenu.bgImage.Trim();
                    bg = Image.FromFile((objMenu.bgImage.Trim()).Replace('\\', '/'));
                    // A rooted path under the program's Template folder counts as a sample; any
                    // other rooted path counts as a local file and is shown in the local file box.
                    // Setting the radio buttons also swaps the visible picker.
                    if (!objMenu.bgImage.Contains(System.Windows.Forms.Application.StartupPath + "\\Template"))
                    {
                        radio_LocalFiles.Checked = true;
                        BackFiels_Text.Text = objMenu.bgImage.Trim();                            
                    }
                    else
                    {
                        radio_Samples.Checked = true;
                        BackFiels_Text.Text = "";
                    }
                }
                else
                {
                    // A relative path is taken from the template folder, like the picker items.
                    picture_BackGround.AccessibleDescription = PublicUntility.ParamLists.templetePath + "\\" + objMenu.bgImage.Trim().Replace("/", "\\");
                    bg = Image.FromFile((PublicUntility.ParamLists.templetePath + "\\" + objMenu.bgImage.Trim().Replace("/", "\\")).Replace('\\', '/'));
                    radio_Samples.Checked = true;
                    BackFiels_Text.Text = "";
                }
                // Shows the background through the preview's AccessibleDescription set just above.
                UpdateImageForControl(picture_BackGround);
                
                // Marks the picker item whose path equals the stored background and clears the
                // others. For a relative stored path, samplePath is the bare template folder,
                // which no item path built by getAllStyle equals, so every item is cleared.
                if (radio_Samples.Checked)
                {
                    string imagePath = objMenu.bgImage.Replace('/', '\\');
                    string samplePath = imagePath.Contains(PublicUntility.ParamLists.templetePath) ? imagePath : PublicUntility.ParamLists.templetePath;
                    foreach (PicGroupItem item in this.BackGround_Pic.Controls)
                    {
                        if (item.ImagePath == samplePath) 
                        {
                            BackGround_Pic.NextSelectSubItem = item;
                            this.BackGround_Pic.NextSelectSubItem.IsMouseDown = true;
                        }
                        else
                        {
                            item.IsMouseDown = false;
                        }
                    }
                }
                // Preview pixels per output pixel: with the preview 360 wide and an output width
                // of 720, the scale is 0.5 and a slot at x 200 is drawn at 100.
                float controlScaleX = (picture_BackGround.Width * 1.0f / Resolution_X);
                float controlScaleY = (picture_BackGround.Height * 1.0f / Resolution_Y);

                #region 加载样式
                if (videoItem != null)
                {
                    // The first frame created becomes PrePicFrame, so a page opens with its first
                    // frame selected and no button selected.
                    PictureBox prePic = null;
                    for (int i = 0; i < frameCount; i++)
                    {
                        // Empty slots are skipped; i still counts every slot, so Tag and listPic
                        // use the slot index.
                        if (!string.IsNullOrEmpty(videoItem[i].imageName))
                        {
                            // The loaded Image objects are not used and are disposed at once.
                            // AccessibleDescription carries the path, and the picture is drawn
                            // later by PicPaint from Name (the mask), AccessibleDescription (the
                            // frame) and the Tag thumbnail.
                            PictureBox screenShotPic = new PictureBox();
                            if (Path.IsPathRooted(videoItem[i].imageName.Trim()))
                            {
                                screenShotPic.AccessibleDescription = videoItem[i].imageName.Trim();
                                Image imageFile = Image.FromFile((videoItem[i].imageName.Trim()).Replace('\\', '/'));
                                imageFile.Dispose();
                            }
                            else
                            {
                                screenShotPic.AccessibleDescription = PublicUntility.ParamLists.templetePath + "\\" + videoItem[i].imageName.Trim().Replace("/", "\\");
                                Image imageFile = Image.FromFile((PublicUntility.ParamLists.templetePath + "\\" + videoItem[i].imageName.Trim().Replace("/", "\\")).Replace('\\', '/'));
                                imageFile.Dispose();
                            }
                            // With isFrame true this call returns at once; frame boxes get their
                            // picture from PicPaint on paint.
                            UpdateImageForControl(screenShotPic, true);
                            // Name holds the mask path, which PicPaint loads together with the
                            // frame path and the thumbnail.
                            if (Path.IsPathRooted(videoItem[i].seleteImage.Trim()))
                            {
                                screenShotPic.Name = videoItem[i].seleteImage.Trim();
                            }
                            else
                            {
                                screenShotPic.Name = PublicUntility.ParamLists.templetePath + "\\" + videoItem[i].seleteImage.Trim().Replace("/", "\\");
                            }
                            screenShotPic.Parent = picture_BackGround;
                            screenShotPic.BackColor = Color.Transparent;
                            screenShotPic.BringToFront();
                            // Tag is "thumbnailPath|slotIndex"; the frame click and mouse-up
                            // handlers split it at '|' to find the layout slot to update.
                            screenShotPic.Tag = listPic[i].ToString() + "|" + i;

                            // Frames truncate their scaled position and size, while buttons below
                            // round their position by adding 0.5.
                            screenShotPic.Location = new Point((int)((videoItem[i].x) * controlScaleX), (int)((videoItem[i].y) * controlScaleY));
                            screenShotPic.Size = new Size((int)((videoItem[i].w) * controlScaleX), (int)((videoItem[i].h) * controlScaleY));

                            screenShotPic.MouseDown += new MouseEventHandler(picFrame_MouseDown);
                            screenShotPic.MouseEnter += new EventHandler(picFrame_MouseEnter);
                            screenShotPic.MouseLeave += new EventHandler(picFrame_MouseLeave);
                            screenShotPic.MouseUp += new MouseEventHandler(picFrame_MouseUp);
                            screenShotPic.MouseMove += new MouseEventHandler(picFrame_MouseMove);
                            screenShotPic.Paint += new PaintEventHandler(picFrame_Paint);
                            if (prePic == null)
                            {
                                prePic = screenShotPic;
                            }
                        }
                    }

                    // Selecting the first frame also clears the marker on any selected button.
                    PrePicFrame = prePic;
                }
                if (navItem != null)
                {
                    for (int j = 0; j < navItem.Length; j++)
                    {
                        if (!string.IsNullOrEmpty(navItem[j].imageName))
                        {
                            PictureBox screenShotPic = new PictureBox();
                            if (Path.IsPathRooted(navItem[j].imageName.Trim()))
                            {
                                screenShotPic.AccessibleDescription = navItem[j].imageName.Trim();
                                Image imageFile = Image.FromFile((navItem[j].imageName.Trim()).Replace('\\', '/'));
                                imageFile.Dispose();
                            }
                            else
                            {
                                screenShotPic.AccessibleDescription = PublicUntility.ParamLists.templetePath + "\\" + navItem[j].imageName.Trim().Replace("/", "\\");
                                Image imageFile = Image.FromFile((PublicUntility.ParamLists.templetePath + "\\" + navItem[j].imageName.Trim().Replace("/", "\\")).Replace('\\', '/'));
                                imageFile.Dispose();
                            }
                            // Buttons load and resize their image now, as UpdateImageForControl is
                            // called without isFrame.
                            UpdateImageForControl(screenShotPic);

                            // Buttons are named by index; their kind is read from the "preBtn",
                            // "nextBtn" or "playBtn" text in AccessibleDescription.
                            screenShotPic.Name = "Btn" + j;
                            screenShotPic.Parent = picture_BackGround;
                            screenShotPic.BackColor = Color.Transparent;

                            // Rounds to the nearest pixel and adds the one-pixel offset: x 101 at
                            // scale 0.5 gives 50.5 + 0.5, drawn at 51.
                            screenShotPic.Location = new Point((int)((navItem[j].x) * controlScaleX + 0.5), (int)((navItem[j].y) * controlScaleY + 0.5) + _offset_top_btn);
                            screenShotPic.Size = new Size((int)((navItem[j].w) * controlScaleX), (int)((navItem[j].h) * controlScaleY));
                            screenShotPic.MouseDown += new MouseEventHandler(picBtn_MouseDown);
                            screenShotPic.MouseEnter += new EventHandler(picBtn_MouseEnter);
                            screenShotPic.MouseLeave += new EventHandler(picBtn_MouseLeave);
                            screenShotPic.MouseMove += new MouseEventHandler(picBtn_MouseMove);
                            screenShotPic.MouseUp += new MouseEventHandler(picBtn_MouseUp);
                            screenShotPic.Paint += new PaintEventHandler(picBtn_Paint);

                        }

                    }
                }

                // lmenu's handlers are subscribed each time a page is built, after taking off
                // those of the page before, so that each runs once.
                lmenu.AutoSize = true;
                lmenu.BackColor = Color.Transparent;
                lmenu.MouseMove -= new MouseEventHandler(lmenu_MouseMove);
                lmenu.MouseMove += new MouseEventHandler(lmenu_MouseMove);
                lmenu.MouseUp -= new MouseEventHandler(lmenu_MouseUp);
                lmenu.MouseUp += new MouseEventHandler(lmenu_MouseUp);
                lmenu.MouseDown -= new MouseEventHandler(lmenu_MouseDown);
                lmenu.MouseDown += new MouseEventHandler(lmenu_MouseDown);
                lmenu.MouseEnter -= new EventHandler(lmenu_MouseEnter);
                lmenu.MouseEnter += new EventHandler(lmenu_MouseEnter);
                lmenu.MouseLeave -= new EventHandler(lmenu_MouseLeave);
                lmenu.MouseLeave += new EventHandler(lmenu_MouseLeave);
                lmenu.Paint -= new PaintEventHandler(lmenu_Paint);
                lmenu.Paint += new PaintEventHandler(lmenu_Paint);
                picture_BackGround.Controls.Add(lmenu);

                #region MyRegion
                // A page with a stored title gets its font, colour, position and text back; a page
                // without one starts empty, black and at the top-left.
                if (ParamLists.textInfo.ContainsKey(NowFrame))
                {
                    UtilityHelper.TextInfo objTextInfo = ParamLists.textInfo[NowFrame];

                    // Font, colour and position are set before the text because assigning
                    // txt_Menu.Text raises TextChanged, and SetText then writes this page's entry
                    // from those values.
                    this.lmenu.Font = this.txt_Menu.Font = objTextInfo.TextFont;
                    this.lblColor.ForeColor = this.lmenu.ForeColor = this.txt_Menu.ForeColor = objTextInfo.TextColor;
                    // Skips an empty colour, whose Name is "0", and a colour with no name.
                    if (objTextInfo.TextColor.Name != "" && objTextInfo.TextColor.Name != "0")
                    {
                        this.lblColor.BackColor = objTextInfo.TextColor;
                    }                    
                    // Output position to preview pixels, the inverse of SetText: TextPoint.X 100
                    // with an output width of 720 and a 360-wide preview gives Left 50.
                    this.lmenu.Left = objTextInfo.TextPoint.X * picture_BackGround.Width / Resolution_X;
                    this.lmenu.Top = objTextInfo.TextPoint.Y * picture_BackGround.Height / Resolution_Y;
                    this.txt_Menu.Text = objTextInfo.Text;
                    this.colorDialog1.Color = this.lblColor.BackColor = this.txt_Menu.ForeColor = this.lmenu.ForeColor = objTextInfo.TextColor;
                    this.fontDialog1.Font = this.lmenu.Font = this.txt_Menu.Font = objTextInfo.TextFont;
                }
                else
                {
                    // If txt_Menu held text, clearing it raises TextChanged and SetText stores an
                    // entry for this page from the values in effect at that moment, before the
                    // defaults below are applied.
                    this.lmenu.Text = this.txt_Menu.Text = "";
                    this.colorDialog1.Color = this.lblColor.BackColor = this.lmenu.ForeColor = this.txt_Menu.ForeColor = Color.Black;
                    this.fontDialog1.Font = this.lmenu.Font = this.txt_Menu.Font = new Font("宋体", 9, FontStyle.Regular);
                    this.lmenu.Location = new Point(0, 0);
                }

                #endregion
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

       

        /// <summary>
        /// Used with BeginInvoke to queue getSelectVideoStyle for a page index.
        /// </summary>
        private delegate void getSelectDele(int i);

        /// <summary>
        /// While dragging, the outline is drawn in blue; between a press and the first move, rect
        /// is already set but isDrag is false and it is drawn in the form's back colour. After
        /// reset rect is empty and nothing is drawn.
        /// </summary>
        private void picture_BackGround_Paint(object sender, PaintEventArgs e)
        {
            if (rect != Rectangle.Empty)
            {
                if (isDrag)
                {
                    e.Graphics.DrawRectangle(Pens.Blue, rect);
                }
                else
                {
                    e.Graphics.DrawRectangle(new Pen(this.BackColor), rect);
                }
            }
        }

        /// <summary>
        /// True when rec overlaps any other frame or button in the preview; labels are ignored, so
        /// the title never blocks a move. IntersectsWith needs a shared area, so boxes that only
        /// touch edges do not count.
        /// </summary>
        private bool CheckIntersects(PictureBox pic, Rectangle rec)
        {
            foreach (Control ctr in picture_BackGround.Controls)
            {
                if (!(ctr is Label))
                {
                    if (ctr != pic)
                    {
                        Rectangle otherRect = new Rectangle(ctr.Location, ctr.Size);
                        if (rec.IntersectsWith(otherRect))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Places the outline where the frame would go: the pointer minus the grab offset, moved
        /// from frame to screen to preview coordinates. A frame at (40, 30) grabbed at (10, 5) with
        /// the pointer now at (14, 9) gives (44, 34). Positions that overlap another box or leave
        /// the preview are ignored, so the outline stays at the last valid spot.
        /// </summary>
        private void picFrame_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (e.Button == MouseButtons.Left)
            {

                isDrag = true;

                Rectangle newRect = new Rectangle
                    (picture_BackGround.PointToClient(pic.PointToScreen(new Point(e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y))), rect.Size);
                if (CheckIntersects(pic, newRect))
                {
                    return;
                }
                if (picture_BackGround.ClientRectangle.Contains(newRect))
                {
                    rect = newRect;
                    picture_BackGround.Invalidate();
                }
            }
        }

        /// <summary>
        /// Commits a frame drag: the box moves to the outline, and the outline's position is
        /// converted to output pixels with rounding and stored in the slot named by the Tag index.
        /// With a scale of 2, an outline at x 44 is stored as 88. Any left release ends with reset.
        /// </summary>
        private void picFrame_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isDrag && IsMouseDown)
                {
                    // MenuInfo must hold the current page; the lookup comes before the overlap
                    // check.
                    UtilityHelper.DVDMenuInfo objDVDinfo = ParamLists.MenuInfo[this.NowFrame];

                    isDrag = false;
                    // Checked again at release, so a position that now overlaps is not committed.
                    if (!CheckIntersects((sender as PictureBox), rect))
                    {
                        (sender as PictureBox).Location = rect.Location;
                        string[] tag = Convert.ToString((sender as PictureBox).Tag).Split('|');
                        int frmIndex = Convert.ToInt32(tag[1]);
                        float controlScaleX = (Resolution_X * 1.0f / picture_BackGround.Width);
                        float controlScaleY = (Resolution_Y * 1.0f / picture_BackGround.Height);


                        objDVDinfo.videoBTItem[frmIndex].x = (int)(rect.Location.X * controlScaleX + 0.5);
                        objDVDinfo.videoBTItem[frmIndex].y = (int)(rect.Location.Y * controlScaleY + 0.5);


                        ParamLists.MenuInfo.Remove(this.NowFrame);
                        ParamLists.MenuInfo.Add(this.NowFrame, objDVDinfo);
                    }
                    picture_BackGround.Invalidate();
                }
                reset();
            }
        }

        /// <summary>
        /// Any button press selects the frame and opens the Frame tab; only the left button records
        /// the grab offset and starts the outline at the frame's bounds.
        /// </summary>
        private void picFrame_MouseDown(object sender, MouseEventArgs e)
        {
            IsMouseDown = true;
            PictureBox picFrm = (PictureBox)sender;

            PrePicFrame = picFrm;
            Frame_IB_Click(this.Frame_IB, EventArgs.Empty);
     
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = picFrm.Bounds;
            }
        }

        /// <summary>
        /// AccessibleDefaultActionDescription is used as a hover flag, "True" or "false", which the
        /// paint handlers read with Convert.ToBoolean; its initial null also reads as false.
        /// </summary>
        private void picFrame_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            ((PictureBox)sender).AccessibleDefaultActionDescription = "True";
            ((PictureBox)sender).Invalidate();
        }

        private void picFrame_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            ((PictureBox)sender).AccessibleDefaultActionDescription = "false";
            ((PictureBox)sender).Invalidate();
            // Leaving a frame also cancels the pressed state that picFrame_MouseUp needs before it
            // commits.
            IsMouseDown = false;
        }

        private delegate void PaintDelegate(object sender, PaintEventArgs e);
        /// <summary>
        /// Paint is already raised on the UI thread, so PicPaint runs directly.
        /// </summary>
        private void picFrame_Paint(object sender, PaintEventArgs e)
        {
            PicPaint(sender, e);
        }
        /// <summary>
        /// Draws a frame box: clears the area when it is neither hovered nor selected, draws a red
        /// dotted border when selected, and, while AccessibleName does not read as true, composes
        /// the thumbnail through the mask with the frame over it. AccessibleName starts as null,
        /// which reads as false, and is set to "True" after composing.
        /// </summary>
        private void PicPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            PictureBox pic = (PictureBox)sender;

            //清除边框
            if (!Convert.ToBoolean(pic.AccessibleDefaultActionDescription) && PrePicFrame != pic)
            {
                SolidBrush newBrush = new SolidBrush(Color.Transparent);
                g.FillRectangle(newBrush, 0, 0, pic.Width-1, pic.Height-1);
                newBrush.Dispose();
            }
            // IsAccessible is the selected marker set by the PrePicFrame and PrePicBtn setters.
            if (pic.IsAccessible)
            {
                Pen borderPen = new Pen(Color.Red, 3);
                borderPen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(borderPen, 0, 0, pic.Width-1, pic.Height-1);
                borderPen.Dispose();
            }
            if (!Convert.ToBoolean(pic.AccessibleName))
            {
                // tag[0] is the thumbnail path set by getSelectVideoStyle.
                string[] tag = Convert.ToString(pic.Tag).Split('|');
                // The composed picture is 2 pixels smaller than the box in each direction, so the
                // box has to be at least 3 x 3 for this Bitmap.
                frameThumbnail = new Bitmap(pic.Width - 2, pic.Height - 2);
                Bitmap bmPic = null;
                try
                {
                    // Name holds the mask path and AccessibleDescription the frame path; a failed
                    // load is written to the trace output.
                    bmMask = (Bitmap)(Image.FromFile(pic.Name.Replace('\\', '/')));
                    frameImage = (Bitmap)(Image.FromFile(pic.AccessibleDescription.Replace('\\', '/')));
                    bmPic = (Bitmap)(Image.FromFile(tag[0].Replace('\\', '/')));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("[Error] Failed to load image,error:\n" + ex.Message + "\nstack:\n" + ex.StackTrace);
                }

                // bmMask and frameImage are fields and keep the last loaded images. When a load fails
                // here, the check can pass using bitmaps from an earlier frame.
                if (bmMask == null || frameImage == null || bmPic == null) return;

                

                ImageUtility.MakeMaskOpaque(bmMask);



                // The thumbnail is passed with the mask's width and height, so both images have
                // the same size when they are combined.
                Bitmap maskImg = ImageUtility.PrepareMaskedImage(ImageUtility.Create32bppImageAndClearAlpha(ImageUtility.ThumbnailAsBitmap(bmPic, bmMask.Width, bmMask.Height)), ImageUtility.Create32bppImageAndClearAlpha(bmMask));
                Graphics g2 = Graphics.FromImage(maskImg);
                Graphics g1 = Graphics.FromImage(frameThumbnail);

                // The frame image is drawn over the masked thumbnail at its full size.
                g2.DrawImage(frameImage, 0, 0, maskImg.Width, maskImg.Height);

                // The result is scaled into the box-sized bitmap, which becomes the box's image.
                g1.DrawImage(maskImg, 0, 0, pic.Width - 2, pic.Height - 2);

                pic.Image = frameThumbnail;

                // Marks the box as composed so later paints only draw the border state.
                pic.AccessibleName = "True";
            }
        }

        /// <summary>
        /// Commits a button drag: the outline's position minus the one-pixel offset is converted to
        /// output pixels and stored in every nav entry of the same kind. With a scale of 2 and an
        /// outline at y 51, the stored y is (51 - 1) * 2 = 100.
        /// </summary>
        private void picBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isDrag)
                {
                    float controlScaleX = (Resolution_X * 1.0f / picture_BackGround.Width);
                    float controlScaleY = (Resolution_Y * 1.0f / picture_BackGround.Height);

                    // MenuInfo must hold the current page.
                    UtilityHelper.DVDMenuInfo objectInfo = ParamLists.MenuInfo[this.NowFrame];
                    isDrag = false;

                    
                    for (int i = 0; i < objectInfo.navBTItem.Length; i++)
                    {

                        if (objectInfo.navBTItem[i].imageName.Contains("preBtn") && (((PictureBox)sender).AccessibleDescription).Contains("preBtn"))
                        {
                            objectInfo.navBTItem[i].x = (int)(rect.X * controlScaleX + 0.5);
                            objectInfo.navBTItem[i].y = (int)((rect.Y - _offset_top_btn) * controlScaleY + 0.5);
                        }
                        if (objectInfo.navBTItem[i].imageName.Contains("nextBtn") && (((PictureBox)sender).AccessibleDescription).Contains("nextBtn"))
                        {
                            objectInfo.navBTItem[i].x = (int)(rect.X * controlScaleX + 0.5);
                            objectInfo.navBTItem[i].y = (int)((rect.Y - _offset_top_btn) * controlScaleY + 0.5);

                        }

                        if (objectInfo.navBTItem[i].imageName.Contains("playBtn") && (((PictureBox)sender).AccessibleDescription).Contains("playBtn"))
                        {
                            objectInfo.navBTItem[i].x = (int)(rect.X * controlScaleX + 0.5);
                            objectInfo.navBTItem[i].y = (int)((rect.Y - _offset_top_btn) * controlScaleY + 0.5);

                        }
                    }
                    // The edited layout replaces the page entry, then the box moves to the
                    // outline.
                    ParamLists.MenuInfo.Remove(this.NowFrame);
                    ParamLists.MenuInfo.Add(this.NowFrame, objectInfo);
                    ((PictureBox)sender).Location = rect.Location;
                    picture_BackGround.Invalidate();
                }
                reset();
            }
        }

        /// <summary>
        /// Same outline logic as picFrame_MouseMove, with the overlap check written inline: a
        /// position that overlaps another box or leaves the preview is ignored.
        /// </summary>
        private void picBtn_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (e.Button == MouseButtons.Left)
            {
                isDrag = true;

                Rectangle newRect = new Rectangle
                    (picture_BackGround.PointToClient(pic.PointToScreen(new Point(e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y))), rect.Size);
                foreach (Control ctr in picture_BackGround.Controls)
                {
                    if (!(ctr is Label))
                    {
                        if (ctr != pic)
                        {
                            Rectangle otherRect = new Rectangle(ctr.Location, ctr.Size);
                            if (newRect.IntersectsWith(otherRect))
                            {
                                return;
                            }
                        }
                    }
                }
                if (picture_BackGround.ClientRectangle.Contains(newRect))
                {
                    rect.Location = picture_BackGround.PointToClient(pic.PointToScreen(new Point(e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y)));
                    picture_BackGround.Invalidate();
                }
            }
        }

        private void picBtn_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            ((PictureBox)sender).AccessibleDefaultActionDescription = "True";
            ((PictureBox)sender).Invalidate();
        }

        private void picBtn_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            ((PictureBox)sender).AccessibleDefaultActionDescription = "false";
            ((PictureBox)sender).Invalidate();
        }

        /// <summary>
        /// Selects the button and opens the Button Style tab, then shows only the picker items of
        /// the same kind as the pressed button. If its path holds none of the three kinds, the
        /// items keep their visibility. A left press also records the grab offset and the starting
        /// outline.
        /// </summary>
        private void picBtn_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox picBtn = (PictureBox)sender;
            this.PrePicBtn = picBtn;

            //显示相应的属性
            ButtonStyle_IB_Click(this.ButtonStyle_IB, EventArgs.Empty);
            foreach (PicGroupItem item in ButtonStyle_Pic.ListSubItem)
            {
                if (picBtn.AccessibleDescription.Contains("preBtn"))
                {
                    if (item.ImagePath.Contains("preBtn"))
                    {
                        item.Visible = true;
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
                if (picBtn.AccessibleDescription.Contains("nextBtn"))
                {
                    if (item.ImagePath.Contains("nextBtn"))
                    {
                        item.Visible = true;
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
                if (picBtn.AccessibleDescription.Contains("playBtn"))
                {
                    if (item.ImagePath.Contains("playBtn"))
                    {
                        item.Visible = true;
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
            // Lays out the picker again after items were hidden or shown.
            ButtonStyle_Pic.ChangeLocation();
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = picBtn.Bounds;
            }
        }

        /// <summary>
        /// Draws a button box: clears it when neither hovered nor selected and draws a red dotted
        /// border when selected. The button picture itself is the image set by
        /// UpdateImageForControl.
        /// </summary>
        private void picBtn_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pic = (PictureBox)sender;

            if (!Convert.ToBoolean(pic.AccessibleDefaultActionDescription) && PrePicBtn != pic)
            {
                SolidBrush newBrush = new SolidBrush(Color.Transparent);
                e.Graphics.FillRectangle(newBrush, 0, 0, pic.Width, pic.Height);
                newBrush.Dispose();
            }
            if (pic.IsAccessible)
            {
                Pen borderPen = new Pen(Color.Red, 3);
                borderPen.DashStyle = DashStyle.Dot;
                e.Graphics.DrawRectangle(borderPen, 0, 0, pic.Width - 1, pic.Height - 1);
                borderPen.Dispose();
            }
        }

        /// <summary>
        /// Ends a title drag: the label moves to the outline and SetText stores the new position in
        /// output pixels for the page or pages.
        /// </summary>
        private void lmenu_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isDrag)
                {
                    isDrag = false;

                    ((Label)sender).Location = rect.Location;

                    picture_BackGround.Invalidate();

                    SetText();
                }
                reset();
            }
        }

        /// <summary>
        /// Moves the title outline with the cursor and clamps it inside the preview. limit
        /// holds the largest allowed top-left: preview size minus label size. For example, with a
        /// 360 x 288 preview and a 100 x 20 label, the limits are X 260 and Y 268. Overlap with
        /// frames and buttons is not checked for the label.
        /// </summary>
        private void lmenu_MouseMove(object sender, MouseEventArgs e)
        {

            Label lab = sender as Label;

            if (e.Button == MouseButtons.Left)
            {
                var background = picture_BackGround.Size;
                var limit = new Size(background.Width - lmenu.Width, picture_BackGround.Size.Height - lmenu.Height);
                isDrag = true;
                rect.Location = picture_BackGround.PointToClient(lab.PointToScreen(new Point(e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y)));

                // Clamps by cases. With limits X 260 and Y 268, an outline at (-5, 300) becomes
                // (0, 268) in this first step; the last block handles both coordinates past the
                // maximum or both negative, and only its final branch invalidates the preview.
                if (0 > rect.Location.X || limit.Height <= rect.Location.Y)
                    rect.Location = new Point(rect.Location.X < 0 ? 0 : rect.Location.X, rect.Location.Y > limit.Height ? limit.Height : rect.Location.Y);
                if (0 > rect.Location.Y || limit.Width <= rect.Location.X)
                    rect.Location = new Point(rect.Location.X > limit.Width ? limit.Width : rect.Location.X, rect.Location.Y < 0 ? 0 : rect.Location.Y);

                if (limit.Width <= rect.Location.X && limit.Height <= rect.Location.Y)
                    rect.Location = new Point(rect.Location.X > limit.Width ? limit.Width : rect.Location.X, rect.Location.Y > limit.Height ? limit.Height : rect.Location.Y);
                else if (0 > rect.Location.X && 0 > rect.Location.Y)
                {
                    rect.Location = new Point(rect.Location.X < 0 ? 0 : rect.Location.X, rect.Location.Y < 0 ? 0 : rect.Location.Y);
                }
                else
                {
                    if (rect.Location.X < 0)
                        rect.Location = new Point(0, rect.Location.Y);
                    if (rect.Location.Y < 0)
                        rect.Location = new Point(rect.Location.X, 0);
                    picture_BackGround.Invalidate();
                }
            }
        }

        /// <summary>
        /// Pressing the title opens the Menu Title tab; a left press records the grab offset and
        /// the starting outline.
        /// </summary>
        private void lmenu_MouseDown(object sender, MouseEventArgs e)
        {
            MenuTitle_IB_Click(this.MenuTitle_IB, EventArgs.Empty);
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = ((Label)sender).Bounds;

            }
        }

        /// <summary>
        /// Draws a blue dotted border while the pointer is over the title, otherwise fills with a
        /// fully transparent brush.
        /// </summary>
        private void lmenu_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Label label = (Label)sender;
            if (Convert.ToBoolean(label.AccessibleDefaultActionDescription))
            {
                Pen borderPen = new Pen(Color.Blue, 3);
                borderPen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(borderPen, 0, 0, label.Width - 1, label.Height - 1);

                borderPen.Dispose();
            }

            if (!Convert.ToBoolean(label.AccessibleDefaultActionDescription))
            {
                SolidBrush newBrush = new SolidBrush(Color.Transparent);
                g.FillRectangle(newBrush, 0, 0, label.Width - 1, label.Height - 1);

                newBrush.Dispose();
            }
        }

        /// <summary>
        /// Clears the title's hover flag and restores the cursor.
        /// </summary>
        private void lmenu_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            ((Label)sender).AccessibleDefaultActionDescription = "false";
            ((Label)sender).Invalidate();
        }

        /// <summary>
        /// Sets the title's hover flag, which lmenu_Paint reads, and shows the hand cursor.
        /// </summary>
        private void lmenu_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            ((Label)sender).AccessibleDefaultActionDescription = "True";
            ((Label)sender).Invalidate();
        }
        /// <summary>
        /// 将菜单信息保存到字典
        /// </summary>
        public void setMenuToDic()
        {
            if (dicStyle.Count == 0)
            {
                return;
            }

            ParamLists.MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
            try
            {
                for (int i = 0; i < dicStyle.Count; i++)
                {
                    int videoCount = dicStyle[i];

                    pageMenuInfo = this.cusDvdMenuInfo;

                    UtilityHelper.ButtonInfo[] videoItem = pageMenuInfo.videoBTItem;
                    UtilityHelper.ButtonInfo[] videoInfo = new UtilityHelper.ButtonInfo[videoCount];
                    UtilityHelper.ButtonInfo[] navItem = pageMenuInfo.navBTItem;
                    // otherNav has three places and is indexed by the template's nav index, so the
                    // template can have at most three nav buttons.
                    UtilityHelper.ButtonInfo[] otherNav = new UtilityHelper.ButtonInfo[3];
                    //加载视频的样式
                    if (videoItem != null)
                    {
                        // Slots with an empty image name stay at their default value in the page
                        // array.
                        for (int j = 0; j < videoCount; j++)
                        {
                            if (!string.IsNullOrEmpty(videoItem[j].imageName))
                            {
                                videoInfo[j] = videoItem[j];
                            }
                        }
                    }

                    pageMenuInfo.videoBTItem = videoInfo;

                    if (navItem != null)
                    {
                        for (int j = 0; j < navItem.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(navItem[j].imageName))
                            {
                                bool needBt = true;

                                // A single page keeps only the play button; otherwise the first
                                // page drops the previous button and the last page drops the next
                                // button.
                                if (dicStyle.Count == 1 && !navItem[j].imageName.Contains("playBtn"))
                                {
                                    needBt = false;
                                }
                                else
                                {
                                    if (i == 0 && navItem[j].imageName.Contains("preBtn"))
                                    {
                                        needBt = false;
                                    }
                                    if (i == dicStyle.Count - 1 && navItem[j].imageName.Contains("nextBtn"))
                                    {
                                        needBt = false;
                                    }
                                }
                                if (needBt)
                                {
                                    otherNav[j] = navItem[j];
                                }
                            }
                        }
                    }
                    /*清除空数据*/
                    int otherCount = 0;
                    // Counts the kept buttons to size the packed array.
                    for (int k = 0; k < otherNav.Length; k++)
                    {
                        if (!string.IsNullOrEmpty(otherNav[k].imageName))
                        {
                            otherCount++;

                        }
                    }

                    // Packs the kept buttons in order. With the template ordered pre, next, play,
                    // page 0 keeps next and play: at index 1 the first packed place is still
                    // empty, so next goes there, and play at index 2 goes second.
                    UtilityHelper.ButtonInfo[] otherNavTemp = new UtilityHelper.ButtonInfo[otherCount];
                    for (int l = 0; l < otherNav.Length; l++)
                    {
                        if (!string.IsNullOrEmpty(otherNav[l].imageName))
                        {
                            if (otherCount == 1)
                            {
                                otherNavTemp[0] = otherNav[l];
                            }
                            if (otherCount == 2)
                            {
                                if (l == 0)
                                {
                                    otherNavTemp[0] = otherNav[0];
                                }
                                if (l == 1)
                                {
                                    if (!string.IsNullOrEmpty(otherNavTemp[0].imageName))
                                    {
                                        otherNavTemp[1] = otherNav[1];

                                    }
                                    else
                                    {
                                        otherNavTemp[0] = otherNav[1];
                                    }

                                }
                                if (l == 2)
                                {
                                    otherNavTemp[1] = otherNav[2];
                                }
                            }
                            if (otherCount == 3)
                            {
                                otherNavTemp[l] = otherNav[l];
                            }
                        }
                    }
                    pageMenuInfo.navBTItem = otherNavTemp;


                    // MenuInfo was recreated at the start, so each page key is added once.
                    ParamLists.MenuInfo.Add(i, pageMenuInfo);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region 前台设置及图片加载

        /// <summary>
        /// 改变样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radio_Samples_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_Samples.Checked)
            {
                ParamLists.isLocalFilePath = false;
                BackGround_Pic.Visible = true;
                Panel_LocalFiles.Visible = false;
            }
            else
            {
                BackGround_Pic.Visible = false;
                Panel_LocalFiles.Visible = true;
            }
        }
        /// <summary>
        /// Mirror of the samples handler for the visible panels; it does not change
        /// isLocalFilePath.
        /// </summary>
        private void radio_LocalFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_LocalFiles.Checked)
            {

                BackGround_Pic.Visible = false;
                Panel_LocalFiles.Visible = true;
            }
            else
            {
                BackGround_Pic.Visible = true;
                Panel_LocalFiles.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Edits are written into ParamLists as they are made, so hiding here keeps them; the form
        /// is hidden, not closed, and can be shown again with its state.
        /// </summary>
        private void Cancel_IB_Click(object sender, EventArgs e)
        {
            this.Hide();
            objForm.Show();
        }

        /// <summary>
        /// Does the same as Cancel: hides this form and shows objForm.
        /// </summary>
        private void OK_IB_Click(object sender, EventArgs e)
        {
            
            this.Hide();
            objForm.Show();

        }

        /// <summary>
        /// Steps back one page. pageDirection tells getSelectVideoStyle to move the video offset backwards,
        /// and Up is disabled on page 0.
        /// </summary>
        private void UP_IB_Click(object sender, EventArgs e)
        {
            pageDirection = "-";
            if (NowFrame != 0)
            {
                NowFrame--;
                Next_IB.Enabled = true;
                // The page is redrawn after this handler returns.
                this.BeginInvoke(new getSelectDele(getSelectVideoStyle), new object[] { NowFrame });
            }
            if (NowFrame == 0)
            {
                UP_IB.Enabled = false;
            }
        }

        /// <summary>
        /// Steps forward one page: pageDirection tells getSelectVideoStyle to add the previous
        /// page's size to the offset. With 3 pages, moving from page 1 to page 2 makes NowFrame + 1
        /// equal 3 and Next is disabled.
        /// </summary>
        private void Next_IB_Click(object sender, EventArgs e)
        {
            pageDirection = "+";
            if (NowFrame != dicStyle.Count)
            {
                NowFrame++;
                UP_IB.Enabled = true;
                this.BeginInvoke(new getSelectDele(getSelectVideoStyle), new object[] { NowFrame });
            }
            if (NowFrame + 1 == dicStyle.Count)
            {
                Next_IB.Enabled = false;
            }
        }

        /// <summary>
        /// Ends any drag so the next press starts from an empty outline and grab point.
        /// </summary>
        private void reset()
        {
            mouseDownPoint = Point.Empty;
            rect = Rectangle.Empty;
            isDrag = false;
        }

        /// <summary>
        /// When checked, copies the current page's background to pages 0 to MenuInfo.Count - 1,
        /// which all must exist; unchecking changes nothing already written.
        /// </summary>
        private void ApplyToAll_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ApplyToAll_CheckBox.Checked)
            {
                UtilityHelper.DVDMenuInfo objInfo = ParamLists.MenuInfo[NowFrame];
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    UtilityHelper.DVDMenuInfo objDvdMenuInfo = ParamLists.MenuInfo[i];
                    objDvdMenuInfo.bgImage = objInfo.bgImage;
                    ParamLists.MenuInfo.Remove(i);
                    ParamLists.MenuInfo.Add(i, objDvdMenuInfo);
                }
            }
        }

        /// <summary>
        /// When checked, gives every page the current page's title, or one built from the text box
        /// with the default position when the page has none; unchecking leaves the copies in place.
        /// Refresh repaints the form.
        /// </summary>
        private void MenuTitle_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (MenuTitle_CheckBox.Checked)
            {
                UtilityHelper.TextInfo objTextInfo;
                if (ParamLists.textInfo.ContainsKey(NowFrame))
                {
                    objTextInfo = ParamLists.textInfo[NowFrame];
                }
                else
                {
                    objTextInfo = new UtilityHelper.TextInfo();
                    objTextInfo.TextColor = txt_Menu.ForeColor;
                    objTextInfo.Text = txt_Menu.Text;
                    objTextInfo.TextFont = txt_Menu.Font;
                }
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    if (ParamLists.textInfo.ContainsKey(i))
                    {
                        ParamLists.textInfo.Remove(i);
                    }
                    ParamLists.textInfo.Add(i, objTextInfo);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Loads the image named by the control's AccessibleDescription and replaces the old one,
        /// disposing it only after the new image is in place. Frame boxes are skipped. A missing
        /// file leaves the control with no image.
        /// </summary>
        private void UpdateImageForControl(PictureBox pic, bool isFrame=false)
        {
            if (isFrame)
            {
                return;
            }
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            Image old = pic.Image;
            if (File.Exists(pic.AccessibleDescription))
            {
                Image source = Image.FromFile(pic.AccessibleDescription.Replace('\\', '/'));
                
                // Other controls get a copy drawn into a bitmap of their own size with a 2-pixel
                // margin on the right and bottom, and the loaded file image is disposed; the
                // preview keeps the loaded image and stretches it with StretchImage.
                if (pic != picture_BackGround)
                {
                    var resized = new Bitmap(pic.Width, pic.Height);
                    Graphics g = Graphics.FromImage(resized);
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(source, 0, 0, resized.Width - 2, resized.Height - 2);
                    g.Dispose();
                    source.Dispose();
                    source = resized;
                }
                pic.Image = source;
                
            }
            else
            {
                pic.Image = null;
            }
            if (old != null) { old.Dispose(); }
        }
    }
}
