/*
 * Runs the main window of a DVD authoring tool. The user imports videos into the list control
 * customMenu1, picks a menu template from customSideBar1, previews items in Player_Panel through
 * native render calls, trims or edits them, saves or opens binary project files, and starts a
 * burn. Most shared state lives in the static ParamLists (ListFileInfo, fileStr, Playerstatus,
 * MenuInfo, CheckSaveProject), which UI handlers and worker threads both read and write. Long jobs
 * run on a worker thread while a modal FrmProcess blocks the UI, and the worker closes _frmProcess
 * when it finishes. The DiscSize setter recomputes _discSizeTooSmall, which many handlers check
 * before they go on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

using CustControls;

using daltavik.Controls;
using static daltavik.Controls.ffPlayer;

using FaceManager;

using ProjectInfoManager;

using PublicUntility;
using static PublicUntility.VideoPlay;
using System.Diagnostics;

namespace daltavik.client.DVDCreater
{
    public partial class MainForm : FormBase
    {
        /// <summary>
        /// Disc capacities in bytes for the two disc types in the dropdown. GetFileSize shows them
        /// in decimal units: 4528780736 / 1e9 = 4.53, formatted as "4.5GB", and 8507991552 / 1e9 =
        /// 8.51 gives "8.5GB". They are used for both the DvdType_Lable text and the DiscSize
        /// value.
        /// </summary>
        public const long DVD_CAPACITY_D5 = 4528780736;
        public const long DVD_CAPACITY_D9 = 8507991552;

        /// <summary>
        /// NowThumi is the thumbnail name of the default template, the first sub-item of the first
        /// series, set in customSideBar1_SideBarInit. ClickThumi is the template the user last
        /// picked. UpdateControl uses ClickThumi when it is not empty and NowThumi otherwise.
        /// </summary>
        private string NowThumi = string.Empty;
        private string ClickThumi = string.Empty;
        /// <summary>
        /// Folder of the first file picked in the last import. customMenu1_AddFile opens the next
        /// dialog there, and opens the Personal folder while this is still empty.
        /// </summary>
        private string SelectFilePath = string.Empty;
        private System.Random ran = new System.Random();

        /// <summary>
        /// A single Customize instance is reused for every template click and settings dialog, so
        /// its menuName, isNew and cusDvdMenuInfo carry over between ShowDialog calls. objSet is
        /// the settings dialog shown before burning; Burn_IB_Click points its ObjMain at this form.
        /// </summary>
        public Customize customizeForm = new Customize();
        public Setting objSet = new Setting();

        /// <summary>
        /// Message ids handled in DefWndProc. The native player receives this window's handle
        /// through Dvdmark_SetMessageHwind. On MSG_RENDER_END playback restarts from zero;
        /// MSG_THREAD_END is only passed on to the base class.
        /// </summary>
        private const int MSG_RENDER_END = 0x07EA;
        private const int MSG_THREAD_END = 0x07EB;

        /// <summary>
        /// Caption_Pic_Paint draws the capacity bar from these two images only when both are
        /// non-null; otherwise it draws a frame cut from the Table resource.
        /// </summary>
        public System.Drawing.Image DaoruCaptionImage { get; set; }

        public System.Drawing.Image AllCapacityImage { get; set; }

        /// <summary>
        /// File entries read from an opened project. The field is non-null only while OpenProject
        /// runs its import, so that AddItemByMediaItem can copy each saved MediaItem and thumbnail
        /// onto the entry with the same FileName. OpenProject sets it back to null once the
        /// progress dialog closes.
        /// </summary>
        private List<PublicUntility.FileItemInfo> _lstFileInfoByProject;

        /// <summary>
        /// ThreadAddItem clears these three lists at the start of each import and fills them with
        /// the base names of rejected files. AddControlItem then turns them into a single message
        /// box.
        /// </summary>
        private List<string> ListNotAdded = new List<string>();//add failed.
        private List<string> ListSameName = new List<string>();
        private List<string> ListNoFound = new List<string>();
        /// <summary>
        /// TotalFilePath holds every imported path in display order; customMenu1_ChangeVideoNum
        /// replaces it after a reorder, and it is saved as the project's FilePath. OpenFilePath
        /// holds only the paths added in the current import batch.
        /// </summary>
        private List<string> TotalFilePath = new List<string>();
        private List<string> OpenFilePath = new List<string>();

        /// <summary>
        /// Used with BeginInvoke to run the update checks on a thread-pool thread, so network and
        /// file work does not block the UI.
        /// </summary>
        private delegate void ReadDelegate();
        private object locker = new object();

        /// <summary>
        /// The modal progress form shown while a worker runs. It is created and shown on the UI
        /// thread, and whichever callback finishes the work calls SafeClose and sets the field back
        /// to null.
        /// </summary>
        private FrmProcess _frmProcess;

        /// <summary>
        /// When true, WM_NCHITTEST reports an 8-pixel resize band around the edges. While false,
        /// every point on the form reports the caption.
        /// </summary>
        private bool _IsResize = false;

        /// <summary>
        /// Total duration in seconds. Only getFileDuration sets it, and getCaption reads it to
        /// choose a frame; zero selects the first frame.
        /// </summary>
        private double fileDuration = 0;

        /// <summary>
        /// ActiveX control created in the constructor. It sits exactly over Player_Panel and plays
        /// the loading animation while files are being imported (see UpdateMouseBusy).
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash UrlFalshs;

        private delegate void UpdateMouseDelegate(object b);

        /// <summary>
        /// Filled by Rec_GetDiscInfoEx in MainForm_Load. Only DiscRemainCapability is read
        /// afterwards, to choose D9 or D5 as the starting disc size.
        /// </summary>
        private bool IsDiscBlank;
        private bool IsDiscWriteable;
        private ulong DiscRemainCapability;

        /// <summary>
        /// A project path set before the form loads. When it is not empty, MainForm_Load opens that
        /// project as its last step.
        /// </summary>
        public static string DvepFilePath;

        /// <summary>
        /// True while a project's files are being imported, so UpdateControl keeps the saved
        /// MenuInfo instead of applying the clicked template again. AddControlItem sets it back to
        /// false when the content fits the disc.
        /// </summary>
        private bool isLoadByProj = false;

        /// <summary>
        /// Only UpdateDVDCapacityStr recomputes this, as DiscSize &lt; ListFileInfo.AllSize. That
        /// happens when DiscSize is set or the list raises AllSizeChanged.
        /// </summary>
        private bool _discSizeTooSmall = false; //decide whether the video exceeds the DVD

        /// <summary>
        /// The size of DVD Disk. (byte)
        /// </summary>
        public long DiscSize
        {
            // Returns the backing field. MainForm_Load sometimes writes _discSize directly, which
            // skips the label and flag update.
            get
            {
                return _discSize;
            }
            // Setting the value also rebuilds capacity_label and _discSizeTooSmall at once, so
            // callers can read the flag right after the assignment.
            set
            {
                _discSize = value;
                UpdateDVDCapacityStr();
            }
        }

        private long _discSize;

        /// <summary>
        /// Created on the first edit and then reused. editProcess reads its ApplyToAllWaterMark
        /// after the dialog closes.
        /// </summary>
        private Edit _editform;

        /// <summary>
        /// Set in the finally block of GetDVDMenuInfo, even when parsing throws, so the wait loop
        /// in customSideBar1_SideBarInit always ends.
        /// </summary>
        private bool _DVDMenuInfo_complete;

        /// <summary>
        /// listSeries holds template folder names and listText the matching display names, one
        /// entry per index.
        /// </summary>
        private List<string> listSeries;
        private List<string> listText;

        /// <summary>
        /// GetDVDMenuInfo appends one entry per series, in series order. A null list paired with
        /// false marks a series that failed to parse, which keeps the indices in line with
        /// listSeries.
        /// </summary>
        private List<List<UtilityHelper.DVDMenuInfo>> listMenulst;
        private List<bool> listSuccess;

        /// <summary>
        /// Duration of the item being played, in whole seconds (m_Duration divided by 1,000,000).
        /// It is the right-hand part of NowDuration_Label and the progress bar's range.
        /// </summary>
        private int VideoSeconds;

        public MainForm()
        {
            // Template parsing starts before InitializeComponent so it runs alongside form
            // construction. customSideBar1_SideBarInit waits on _DVDMenuInfo_complete before it
            // reads the results.
            new Thread(GetDVDMenuInfo).Start();

            this.InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);

            // Must come after InitializeComponent, because it moves the designer-created controls
            // onto pic_main.
            setControlParent();

            this.NowDuration_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NowDuration_Label.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");

            // The window starts fully transparent. A restore WM_SIZE starts Scoll_timer, whose
            // first tick sets Opacity to 1; minimizing sets it back to 0.
            this.Opacity = 0;

            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.UpdateStyles();

            this.Text = ReleaseInfo.ProductName;

            components = new System.ComponentModel.Container();
            // The resource manager supplies the saved OcxState of the ActiveX control set up
            // below.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            this.UrlFalshs = new AxShockwaveFlashObjects.AxShockwaveFlash();
            ((System.ComponentModel.ISupportInitialize)(this.UrlFalshs)).BeginInit();
            this.SuspendLayout();
            this.Controls.Add(this.UrlFalshs);
            ((System.ComponentModel.ISupportInitialize)(this.UrlFalshs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            // The control takes Player_Panel's location and size so the loading animation covers
            // the player. It stays hidden until UpdateMouseBusy(true).
            this.UrlFalshs.Enabled = true;
            this.UrlFalshs.Location = this.Player_Panel.Location;
            this.UrlFalshs.Name = "UrlFalsh";
            this.UrlFalshs.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("UrlFalsh.OcxState")));
            this.UrlFalshs.Size = this.Player_Panel.Size;
            this.UrlFalshs.TabIndex = 154;
            this.UrlFalshs.Visible = false;
            this.UrlFalshs.BringToFront();
            this.UrlFalshs.Movie = Application.StartupPath + "\\loading.swf";

            // Visible.
            this.Regist_IB.Visible = ParamLists.IsRegist != 0;
            // The registration and purchase buttons show only while IsRegist is non-zero, the same
            // state in which UpdateTitleMiddle adds "Unregistered" to the title.
            this.Purchase_IB.Visible = ParamLists.IsRegist != 0;

            this.UpdateTitleMiddle();
            this.setControlEnble();

            // Progress.
            this.progressBar.Enabled = ParamLists.decoderPtr != IntPtr.Zero;

            // Menu.
            this.setMenuEnble();

            // Play stays disabled until there is something to play. AddControlItem,
            // ListFileInfo_FileListChanged and customMenu1_MouseClick enable it.
            this.Play_IB.Enabled = false;

            // These list events can be raised while ThreadAddItem adds items on a worker thread.
            // Both handlers therefore check InvokeRequired and move themselves onto the UI thread.
            EventHandler capacityUpdate = delegate
            {
                UpdateDVDCapacityStr();
            };
            PublicUntility.ParamLists.ListFileInfo.AllSizeChanged += capacityUpdate;
            PublicUntility.ParamLists.ListFileInfo.FileListChanged += ListFileInfo_FileListChanged;

            // Set through the property so the capacity label and _discSizeTooSmall are correct
            // before the first paint.
            DiscSize = MainForm.DVD_CAPACITY_D5;
        }

        /// <summary>
        /// Moves every visible control onto pic_main, so controls with a Transparent BackColor draw
        /// over pic_main's background image rather than over the form.
        /// </summary>
        private void setControlParent()
        {
            this.Profile_Lab.Parent = pic_main;
            this.imageButton2.Parent = pic_main;
            this.customMenu1.Parent = pic_main;
            this.Play_IB.Parent = pic_main;
            this.Pause_IB.Parent = pic_main;
            this.Stop_IB.Parent = pic_main;
            this.Player_Panel.Parent = pic_main;
            this.progressBar.Parent = pic_main;
            this.Burn_IB.Parent = pic_main;
            this.Preview_IB.Parent = pic_main;
            this.XiaLa_IB.Parent = pic_main;
            this.Purchase_IB.Parent = pic_main;
            this.Regist_IB.Parent = pic_main;
            this.Caption_Pic.Parent = pic_main;
            this.NowDuration_Label.Parent = pic_main;
            this.customSideBar1.Parent = pic_main;
            this.menuStrip1.Parent = pic_main;
            this.DvdType_Lable.Parent = pic_main;
            this.capacity_label.Parent = pic_main;
        }

        /// <summary>
        /// Reads the inserted disc and chooses the starting disc type, deletes a text file from the
        /// startup folder if it is there, starts the update check in the background, and opens
        /// DvepFilePath if one was given.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            int m_Speed = 0;
            // A result of 1 means the disc query succeeded. Any other value falls back to D5.
            int result = PublicUntility.Interface.Rec_GetDiscInfoEx(ref IsDiscBlank, ref IsDiscWriteable, ref m_Speed, ref DiscRemainCapability);
            if (result != 1)
            {
                this.DvdType_Lable.Text = "D5 " + GetFileSize(DVD_CAPACITY_D5);
                // Writes the backing field directly. The constructor already set D5 through the
                // property, so the label and flag are already correct for this value.
                _discSize = DVD_CAPACITY_D5;
            }
            else
            {
                // The integer division truncates to whole gibibytes. For example, 8,000,000,000
                // bytes gives 7, which is more than 5, so D9 is chosen; 6,000,000,000 bytes gives
                // 5, which is not more than 5, so D5 stays.
                if (DiscRemainCapability / 1024 / 1024 / 1024 > 5)
                {
                    this.DvdType_Lable.Text = "D9 " + GetFileSize(DVD_CAPACITY_D9);
                    DiscSize = DVD_CAPACITY_D9;
                }
                else
                {
                    this.DvdType_Lable.Text = "D5 " + GetFileSize(DVD_CAPACITY_D5);
                    _discSize = DVD_CAPACITY_D5;
                }
            }

            if (File.Exists(Application.StartupPath + "\\DVD&CD光盘刻录SDK授权说明(DVD&CD Burning SDK license).txt"))
            {
                File.Delete(Application.StartupPath + "\\DVD&CD光盘刻录SDK授权说明(DVD&CD Burning SDK license).txt");
            }

            // The update check runs on a pool thread through the delegate's BeginInvoke, so the
            // form finishes loading first.
            ReadDelegate rd = CheckUpdateOnStart;
            rd.BeginInvoke(null, null);
            if (!string.IsNullOrEmpty(DvepFilePath))
            {
                OpenProject(DvepFilePath);
            }
        }

        /// <summary>
        /// If a newer version exists and a downloaded installer whose MD5 matches is already in the
        /// temp folder, asks to run it and stops. If the hash does not match, deletes the installer
        /// and its .tmp file. In every other case where an update is needed, hands off to the
        /// external updater.
        /// </summary>
        private void CheckUpdateOnStart()
        { 
            if (SysUp.NeedUpdate())
            {
                string tempFilePath = SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile;

                if (File.Exists(tempFilePath))
                {
                    string localMD5 = ParamLists.GetMD5(tempFilePath);
                    if (localMD5 == SysUp.UpdateMD5)
                    {
                        if (
                            MsgBox.Show("Information", 
                                    "\n" + "\r" + "\n" + "\r" + "\n" + "\rYour current version is not the latest," + "\r" + "Update now?", MsgBox.TYPE.ALERT))
                        {
                            Process.Start(tempFilePath);
                        }
                        return;
                    }
                    else
                    {
                        File.Delete(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        File.Delete(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile + ".tmp");
                    }
                }

                CallUpdateExe();
            }
        }

        /// <summary>
        /// Starts DRM.Update.exe from the startup folder. The argument string carries the download
        /// folder, release and upgrade URLs, the local and server versions, IsAbsolutePath=false,
        /// and the server file name and MD5 as name="value" pairs. A missing file or a failed start
        /// is reported in a message box.
        /// </summary>
        private void CallUpdateExe()
        {
            string file = Application.StartupPath + "\\DRM.Update.exe";

            if (!File.Exists(file))
            {
                MsgBox.Show("Information",
                    "\n\r\n\r\n\rFile not found, file name is \"DRM.Update.exe\".",
                    MsgBox.TYPE.ALERT);
                return;
            }

            string arg = string.Format("DownloadFilePath=\" {0} \" ReleaseURL=\" {1} \" UpgradeURL=\" {2} \" Version=\" {3}\" ServerVersion=\" {4} \" IsAbsolutePath=\" {5} \" ServerFileName=\" {6} \" ServerFileMD5=\" {7} \"",
                SysUp.tempUpdatePath,
                ReleaseInfo.ReleaseURL,
                ReleaseInfo.UpgradeURL,
                ReleaseInfo.Version,
                SysUp.ServerVersion,
                false,
                SysUp.UpdateFile,
                SysUp.UpdateMD5);

            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo
                {
                    FileName = file,
                    Arguments = arg
                });
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", "Failed to run DRM.Update.exe, error info:" + ex.Message, MsgBox.TYPE.ALERT);
            }
        }

        /// <summary>
        /// Writes the company and product name into the title label, adding " - Unregistered" while
        /// IsRegist is non-zero. It then centres the label horizontally: on a 977-pixel-wide form,
        /// a 73-pixel label gets Left = (977 - 73) / 2 = 452.
        /// </summary>
        public void UpdateTitleMiddle()
        {

            if (ParamLists.IsRegist != 0)
            {
                this.Profile_Lab.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName + " - Unregistered";
            }
            else
            {
                this.Profile_Lab.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;
            }
            this.Profile_Lab.Left = (base.Width - this.Profile_Lab.Width) / 2;
        }

        #region Handle

        /// <summary>
        /// Menu entry for import. It runs the same flow as the list's add button, then refreshes
        /// the list and menu enabled states.
        /// </summary>
        private void selectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.customMenu1_AddFile();
            this.customMenu1.setEnble();
            this.setMenuEnble();
        }

        /// <summary>
        /// Goes through the close button's handler, so leaving from the menu gets the same save and
        /// quit prompts.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.imageButton2_Click(null, null);
        }

        /// <summary>
        /// Delegates the move to the list control, refreshes the move up/down menu states from it,
        /// and marks the project as needing a save.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.customMenu1.ItemMoveUp_Btn_Click(null, null);
            this.customMenu1.setEnble();
            this.setMenuEnble();
            ParamLists.CheckSaveProject = true;
        }

        /// <summary>
        /// Raised by the list control after it moves an item itself; only the menu's move up/down
        /// states need refreshing.
        /// </summary>
        private void customMenu1_MoveUp()
        {
            this.setMenuEnble();
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.customMenu1.ItemMoveDown_Btn_Click(null, null);
            this.customMenu1.setEnble();
            this.setMenuEnble();
        }

        private void customMenu1_MoveDown()
        {
            this.setMenuEnble();
        }

        /// <summary>
        /// The list control removes the selected item; the menu states are refreshed afterwards and
        /// the project is marked as needing a save.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.customMenu1.setEnble();
            this.customMenu1.ClearFile_Btn_Click(null, null);
            this.setMenuEnble();
            ParamLists.CheckSaveProject = true;
        }

        /// <summary>
        /// Clears the list control, the path list and the file data, with playback stopped before
        /// ListFileInfo is emptied. It then rebuilds an empty menu dictionary through
        /// customizeForm. IsError is cleared only when the total size fits DiscSize, and isNew
        /// makes the customize form start over.
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            customMenu1.ClearAll();
            TotalFilePath.Clear();
            Stop_IB_Click(null, null);
            ParamLists.ListFileInfo.Clear();
            ParamLists.MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
            customizeForm.getAllVideoStyle();
            customizeForm.setMenuToDic();
            this.customMenu1.Select();

            if (ParamLists.ListFileInfo.AllSize <= DiscSize)
            {
                this.customMenu1.IsError = false;
            }
            this.Caption_Pic.Invalidate();
            this.customMenu1.setEnble();
            this.setControlEnble();
            this.setMenuEnble();

            customizeForm.isNew = true;
        }

        /// <summary>
        /// The Preview menu entry behaves exactly like the Preview button.
        /// </summary>
        private void dVDProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Preview_IB_Click(null, null);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About abt = new About();
            abt.ShowDialog();
        }

        /// <summary>
        /// Opens the registration dialog on first show while unregistered, then runs the
        /// list-changed handler once to set the initial enabled states.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (ParamLists.IsRegist != 0)
            {
                Regist_IB_Click(Regist_IB, EventArgs.Empty);
            }

            ListFileInfo_FileListChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Shows registration modally, then updates the buttons and title, since registration can
        /// change IsRegist.
        /// </summary>
        private void Regist_IB_Click(object sender, EventArgs e)
        {
            Regist rg = new Regist();
            rg.objMainForm = this;
            rg.ShowDialog();

            this.Regist_IB.Visible = ParamLists.IsRegist != 0;
            this.Purchase_IB.Visible = ParamLists.IsRegist != 0;

            this.UpdateTitleMiddle();
        }

        /// <summary>
        /// Each help link opens in ParamLists.DefaultBrowser with "#from=" plus LinkID added to the
        /// URL.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, ReleaseInfo.ProductHelp + "#from=" + ReleaseInfo.LinkID);
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, ReleaseInfo.SupportURL + "#from=" + ReleaseInfo.LinkID);
        }

        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, ReleaseInfo.ProductPage + "#from=" + ReleaseInfo.LinkID);
        }

        /// <summary>
        /// Runs the manual update check on a pool thread so the UI stays responsive.
        /// </summary>
        private void updateProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadDelegate rd = UpdateProduct;
            rd.BeginInvoke(null, null);
        }

        /// <summary>
        /// Unlike CheckUpdateOnStart, this does not delete a cached installer whose hash does not
        /// match, and it tells the user when the version is already current. The process scan
        /// matches at least the running process itself, so CallUpdateExe runs whenever no valid
        /// cached installer was offered.
        /// </summary>
        private void UpdateProduct()
        {
            if (SysUp.NeedUpdate())
            {
                string TempFilePath = SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile;
                if (File.Exists(TempFilePath))
                {
                    string localMD5 = ParamLists.GetMD5(TempFilePath);
                    if (localMD5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\n" + "\r" + "\n" + "\r" + "\n" + "\rYour current version is not the latest, Update now?", (int)SysMessageBoxButtons.YesNoOption))
                        {
                            System.Diagnostics.Process.Start(TempFilePath);
                        }
                        return;
                    }
                }

                //Can't use the local download version, download it by the updater
                Process[] processes = Process.GetProcesses();
                foreach (Process p in processes)
                {
                    if (p.ProcessName == Process.GetCurrentProcess().ProcessName)
                    {
                        CallUpdateExe();
                        break;
                    }
                }
            }
            else
            {
                MsgBox.Show("Information", "\n" + "\r" + "\n" + "\r" + "\n" + "\rYour current version is already the latest", MsgBox.TYPE.ALERT);
            }
        }

        /// <summary>
        /// Opens the buy page from BuyInfo in the default browser; Order_Item_Click does the same.
        /// </summary>
        private void Purchase_IB_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, BuyInfo.getBuyNowUrl(ReleaseInfo.IsRegnow));
        }

        /// <summary>
        /// Worker-thread step after the Clip dialog returns OK. It recomputes sizes and screenshots
        /// for the list, copies the new output duration to the current list item, and makes a fresh
        /// thumbnail at MediaStartPos. It finally closes the progress form, which ends the
        /// ShowDialog call in customMenu1_PlayStop.
        /// </summary>
        private void clipProcess(object obj)
        {
            ParamLists.ListFileInfo.calcFileSize();
            PublicUntility.ThumbnailManager.CreateScreenshot(ParamLists.ListFileInfo, false);
            PublicUntility.FileItemInfo itemInfo = obj as PublicUntility.FileItemInfo;
            if (itemInfo != null)
            {
                customMenu1.CurrMenuItem.FileDuration = itemInfo.OuputTimeSecond;
                string thumbnailPath = ThumbnailManager.GetNewThumbnail(itemInfo.FileName, itemInfo.MediaItem.MediaStartPos);
                if ((thumbnailPath != null) && File.Exists(thumbnailPath))
                {
                    MediaItem objItem = itemInfo.MediaItem;

                    // MediaItem and its Info are read out, changed, and assigned back level by
                    // level, so the stored item ends up holding the new thumbnail path.
                    DECODER_INFO decoderInfo = itemInfo.MediaItem.Info;
                    // 1.
                    decoderInfo.m_Thumbnail = thumbnailPath;
                    objItem.Info = decoderInfo;
                    itemInfo.MediaItem = objItem;
                    // 2.
                    itemInfo.Thumbnail = Image.FromFile(thumbnailPath.Replace('\\', '/'));
                }
            }
            // Close form.
            if (_frmProcess != null && _frmProcess.Visible)
            {
                _frmProcess.SafeClose();
                _frmProcess = null;
            }
        }

        /// <summary>
        /// Handles the list's clip request. Unlike the edit handler, an oversized disc only
        /// triggers a warning and the clip dialog still opens. Playback is stopped, the item is
        /// looked up by path, and the Clip dialog is shown; cancelling returns without marking the
        /// project as changed.
        /// </summary>
        private void customMenu1_PlayStop(string FilePath, bool Type)
        {
            if (_discSizeTooSmall)
            {
                MsgBox.Show("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rAttention please. Added video length exceeds the capacity of inserted DVD disc.",
                        (int)SysMessageBoxButtons.OKOption);
            }

            if (ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused
                || ParamLists.Playerstatus == ParamLists.PlayerStatus.Played)
            {
                this.Stop_IB_Click(null, null);
            }

            ParamLists.fileStr = FilePath;
            // A null lookup means the list control and ListFileInfo disagree; all known files are
            // written to the log to help trace it.
            var fileInfo = ParamLists.ListFileInfo[ParamLists.fileStr];
            if (fileInfo == null)
            {
                MsgBox.Show("Information", "\r" + "\n" + "\r" + "\n" + "\r" + "\nFile info not found.", (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("[Error] File info not found in clip, file=" + ParamLists.fileStr + ".");
                ParamLists.ListFileInfo.WriteAllFileToLog();
                return;
            }

            Clip clipform = new Clip();
            clipform.FileInfo = fileInfo;
            // Selects the item in the player UI (stops playback, sets fileStr, shows Play) before
            // the modal clip dialog opens.
            customMenu1_MouseClick(FilePath);
            clipform.ShowIcon = true;
            if (clipform.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            ParamLists.CheckSaveProject = true;

            ParameterizedThreadStart threadStart = new ParameterizedThreadStart(clipProcess);
            Thread thd = new Thread(threadStart);
            // The thread is started through BeginInvoke, so it starts only once the modal
            // ShowDialog below is pumping messages. By then _frmProcess is assigned, so
            // clipProcess can find it and close it.
            this.BeginInvoke(new Action<object>(thd.Start), fileInfo);
            this._frmProcess = new FrmProcess();
            _frmProcess.ShowDialog();

            // After the worker finishes, the list's error state follows _discSizeTooSmall, since
            // trimming can change the total size.
            if (_discSizeTooSmall)
            {
                customMenu1.IsError = true;
                this.setControlEnble();
                this.setMenuEnble();
            }
            else
            {
                customMenu1.IsError = false;
                this.setControlEnble();
                this.setMenuEnble();
            }

            Caption_Pic.Invalidate();
        }

        /// <summary>
        /// Worker-thread step after the Edit dialog. It marks the edited item's screenshot as stale
        /// and, when ApplyToAllWaterMark is set, copies its watermark to every other item. It then
        /// calls CreateScreenshot for the whole list and closes the progress form.
        /// </summary>
        private void editProcess(object obj)
        {
            PublicUntility.FileItemInfo itemInfo = obj as PublicUntility.FileItemInfo;
            if (itemInfo != null)
            {
                itemInfo.ScreenshotCreated = false;

                // To set the others.
                if (_editform.ApplyToAllWaterMark)
                {
                    MediaItem mediaItem = itemInfo.MediaItem;

                    WatermarkInfo srcItmeWm = mediaItem.WaterMarkInfo;

                    for (int i = 0; i < ParamLists.ListFileInfo.Count; i++)
                    {
                        if (ParamLists.ListFileInfo[i] != itemInfo)
                        {
                            var tarItem = ParamLists.ListFileInfo[i].MediaItem;
                            // The watermark is scaled from the source crop to each target crop.
                            // For example, a source crop 1000 wide at X 0 with a watermark at X
                            // 500 and width 100, copied to a target crop 500 wide at X 20, gives
                            // width 500*100/1000 = 50 and X 500*(500-0)/1000 + 20 = 270.
                            var tarItemWm = srcItmeWm;
                            tarItemWm.water_W = tarItem.CropW * srcItmeWm.water_W / mediaItem.CropW;
                            tarItemWm.water_H = tarItem.CropH * srcItmeWm.water_H / mediaItem.CropH;
                            tarItemWm.water_X = (tarItem.CropW * (srcItmeWm.water_X - mediaItem.CropX)) / mediaItem.CropW + tarItem.CropX;
                            tarItemWm.water_Y = (tarItem.CropH * (srcItmeWm.water_Y - mediaItem.CropY)) / mediaItem.CropH + tarItem.CropY;

                            tarItemWm.m_changed_flag = WATERMARK_FLAG.WATERMARK_FLAG_XWIDTH | WATERMARK_FLAG.WATERMARK_FLAG_YHEIGHT;
                            // A target is marked stale only when its watermark actually changes,
                            // or when its WatermarkSelect differs, so unchanged items keep their
                            // screenshots.
                            if (tarItem.WaterMarkInfo != tarItemWm)
                            {
                                tarItem.WaterMarkInfo = tarItemWm;

                                ParamLists.ListFileInfo[i].ScreenshotCreated = false;
                                ParamLists.ListFileInfo[i].MediaItem = tarItem;
                            }

                            if (ParamLists.ListFileInfo[i].WatermarkSelect != itemInfo.WatermarkSelect)
                            {
                                ParamLists.ListFileInfo[i].WatermarkSelect = itemInfo.WatermarkSelect;
                                ParamLists.ListFileInfo[i].ScreenshotCreated = false;
                            }
                        }
                    }
                }

                PublicUntility.ThumbnailManager.CreateScreenshot(ParamLists.ListFileInfo, false);
            }
            // Close form.
            if (_frmProcess != null && _frmProcess.Visible)
            {
                _frmProcess.SafeClose();
                _frmProcess = null;
            }
        }

        /// <summary>
        /// Handles the list's edit request. It refuses outright while the content exceeds the disc,
        /// stops playback, looks up the item, and shows the reused Edit dialog.
        /// </summary>
        private void customMenu1_PlayEffection(string FilePath, bool Type)
        {
            if (_discSizeTooSmall)
            {
                MsgBox.Show("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rAttention please. Added video length exceeds the capacity of inserted DVD disc.",
                        (int)SysMessageBoxButtons.OKOption);
                return;
            }

            if (ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused
                || ParamLists.Playerstatus == ParamLists.PlayerStatus.Played)
            {
                this.Stop_IB_Click(null, null);
            }

            ParamLists.fileStr = FilePath;
            var fileInfo = ParamLists.ListFileInfo[ParamLists.fileStr];
            if (fileInfo == null)
            {
                MsgBox.Show("Information", "\r" + "\n" + "\r" + "\n" + "\r" + "\nFile info not found.", (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("[Error] File info not found in edit, file=" + ParamLists.fileStr + ".");
                ParamLists.ListFileInfo.WriteAllFileToLog();
                return;
            }

            if (this._editform == null)
            {
                _editform = new Edit();
            }
            // Work continues when the dialog returns OK, or when apply-to-all is set even if it
            // did not, so a watermark applied to all items is processed either way.
            if (_editform.ShowDialog(fileInfo) != DialogResult.OK
                && !_editform.ApplyToAllWaterMark)
            {
                return;
            }

            ParameterizedThreadStart threadStart = new ParameterizedThreadStart(editProcess);
            Thread thd = new Thread(threadStart);
            // Same order as in the clip flow: the worker starts from the message loop of the modal
            // progress form, so editProcess can close it.
            this.BeginInvoke(new Action<object>(thd.Start), fileInfo);
            this._frmProcess = new FrmProcess();
            _frmProcess.ShowDialog();
        }

        #endregion Handle End

        #region Common private method

        /// <summary>
        /// On a right-click, sends the control's type name, this form's title and its handle (the
        /// control name is left empty) to the window titled "SetSkinMainFrm" as copy-data with id
        /// 1900.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string ControlType = sender.GetType().Name;
                string ControlName = string.Empty;
                WindowsSendMessage.TAGWINDOWSMESSAGE TagWinMsg = new WindowsSendMessage.TAGWINDOWSMESSAGE
                {
                    ControlName = ControlName,
                    ControlType = ControlType,
                    FormName = Text,
                    FormHandle = WindowsSendMessage.FindWindow(null, Text)
                };
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(TagWinMsg));
            }
        }

        /// <summary>
        /// Cancel the default padding of left/right/top/bottom.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // A double-click on the non-client area is swallowed, so the borderless form never
                // toggles maximize.
                case Win32.WM_NCLBUTTONDBLCLK:
                    {
                        m.Result = (IntPtr)0;
                        return;
                    }
                // While deactivating (WParam 0), returns 1 without calling the base, so the
                // default frame is not drawn when focus changes.
                case Win32.WM_NCACTIVATE:
                    {
                        if (m.WParam == new IntPtr(0x00))
                        {
                            m.Result = (IntPtr)0x00000001;
                        }

                        return;
                    }
                case Win32.WM_NCHITTEST:
                    // Hit-testing is fully replaced; see WM_NCHITTEST below for the regions it
                    // reports.
                    WM_NCHITTEST(ref m);
                    return;
                case 0x0005: //WM_SIZE
                    {
                        // WM_SIZE is not passed to the base. A restore starts the one-shot fade-in
                        // timer, and a minimize makes the window transparent again.
                        switch (m.WParam.ToInt32())
                        {
                            case 0: //Restored
                                Scoll_timer.Start();
                                break;
                            case 1: //Minimized
                                this.Opacity = 0;
                                break;
                        }
                        return;
                    }
                // These messages end here, so no default frame sizing or painting happens and the
                // client area fills the whole window.
                case 0x0083: //WM_NCCALCSIZE
                case Win32.WM_NCPAINT:
                case 0x0608:
                    return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// One-shot tick, 10 ms after a restore: makes the window visible and stops the timer.
        /// </summary>
        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            Scoll_timer.Stop();
        }

        /// <summary>
        /// Runs on the constructor's thread. It fills the series names and display texts, then asks
        /// XmlHelper to parse each series folder (templetePath\Template\&lt;series&gt;\) into a
        /// shared unmanaged GroupDVDInfo buffer. A result of 0 means success; the struct is then
        /// read back and its menuTmpNumber DVDMenuInfo entries are marshalled into a list.
        /// </summary>
        private void GetDVDMenuInfo()
        {
            try
            {
                this.listMenulst = new List<List<UtilityHelper.DVDMenuInfo>>();
                this.listSeries  = new List<string>();
                this.listText    = new List<string>();

                // Init.
                listSeries.Add("LifeSeries");
                listSeries.Add("CartoonSeries");
                listSeries.Add("NatureSeries");
                listText.Add("Life Series");
                listText.Add("Cartoon Series");
                listText.Add("Nature Series");

                var size = Marshal.SizeOf(typeof(UtilityHelper.GroupDVDInfo));
                // A single buffer sized for one GroupDVDInfo is reused for every series; each
                // successful parse is copied out before the next call overwrites it.
                IntPtr dvdMenuPtr = Marshal.AllocHGlobal(size);

                this.listSuccess = new List<bool>();
                for (int i_series = 0; i_series < listSeries.Count; i_series++)
                {
                    bool success = false;
                    List<UtilityHelper.DVDMenuInfo> lst = null;
                    try
                    {
                        int result = XmlHelper.praseDVDXMLFolder(ParamLists.templetePath + "\\Template\\" + listSeries[i_series] + "\\", dvdMenuPtr);
                        if (result == 0)
                        {
                            var info = (UtilityHelper.GroupDVDInfo)Marshal.PtrToStructure(dvdMenuPtr, typeof(UtilityHelper.GroupDVDInfo));
                            lst = UtilityHelper.MarshalPtrToStructArray<UtilityHelper.DVDMenuInfo>(info.dvdMenuInfo, info.menuTmpNumber);
                            success = true;
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("[ERROR]Failed parse dvd xml folder, index=" + i_series + ", error:\n" + e.Message);
                    }
                    finally
                    {
                        // The finally block adds one entry to each list even when parsing throws,
                        // so listMenulst[i] and listSuccess[i] always belong to listSeries[i].
                        listMenulst.Add(lst);
                        listSuccess.Add(success);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("[ERROR]Failed parse dvd xml folder, error:\n" + e.Message);
            }
            finally
            {
                _DVDMenuInfo_complete = true;
            }
        }

        /// <summary>
        /// Builds the side bar from the parsed templates. It first polls _DVDMenuInfo_complete
        /// every 50 ms, which blocks the calling thread until parsing ends. Each successful series
        /// becomes a group of 86x68 thumbnail sub-items whose click events go to the template
        /// handlers; failed series leave a null slot.
        /// </summary>
        private void customSideBar1_SideBarInit()
        {
            while (!_DVDMenuInfo_complete)
            {
                Thread.Sleep(50);
            }

            CustomSideBarItem[] lst = new CustomSideBarItem[listSeries.Count];
            CustomSideBarSubItem theNextSelectedSubItem = null;
            for (int i_series = 0; i_series < listSeries.Count; i_series++)
            {
                try
                {
                    if (listSuccess[i_series])
                    {
                        List<CustomSideBarSubItem> lstsubitem = new List<CustomSideBarSubItem>();
                        for (int i_sub = 0; i_sub < listMenulst[i_series].Count; i_sub++)
                        {
                            var detail = listMenulst[i_series][i_sub];
                            // The thumbnail image is loaded from templetePath combined with the
                            // entry's thumImage, and the same thumImage string is the sub-item's
                            // name and the dictionary key.
                            CustomSideBarSubItem subitem = new CustomSideBarSubItem(i_sub, Image.FromFile(Path.Combine(ParamLists.templetePath, detail.thumImage)), 86, 68, detail.thumImage, 0);
                            subitem.SettingClick += subItem_SettingClick;
                            subitem.ItemClick += subItem_ItemClick;
                            // The very first sub-item becomes the default template: its name goes
                            // to NowThumi, and it is drawn as pressed below.
                            if (i_series == 0 && i_sub == 0)
                            {
                                NowThumi = subitem.ThumbnailName;
                                theNextSelectedSubItem = subitem;
                            }
                            ParamLists.listMenuinfo.Add(detail);
                            // Dictionary.Add throws on a duplicate thumImage. The catch then shows
                            // the message and the series' slot stays null, while entries added
                            // before the throw remain in listMenuinfo.
                            ParamLists.dicDVDMenuInfo.Add(detail.thumImage.ToString(), detail);
                            lstsubitem.Add(subitem);
                        }
                        CustomSideBarItem item = new CustomSideBarItem(i_series, listSeries[i_series], listText[i_series], 2, lstsubitem, true);
                        lst[i_series] = item;
                        if (i_series == 0)
                        // Default selected item.
                        {
                            item.NextSelectSubItem = theNextSelectedSubItem;
                            item.NextSelectSubItem.IsMouseDown = true;
                            item.NextSelectSubItem.Invalidate();
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }


            // Sub-items of only the first group are loaded here; lst[0] is null when the first
            // series failed.
            customSideBar1.AddSideBarItem(lst);

            //Load subitem.
            if (lst[0] != null)
            {
                lst[0].AddSubItem();
            }
            base.Select();
        }

        /// <summary>
        /// Applies the template whose thumImage key is passed in as FilePath. Music, background,
        /// text settings and the menu dictionary are reset to defaults, and customizeForm rebuilds
        /// the menu for that template. A key missing from dicDVDMenuInfo makes the indexer throw.
        /// </summary>
        private void subItem_ItemClick(string FilePath)
        {
            ParamLists.MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
            this.customizeForm.menuFilePath = FilePath;
            ParamLists.musicPath = "";
            ParamLists.CustomizeBgPath = "";
            this.ClickThumi = FilePath;
            customizeForm.objForm = this;
            customizeForm.cusDvdMenuInfo = ParamLists.dicDVDMenuInfo[FilePath];
            ParamLists.textInfo = new Dictionary<int, UtilityHelper.TextInfo>(); //Set every text are default.
            customizeForm.getAllVideoStyle();
            customizeForm.setMenuToDic();
            this.setControlEnble();
        }

        /// <summary>
        /// Opens the customize dialog for a template. It refuses while the content exceeds the
        /// disc, and stops playback first.
        /// </summary>
        private void subItem_SettingClick(string FilePath)
        {
            if (_discSizeTooSmall)
            {
                MsgBox.Show("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rAttention please. Added video length exceeds the capacity of inserted DVD disc.",
                        (int)SysMessageBoxButtons.OKOption);
                return;
            }

            this.Stop_IB_Click(null, null);
            this.ClickThumi = FilePath;
            customizeForm.menuFilePath = FilePath;
            customizeForm.objForm = this;
            // The template's info is replaced only when a different template is chosen, so earlier
            // customizations of the current template survive reopening the dialog.
            if (FilePath != customizeForm.menuName)
            {
                customizeForm.cusDvdMenuInfo = ParamLists.dicDVDMenuInfo[FilePath];
            }

            customizeForm.ShowInTaskbar = true;
            customizeForm.ShowIcon = true;
            customizeForm.ShowDialog();
            this.setControlEnble();
        }

        /// <summary>
        /// Close-button handler, also reached through Exit and Alt+F4. With unsaved changes and at
        /// least one item, it offers Yes/No/Cancel. Yes always asks for a new file name, saves
        /// synchronously and exits, and cancelling that save dialog leaves the app open. No ends
        /// the ffdec and ffenc helper processes and exits. Without pending changes, it only asks
        /// for confirmation.
        /// </summary>
        private void imageButton2_Click(object sender, EventArgs e)
        {
            if (ParamLists.CheckSaveProject && customMenu1.ItemCount > 0)
            {
                String yesnocancel = MsgBoxQuXiao.QuXiaoShow("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rDo you want to save the project?",
                        (int)SysMessageBoxButtons.YesNoCancelOption);
                if (yesnocancel == "Yes")
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.DefaultExt = "dvdMarkProj";
                    sfd.Filter = "Project File(*.dvdMarkProj)|*.dvdMarkProj";
                    sfd.FileName = "Untitled";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        ParamLists.ProjectFilePath = sfd.FileName;
                        SaveProjectByString();
                        Application.Exit();
                    }
                }
                else if (yesnocancel == "No")
                {
                    ParamLists.DelProcessByName("ffdec");
                    ParamLists.DelProcessByName("ffenc");
                    Application.Exit();
                }
            }
            else
            {
                if (MsgBox.Show("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rDo you want to quit the program?",
                        (int)SysMessageBoxButtons.YesNoOption))
                {
                    ParamLists.DelProcessByName("ffdec");
                    ParamLists.DelProcessByName("ffenc");
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// On close, ends any process whose lowercase name is the updater, ffdec or ffenc, then
        /// exits the message loop and the application.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                if (p.ProcessName.ToLower() == "daltavik.update")
                {
                    ParamLists.DelProcessByName(p.ProcessName);
                }
                if (p.ProcessName.ToLower() == "ffdec")
                {
                    ParamLists.DelProcessByName(p.ProcessName);
                }

                if (p.ProcessName.ToLower() == "ffenc")
                {
                    ParamLists.DelProcessByName(p.ProcessName);
                }
            }

            Application.ExitThread();
            Application.Exit();
        }

        /// <summary>
        /// LParam carries screen coordinates in its low and high words; they are converted to
        /// client coordinates and tested against an 8-pixel band. For example, on a 977x605 form
        /// the client point (972, 300) is within 8 of the right edge and between the corners, so
        /// the result is HTRIGHT.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            int _pos = (int)m.LParam;
            Point p_pos = new Point(Win32.LOWORD(_pos), Win32.HIWORD(_pos));
            p_pos = this.PointToClient(p_pos);
            int Border = 8;

            if (_IsResize)
            {
                if (p_pos.X <= Border)
                {
                    if (p_pos.Y <= Border)
                        m.Result = (IntPtr)Win32.HTTOPLEFT;//Top - left.
                    else if (p_pos.Y > this.Height - Border)
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;//Left - bottom.
                    else
                        m.Result = (IntPtr)Win32.HTLEFT;//Left.
                }
                else if (p_pos.X >= this.Width - Border)
                {
                    if (p_pos.Y <= Border)
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;//Top - right.
                    else if (p_pos.Y >= this.Height - Border)
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;//Bottom - right.
                    else
                        m.Result = (IntPtr)Win32.HTRIGHT;//Right.
                }
                else
                {
                    if (p_pos.Y <= Border)
                        m.Result = (IntPtr)Win32.HTTOP;//Top.
                    else if (p_pos.Y >= this.Height - Border)
                        m.Result = (IntPtr)Win32.HTBOTTOM;//Bottom.
                    else
                        m.Result = (IntPtr)Win32.HTCAPTION;//Title.
                }
            }
            else
            {
                // Reporting the caption for every point of the form's own surface lets the user
                // drag the borderless window from any spot not covered by a child control.
                m.Result = (IntPtr)Win32.HTCAPTION;//Title.
            }
        }

        /// <summary>
        /// Requires a menu dictionary. Only null is rejected; an empty dictionary, as left by
        /// clear-all, passes. Playback is stopped before the modal preview opens.
        /// </summary>
        private void Preview_IB_Click(object sender, EventArgs e)
        {
            if (ParamLists.MenuInfo == null)
            {
                MsgBox.Show("Information", "\n" + "\r" + "\n" + "\r" + "\n" + "\rSet the Menu,please!", (int)SysMessageBoxButtons.OKOption);
                return;
            }
            Stop_IB_Click(null, null);
            Preview pre = new Preview();
            pre.ShowIcon = true;
            pre.ShowDialog();
        }

        /// <summary>
        /// Marshals itself onto the UI thread, since AllSizeChanged can fire from the import
        /// worker. It rewrites the label as "used / capacity" and the overflow flag: an AllSize of
        /// 5,000,000,000 with D5 shows "5.0GB / 4.5GB" and sets _discSizeTooSmall to true.
        /// </summary>
        private void UpdateDVDCapacityStr()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(UpdateDVDCapacityStr));
                return;
            }

            this.capacity_label.Text = GetFileSize(ParamLists.ListFileInfo.AllSize) + " / " + GetFileSize(DiscSize);

            _discSizeTooSmall = DiscSize < ParamLists.ListFileInfo.AllSize;
        }

        /// <summary>
        /// Opens the disc-type dropdown just below DvdType_Lable, 4 pixels to the left of its
        /// screen position.
        /// </summary>
        private void XiaLa_IB_Click(object sender, EventArgs e)
        {
            this.DVDType_cms.Width = 80;
            this.DVDType_cms.Height = 50;
            DVDType_cms.Show(
                base.PointToScreen(this.DvdType_Lable.Location).X - 4,
                base.PointToScreen(this.DvdType_Lable.Location).Y + this.DvdType_Lable.Height);
        }

        /// <summary>
        /// Switches to D5. Setting DiscSize recomputes _discSizeTooSmall first, so the IsError
        /// update that follows sees the new capacity. The capacity bar is redrawn for the new
        /// ratio.
        /// </summary>
        private void d547GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DvdType_Lable.Text = "D5 " + GetFileSize(DVD_CAPACITY_D5);
            DiscSize = DVD_CAPACITY_D5;
            this.customMenu1.Select();
            this.Caption_Pic.Invalidate();

            if (_discSizeTooSmall)
            {
                customMenu1.IsError = true;
                this.setControlEnble();
                this.setMenuEnble();
            }
            else
            {
                customMenu1.IsError = false;
                this.setControlEnble();
                this.setMenuEnble();
            }
        }

        /// <summary>
        /// Same as the D5 handler, with the D9 capacity.
        /// </summary>
        private void d985GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DvdType_Lable.Text = "D9 " + GetFileSize(DVD_CAPACITY_D9);
            DiscSize = DVD_CAPACITY_D9;
            this.customMenu1.Select();
            this.Caption_Pic.Invalidate();

            if (_discSizeTooSmall)
            {
                customMenu1.IsError = true;
                this.setControlEnble();
                this.setMenuEnble();
            }
            else
            {
                customMenu1.IsError = false;
                this.setControlEnble();
                this.setMenuEnble();
            }
        }

        /// <summary>
        /// Import flow. The chosen paths go into the static NativeConstants.OpenFiles, which
        /// ThreadAddItem reads on a new thread. Playback is stopped, a native log file is created,
        /// and the loading animation starts. The modal progress form then blocks until
        /// AddControlItem closes it.
        /// </summary>
        private void customMenu1_AddFile()
        {
            OpenFileDialog fd = new OpenFileDialog();

            if (String.IsNullOrEmpty(SelectFilePath))
            {
                fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                fd.InitialDirectory = SelectFilePath;
            }

            fd.ValidateNames = true;
            fd.AddExtension = true;
            fd.Multiselect = true;
            fd.CheckFileExists = true;
            fd.Filter = "All Supported Video Formats(*.3g2;*.3gp;*.asf;*.avi;*.DV;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf)|*.3g2;*.3gp;*.asf;*.avi;*.DV;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf;|Mobile iPhone 3GP files(*.3gp;*.3g2)|*.3gp;*.3g2|Quick Time Files(*.mov)|*.mov|DVD VOB Files(*.vob)|*.vob|MPG/MPEG2(*.mpg)|*.mpg|Windows Media Video(*.asf;*.wmv)|*.asf;*.wmv|Flash Video Files(*.flv)|*.flv|Windows AVI Video Files(*.avi)|*.avi|Real Media Files(*.rm;*'+'.rmvb)|*.rm;*.rmvb|MPEG4 Files(*.mp4)|*.mp4|MKV files(*.mkv)|*.mkv |DV(*.DV)|*.DV|All File(*.*)|*";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                OpenFilePath = new List<string>();
                this.Stop_IB_Click(null, null);

                NativeMethods.CreateLogFile();

                if (!this.Pause_IB.Visible && progressBar.CurrentSecond <= 0)
                {
                    // Invoke from the UI thread runs UpdateMouseBusy at once, on this thread.
                    this.Invoke(new Action<bool>(UpdateMouseBusy), true);
                }

                SelectFilePath = Path.GetDirectoryName(fd.FileNames[0]);

                NativeConstants.OpenFiles = fd.FileNames;

                ParameterizedThreadStart threadStart = new ParameterizedThreadStart(ThreadAddItem);
                Thread thd = new Thread(threadStart);
                Action cb = this.AddControlItem;

                // The worker starts before the progress form exists. Its callback reaches the UI
                // thread through Invoke, though, which can only be serviced once ShowDialog below
                // is pumping messages, and by then _frmProcess is set.
                thd.Start(cb);
                //进度条阻滞，防止用户操作
                this._frmProcess = new FrmProcess();
                _frmProcess.ShowDialog();
                this.setControlEnble();
            }
        }

        /// <summary>
        /// The import callback, moved onto the UI thread. It stops the busy animation, reapplies
        /// the template or the project menu, reports rejected files, then warns about an oversized
        /// total or enables Play. The progress form is closed whether or not this succeeds.
        /// </summary>
        private void AddControlItem()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(AddControlItem));
                    return;
                }
                this.UpdateMouseBusy(false);
                UpdateControl();
                this.Caption_Pic.Invalidate();
                string strMessage = "";
                //添加失败信息提示
                if (ListNotAdded.Count > 0)
                {
                    strMessage = this.GetMessageByError(ListNotAdded, "\r\n" + "\r\n" + "File was not added.\r\n");
                }
                if (ListSameName.Count > 0)
                {
                    string str = strMessage != "" ? strMessage + "\r\n" + "\r\n" + "File with the same name " : "\r\n" + "\r\n" + "File with the same name ";
                    strMessage = this.GetMessageByError(ListSameName, str);
                    strMessage += " already exists.\r\n";
                }
                if (ListNoFound.Count > 0)
                {
                    string strNoFoundMsg = strMessage != "" ? strMessage + "\r\n" + "\r\n" + "File do not exist.\r\n" : "\r\n" + "\r\n" + "File do not exist.\r\n";
                    strMessage = this.GetMessageByError(ListNoFound, strNoFoundMsg);
                }
                if (strMessage != "")
                {
                    MsgBox.Show("Information", strMessage, (int)SysMessageBoxButtons.OKOption);
                }
                if (_discSizeTooSmall)
                {
                    MsgBox.Show("Information",
                            "\n" + "\r" + "\n" + "\r" + "\n" + "\rAttention please. Added video length exceeds the capacity of inserted DVD disc.",
                            (int)SysMessageBoxButtons.OKOption);

                    this.setControlEnble();
                    this.setMenuEnble();
                }
                else
                {
                    isLoadByProj = false;
                    this.Play_IB.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", "\n" + "\r" + "\n" + "\r" + "\n" + "\rFailed to load control item.", (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("Failed to load control item, error:" + "\n" + ex.Message);
            }
            // Close form.
            if (_frmProcess != null && _frmProcess.Visible)
            {
                _frmProcess.SafeClose();
                _frmProcess = null;
            }
        }

        /// <summary>
        /// Import worker. For each path, a missing file goes to ListNoFound and a path already in
        /// ListFileInfo goes to ListSameName. Otherwise the native probe reads its media info and
        /// writes a thumbnail. Screenshots for the whole list are built afterwards, and the
        /// callback runs even if an exception was caught, so the progress form always closes.
        /// </summary>
        private void ThreadAddItem(object obj)
        {
            Action ac = obj as Action;
            try
            {
                ListNotAdded.Clear();
                ListSameName.Clear();
                ListNoFound.Clear();
                for (int i = 0; i < NativeConstants.OpenFiles.Length; i++)
                {
                    string path = NativeConstants.OpenFiles[i];
                    string name = Path.GetFileNameWithoutExtension(path);
                    if (!File.Exists(path))
                    {
                        ListNoFound.Add(name);
                        continue;
                    }
                    bool bSameName = ParamLists.ListFileInfo.Contains(path);

                    if (!bSameName)
                    {
                        // The thumbnail gets a time-stamped .bmp name under ConvertPath, so each
                        // probe writes to its own file.
                        string thumbailPathStr = ParamLists.ConvertPath + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
                        IntPtr ptr = IntPtr.Zero;
                        IntPtr pPath = Marshal.StringToHGlobalUni(path);
                        IntPtr pThumb = Marshal.StringToHGlobalUni(thumbailPathStr);

                        bool isError = true;
                        int flag = NativeMethods.GetMediaInfo(pPath, pThumb, out ptr, 0);
                        // The native call has already returned, so the two unmanaged path strings
                        // can be freed here before the result is read.
                        Marshal.FreeHGlobal(pPath);
                        Marshal.FreeHGlobal(pThumb);
                        if (0 == flag)
                        {
                            DECODER_INFO decoderInfo = (DECODER_INFO)Marshal.PtrToStructure(ptr, typeof(DECODER_INFO));

                            // A file is accepted only when it has a video stream, at least one
                            // audio stream and a positive duration, so silent videos are rejected
                            // as not added.
                            if (decoderInfo.m_bVideoStream == 0
                                || decoderInfo.m_AudioStreamCount == 0
                                || decoderInfo.m_Duration <= 0L)
                            {
                                System.Diagnostics.Trace.WriteLine("[Error] Failed add file, file=" + path + ", videoStream=" + decoderInfo.m_bVideoStream
                                    + ", audioStreamCount=" + decoderInfo.m_AudioStreamCount + ", duration=" + decoderInfo.m_Duration + ".");
                                ListNotAdded.Add(name);
                                continue;
                            }

                            // If the probe succeeded but no thumbnail file appeared, isError stays
                            // true and the file is reported as not added.
                            if (File.Exists(thumbailPathStr))
                            {
                                AddItemByMediaItem(path, name, thumbailPathStr, ref isError, decoderInfo);
                            }
                        }

                        if (isError)
                        {
                            ListNotAdded.Add(name);
                        }
                    }
                    else
                    {
                        ListSameName.Add(name);
                    }
                }

                ThumbnailManager.CreateScreenshot(ParamLists.ListFileInfo, false);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to add item, error:\n" + e.Message);
            }

            if (ac != null)
            {
                ac();
            }
        }

        /// <summary>
        /// Builds the list entry for an accepted file and adds it to ListFileInfo, which raises the
        /// list events. During a project load it replaces the fresh MediaItem and thumbnail with
        /// the saved ones, restoring trims and edits. It then adds a row to the list control and
        /// records the path.
        /// </summary>
        private void AddItemByMediaItem(string fileName, string fileNameWithoutExt, string thumbailPathStr, ref bool isError, DECODER_INFO decoderInfo)
        {
            ParamLists.fileStr = fileName;

            FileItemInfo itemInfo = new FileItemInfo();
            itemInfo.FileName = fileName;
            itemInfo.MediaItem = MediaItem.CreateMediaItem(fileName, decoderInfo);
            itemInfo.ScreenshotFolder = ParamLists.ConvertPath + @"FramPic\" + fileNameWithoutExt;
            itemInfo.Thumbnail = Image.FromFile(thumbailPathStr.Replace('\\', '/'));

            // 将此对象增加到列表中
            ParamLists.ListFileInfo.Add(itemInfo);

            if (_lstFileInfoByProject != null)
            {
                foreach (var item in _lstFileInfoByProject)
                {
                    if (item.FileName == itemInfo.FileName)
                    {
                        itemInfo.MediaItem = item.MediaItem;
                        // Sizes are recomputed because the saved MediaItem can hold a different
                        // range than the freshly probed one.
                        ParamLists.ListFileInfo.calcFileSize();

                        try
                        {
                            itemInfo.Thumbnail = item.Thumbnail;
                            // If the thumbnail file recorded in the saved item no longer exists,
                            // the saved image is written back to that path, creating its folder if
                            // needed, so later code that reads m_Thumbnail finds it.
                            if (!File.Exists(itemInfo.MediaItem.Info.m_Thumbnail))
                            {
                                if (!Directory.Exists(Path.GetDirectoryName(itemInfo.MediaItem.Info.m_Thumbnail)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(itemInfo.MediaItem.Info.m_Thumbnail));
                                }
                                itemInfo.Thumbnail.Save(itemInfo.MediaItem.Info.m_Thumbnail.Replace('\\', '/'));
                            }
                        }
                        catch (Exception exp)
                        {
                            Trace.WriteLine("[Error] Failed to save thumbnail, error:\n" + exp.Message);
                        }
                    }
                }
            }

            // The row length is the item's range in seconds: a start of 0 and an end of 90,000,000
            // give 90. It is read after any project restore, so trimmed items show their trimmed
            // length.
            object menuItem = customMenu1.AddRange(fileName, thumbailPathStr, (itemInfo.MediaItem.MediaEndPos - itemInfo.MediaItem.MediaStartPos) / 1000000L);
            customMenu1.SetItemAudioStreams(menuItem, itemInfo.MediaItem, ParamLists.IsVideo(itemInfo.MediaItem.FileName));

            TotalFilePath.Add(fileName);
            OpenFilePath.Add(fileName);
            customMenu1.GetSelectMenuItem(fileName).Panelstate = 2;
            ParamLists.CheckSaveProject = true;
            isError = false;
        }

        /// <summary>
        /// Appends every entry to Message as "\"name\",". For example, the list ["a","b"] after "X"
        /// gives "X\"a\",\"b\",". An empty list returns Message unchanged.
        /// </summary>
        private string GetMessageByError(List<string> list, string Message)
        {
            string strMessage = Message;
            for (int i = 0; i < list.Count; i++)
            {
                strMessage += "\"" + list[i].ToString() + "\",";
            }
            return strMessage;
        }

        /// <summary>
        /// After an import, either reapplies a template (the user's last pick, otherwise the
        /// default), which rebuilds MenuInfo, or, for a project load with a saved menu, keeps that
        /// menu and only refreshes the enabled states.
        /// </summary>
        private void UpdateControl()
        {
            this.customMenu1.Select();
            this.customizeForm.isNew = true;
            if (!isLoadByProj || ParamLists.MenuInfo == null)
            {
                if (ClickThumi != string.Empty)
                {
                    //先判断一下，是否重新切换了模板
                    subItem_ItemClick(ClickThumi);
                }
                else
                {
                    subItem_ItemClick(NowThumi);
                }
            }
            else
            {
                setControlEnble();
            }
            customMenu1.setEnble();
            setMenuEnble();
        }

        /// <summary>
        /// True shows a wait cursor and plays the loading animation on top of the player area;
        /// false restores the cursor and stops and hides the animation.
        /// </summary>
        private void UpdateMouseBusy(bool isBusy)
        {
            if (isBusy)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UrlFalshs.BringToFront();
                this.UrlFalshs.Visible = true;
                this.UrlFalshs.Play();
                this.UrlFalshs.Refresh();
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UrlFalshs.Stop();
                this.UrlFalshs.Visible = false;
            }
        }

        /// <summary>
        /// Draws the capacity indicator. In image mode the fill width is DaoruCaptionImage.Width *
        /// AllSize / DiscSize, so a 60-pixel fill image with exactly half a D5 disc used draws 30
        /// pixels. Otherwise it picks one 73x47 frame from the Table sprite sheet according to
        /// getCaption.
        /// </summary>
        private void Caption_Pic_Paint(object sender, PaintEventArgs e)
        {
            if (AllCapacityImage != null && DaoruCaptionImage != null)
            {
                e.Graphics.DrawImage(AllCapacityImage, 0, 0);
                int ScrollWidth = (int)(DaoruCaptionImage.Width * ParamLists.ListFileInfo.AllSize / DiscSize);
                e.Graphics.DrawImage(DaoruCaptionImage,
                    new Rectangle(0, (AllCapacityImage.Height - DaoruCaptionImage.Height) >> 1, ScrollWidth, AllCapacityImage.Height),
                    0, 0, ScrollWidth, DaoruCaptionImage.Height, GraphicsUnit.Pixel);
            }
            else
            {
                Bitmap image = Properties.Resources.Table;
                Rectangle rect = new Rectangle(0, 0, 73, 47);
                int captionFrame = this.getCaption();
                if (captionFrame == 0)
                {
                    using (Bitmap cut = KiCut(image, 0, 0, 73, 47))
                    {
                        e.Graphics.DrawImage(cut, rect);
                    }
                }
                else if (captionFrame < 13)
                {
                    using (Bitmap cut = KiCut(image, 73 * captionFrame, 0, 73, 47))
                    {
                        e.Graphics.DrawImage(cut, rect);
                    }
                }
                else
                {
                    using (Bitmap cut = KiCut(image, 73 * (26 - captionFrame), 54, 73, 47))
                    {
                        e.Graphics.DrawImage(cut, rect);
                    }
                }
                image.Dispose();
            }
        }

        /// <summary>
        /// Divides fileDuration by DiscSize*60/28 and rounds with Convert.ToInt32, then caps the
        /// result at 26, the last sprite frame. A zero duration gives frame 0.
        /// </summary>
        private int getCaption()
        {
            int capLength = 0;

            double sTime = (((DiscSize * 60) / 28));
            if (fileDuration == 0)
            {
                capLength = 0;
            }
            else
            {
                capLength = Convert.ToInt32(fileDuration / sTime);
            }

            capLength = (capLength >= 26 ? 26 : capLength);

            return capLength;
        }

        /// <summary>
        /// Copies a rectangle out of b into a new bitmap that the caller owns and disposes. It
        /// returns null for a null source, a start outside the image, or any drawing error. A
        /// rectangle that runs past an edge is clipped: 73 wide at StartX 949 on a 1000-pixel image
        /// becomes 51 wide.
        /// </summary>
        private Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            if (
                StartX >= w
                || StartY >= h)
            {
                return null;
            }
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            try
            {
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, b.PixelFormat);
                Graphics g = Graphics.FromImage(bmpOut);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpOut;
            }
            catch
            {
                return null;
            }
        }

        #endregion Common private method End

        /// <summary>
        /// Moves itself onto the UI thread, then enables delete, clear, preview, burn, play and the
        /// template side bar only while ParamLists.VideoCount is positive.
        /// </summary>
        private void ListFileInfo_FileListChanged(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, System.EventArgs>(ListFileInfo_FileListChanged), new object[] { sender, e });
                return;
            }
            bool isEmpty = ParamLists.VideoCount <= 0;

            customMenu1.SetDeleteButtonEnabled(!isEmpty);
            this.removeToolStripMenuItem.Enabled = !isEmpty;
            this.clearAllToolStripMenuItem.Enabled = !isEmpty;

            this.Preview_IB.Enabled = !isEmpty;
            this.Burn_IB.Enabled = !isEmpty;
            this.Play_IB.Enabled = !isEmpty;
            this.customSideBar1.Enabled = !isEmpty;
            this.setControlEnble();
        }

        /// <summary>
        /// Handles removal from the list control. When no items remain, it runs the full clear-all
        /// instead. Otherwise it deletes the file data, stops playback if that file was selected,
        /// and rebuilds the menu dictionary. The selected path then becomes newFilePath.
        /// </summary>
        private void customMenu1_ClearFile(string FilePath, string newFilePath)
        {
            // A caption length of zero or less means the list control has no items left.
            if (customMenu1.getCaptionLength() <= 0L)
            {
                clearAllToolStripMenuItem_Click(null, null);
                return;
            }

            if (string.IsNullOrEmpty(FilePath))
            {
                return;
            }

            ParamLists.ListFileInfo.DeleteByFileName(FilePath);
            if (ParamLists.fileStr == FilePath)
            {
                Stop_IB_Click(null, null);
            }

            TotalFilePath.Remove(FilePath);
            customizeForm.isNew = true;
            ParamLists.MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
            customizeForm.getAllVideoStyle();
            customizeForm.setMenuToDic();
            this.customMenu1.Select();
            customMenu1.setEnble();
            this.Caption_Pic.Invalidate();
            if (!_discSizeTooSmall)
            {
                customMenu1.IsError = false;
            }
            this.setControlEnble();
            this.setMenuEnble();
            ParamLists.fileStr = newFilePath;
            ParamLists.CheckSaveProject = true;
        }

        /// <summary>
        /// Raised after the list control reorders its items. ListFileInfo is reordered to the
        /// control's ListFile, and TotalFilePath is replaced by it, so saved projects keep the
        /// displayed order.
        /// </summary>
        private void customMenu1_ChangeVideoNum()
        {
            // Sort.
            ParamLists.ListFileInfo.Reordering(customMenu1.ListFile.ToArray());
            TotalFilePath = customMenu1.ListFile;
            ParamLists.CheckSaveProject = true;
            this.customizeForm.isNew = true;
        }

        /// <summary>
        /// Formats with decimal units and one decimal place: 1,500,000 gives "1.5MB", 999 gives
        /// "1.0KB" (0.999 rounds up) and 0 gives "0.0KB".
        /// </summary>
        private string GetFileSize(long bytes)
        {
            float size;
            string unit = "";
            if (bytes >= 1000000000L)
            {
                size = bytes / 1e+09f;
                unit = "GB";
            }
            else if (bytes >= 1000000L)
            {
                size = bytes / 1e+06f;
                unit = "MB";
            }
            else
            {
                size = bytes / 1000f;
                unit = "KB";
            }
            string sizeStr = size.ToString("0.0");
            return sizeStr + unit;
        }

        /// <summary>
        /// Besides returning the text, stores the total duration in fileDuration, which getCaption
        /// uses to pick the indicator frame.
        /// </summary>
        public String getFileDuration()
        {
            fileDuration = ParamLists.ListFileInfo.AllDurationSeconds;
            String time = returnMinutes(Convert.ToInt32(fileDuration));

            return time + " min";
        }

        /// <summary>
        /// Stops playback and shows the settings dialog. On OK, an IsRegist of exactly 1 first
        /// brings up registration with isLoad set, and Std builds refresh the registration buttons.
        /// The Burn dialog then runs; No reports failure, Yes reports success, and any other result
        /// shows nothing.
        /// </summary>
        private void Burn_IB_Click(object sender, EventArgs e)
        {
            try
            {
                Stop_IB_Click(null, null);
                this.objSet.ObjMain = this;
                if (this.objSet.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (ParamLists.IsRegist == 1)
                    {
                        Regist rg = new Regist();
                        rg.isLoad = true;
                        rg.objMainForm = this;
                        rg.ShowDialog();
                    }

                    if (ReleaseInfo.VersionType.Equals("Std"))
                    {
                        this.Regist_IB.Visible = ParamLists.IsRegist != 0;
                        this.Purchase_IB.Visible = ParamLists.IsRegist != 0;
                    }

                    Burn bn = new Burn();
                    DialogResult dr = bn.ShowDialog();
                    if (dr == DialogResult.No)
                    {
                        MsgBox.Show("Information", "\n\n\n\n\tFailed to burn!", (int)SysMessageBoxButtons.OKOption);
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        MsgBox.Show("Information", "\n\n\n\n\tBurn Successfully!", (int)SysMessageBoxButtons.OKOption);
                    }
                }
            }
            catch (Exception exp)
            {
                MsgBox.Show("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rFailed to burn, error:" + exp.Message,
                        (int)SysMessageBoxButtons.OKOption);
            }
        }

        /// <summary>
        /// Plays the clicked item: its MediaItem is marshalled into unmanaged memory, rendered into
        /// Player_Panel at panel size, and the memory released. The buttons switch to the playing
        /// layout before the result is checked. Only a result of 0 resets the position, starts the
        /// 1-second tick and registers this window for the native end message.
        /// </summary>
        private void customMenu1_ItemMouseClick(string FilePath)
        {
            int playerRes = 0;
            this.Player_Panel.Invalidate();
            var fileInfo = ParamLists.ListFileInfo[FilePath];
            if (fileInfo == null)
            {
                MsgBox.Show("Information", "\r" + "\n" + "\r" + "\n" + "\r" + "\nFile info not found.", (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("[Error] File info not found in ItemMouseClick, file=" + FilePath + ".");
                ParamLists.ListFileInfo.WriteAllFileToLog();
                return;
            }
            else
            {
                MediaItem objPlayerConverter = fileInfo.MediaItem;

                IntPtr ptrPlayerConverter = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(objPlayerConverter));
                System.Runtime.InteropServices.Marshal.StructureToPtr(objPlayerConverter, ptrPlayerConverter, false);
                playerRes = NativeMethods.VideoConverter_Render(ptrPlayerConverter,
                                                            this.Player_Panel.Handle,
                                                            this.Player_Panel.Width,
                                                            this.Player_Panel.Height,
                                                            1,
                                                            IntPtr.Zero,
                                                            this.Player_Panel.Width,
                                                            this.Player_Panel.Height);
                // DestroyStructure releases memory held by the marshalled fields before
                // FreeHGlobal releases the block itself.
                Marshal.DestroyStructure(ptrPlayerConverter, typeof(MediaItem));
                Marshal.FreeHGlobal(ptrPlayerConverter);

                VideoSeconds = Convert.ToInt32(fileInfo.MediaItem.Info.m_Duration / 1000000);
                this.progressBar.VideoSecond = VideoSeconds;

                this.Player_Panel.Visible = true;
                this.Player_Panel.BringToFront();
                this.Play_IB.Visible = false;
                this.Pause_IB.Visible = true;

                this.Stop_IB.Visible = true;
                this.Stop_IB.Enabled = true;

                this.NowDuration_Label.Text = "00:00:00" + "/" + ParamLists.returnFullTimes(VideoSeconds);
                if (playerRes == 0)
                {
                    this.progressBar.CurrentSecond = 0;
                    ProgressBar_Scoll.Start();
                    ParamLists.fileStr = FilePath;
                    NativeMethods.Dvdmark_SetMessageHwind(Handle);
                }
                this.progressBar.Enabled = playerRes == 0;
            }
        }

        /// <summary>
        /// A single click only selects: playback stops and Play becomes available for the new
        /// fileStr.
        /// </summary>
        private void customMenu1_MouseClick(string FilePath)
        {
            this.Stop_IB_Click(null, null);
            ParamLists.fileStr = FilePath;

            this.Play_IB.Visible = true;
            this.Play_IB.Enabled = true;
        }

        /// <summary>
        /// Applies the audio choice from a list row to its file, with the row's Caption as the key.
        /// Index -1 turns audio off; any other index turns it on and selects that stream. When the
        /// row is the file now playing, the item is rendered again with the new settings and seeked
        /// back to the current time, so playback continues from the same point.
        /// </summary>
        private void customMenu1_AudioStreamChanged(object sender, EventArgs e)
        {
            CustomMenuItem theItem = sender as CustomMenuItem;
            if (theItem == null)
            {
                return;
            }

            var fileInfo = ParamLists.ListFileInfo[theItem.Caption];
            if (fileInfo == null)
            {
                MsgBox.Show("Information", "\r" + "\n" + "\r" + "\n" + "\r" + "\nFile info not found.", (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("[Error] File info not found in AudioStreamChanged, file=" + theItem.Caption + ".");
                ParamLists.ListFileInfo.WriteAllFileToLog();
                return;
            }

            MediaItem mediaItem = fileInfo.MediaItem;
            if (theItem.AudioStreamIndex != -1)
            {
                mediaItem.AudioDisable = 0;
                mediaItem.AudioStreamIndex = theItem.AudioStreamIndex;
            }
            else
            {
                mediaItem.AudioDisable = 1; // No.
            }
            fileInfo.MediaItem = mediaItem;

            if (theItem.Caption == ParamLists.fileStr)
            {
                long nowPlayTime = VideoPlayer.GetCurrentTime();
                // A time of zero or less means nothing is playing, and the new setting takes
                // effect on the next play.
                if (nowPlayTime <= 0)
                {
                    return;
                }

                int playerSize = Marshal.SizeOf(mediaItem);
                // Cbsize is set before rendering in Play_IB_Click, so a value of zero or less
                // means the item was never prepared for rendering and no re-render is attempted.
                if (mediaItem.Cbsize > 0)
                {
                    IntPtr ptrPlayerConverter = System.Runtime.InteropServices.Marshal.AllocHGlobal(playerSize);
                    System.Runtime.InteropServices.Marshal.StructureToPtr(mediaItem, ptrPlayerConverter, false);

                    // Invoke is synchronous, so the native calls finish on the UI thread before
                    // the unmanaged copy is destroyed and freed below.
                    this.Invoke(new Action(delegate()
                       {
                           NativeMethods.VideoConverter_Render(ptrPlayerConverter,
                                                            this.Player_Panel.Handle,
                                                            Player_Panel.Width,
                                                            Player_Panel.Height,
                                                            1,
                                                            IntPtr.Zero,
                                                            Player_Panel.Width,
                                                            Player_Panel.Height);
                           
                           NativeMethods.Dvdmark_RenderSeek(nowPlayTime);
                       })); 
                    Marshal.DestroyStructure(ptrPlayerConverter, typeof(MediaItem));
                    Marshal.FreeHGlobal(ptrPlayerConverter);
                }
            }
        }

        /// <summary>
        /// Resumes a paused item. Otherwise it renders the fileStr item from the start and takes
        /// its duration for the progress bar. Only a zero result switches the state to Played,
        /// starts the tick, registers this window for native messages and sets the playing button
        /// layout.
        /// </summary>
        private void Play_IB_Click(object sender, EventArgs e)
        {
            int playerRes = -1;
            if (ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused)
            {
                playerRes = NativeMethods.DvdMark_Resume();
            }
            else
            {
                this.Player_Panel.Invalidate();

                var fileInfo = ParamLists.ListFileInfo[ParamLists.fileStr];
                if (fileInfo == null)
                {
                    MsgBox.Show("Information", "\r" + "\n" + "\r" + "\n" + "\r" + "\nFile info not found.", (int)SysMessageBoxButtons.OKOption);
                    Trace.WriteLine("[Error] File info not found in play button, file=" + ParamLists.fileStr + ".");
                    ParamLists.ListFileInfo.WriteAllFileToLog();
                    return;
                }

                MediaItem item = fileInfo.MediaItem;
                // Stores the marshalled size in the item before copying it, which is also the
                // Cbsize that customMenu1_AudioStreamChanged checks later.
                item.Cbsize = Marshal.SizeOf(item);//Structure size.

                IntPtr intptr = Marshal.AllocHGlobal(item.Cbsize);
                Marshal.StructureToPtr(item, intptr, false);

                playerRes = NativeMethods.VideoConverter_Render(intptr,
                                                                this.Player_Panel.Handle,
                                                                this.Player_Panel.Width,
                                                                this.Player_Panel.Height,
                                                                1,
                                                                IntPtr.Zero,
                                                                this.Player_Panel.Width,
                                                                this.Player_Panel.Height);
                Marshal.DestroyStructure(intptr, typeof(MediaItem));
                Marshal.FreeHGlobal(intptr);
                VideoSeconds = Convert.ToInt32(fileInfo.MediaItem.Info.m_Duration / 1000000);
                this.progressBar.VideoSecond = VideoSeconds;
            }

            if (playerRes == 0)//Call success
            {
                ParamLists.Playerstatus = ParamLists.PlayerStatus.Played;
                ProgressBar_Scoll.Start();
                NativeMethods.Dvdmark_SetMessageHwind(Handle);

                this.Player_Panel.Visible = true;
                this.Pause_IB.Visible = true;
                this.Pause_IB.Enabled = true;
                this.Play_IB.Visible = false;
                this.Play_IB.Enabled = false;
                this.Stop_IB.Enabled = true;
                this.progressBar.Enabled = playerRes == 0;
            }
        }

        /// <summary>
        /// Pauses the native player, switches to the Play button, and stops the tick so the
        /// position display stays frozen.
        /// </summary>
        private void Pause_IB_Click(object sender, EventArgs e)
        {
            NativeMethods.DvdMark_Pause();
            PauseStatusByBtn();
            ProgressBar_Scoll.Stop();
            ParamLists.Playerstatus = ParamLists.PlayerStatus.Paused;
        }

        /// <summary>
        /// Ends native playback and returns every player control to idle: panel hidden, Play shown,
        /// Stop disabled, position and time reset. Import, clip, edit, preview, burn, clear and
        /// selection all call it first.
        /// </summary>
        private void Stop_IB_Click(object sender, EventArgs e)
        {
            NativeMethods.DvdMark_Abort();
            ParamLists.Playerstatus = ParamLists.PlayerStatus.Stopped;

            this.Player_Panel.Visible = false;
            this.Pause_IB.Visible = false;
            this.Play_IB.Visible = true;
            this.Play_IB.Enabled = true;
            this.Stop_IB.Enabled = false;

            ProgressBar_Scoll.Stop();
            this.progressBar.CurrentSecond = 0;
            this.progressBar.Enabled = false;
            this.NowDuration_Label.Text = "00:00:00" + "/" + "00:00:00";
        }

        /// <summary>
        /// Acts only while the user is dragging the knob (IsMove). It seeks to currentValue seconds
        /// (75 becomes 75,000,000) and resumes so the new frame is drawn. A paused item is paused
        /// again, so dragging keeps its play or pause state, and the time text is refreshed from
        /// the player.
        /// </summary>
        private void progressBar_ScollLactionChange(int currentValue)
        {

            if (this.progressBar.IsMove)
            {
                NativeMethods.Dvdmark_RenderSeek((long)currentValue * 1000000);
                NativeMethods.DvdMark_Resume();
                if (ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused)
                {
                    NativeMethods.DvdMark_Pause();
                    PauseStatusByBtn();
                }
                else
                {
                    PlayStatusByBtn();
                }

                NowDuration_Label.Text = ParamLists.returnFullTimes(Convert.ToInt32(NativeMethods.DvdMark_GetCurrentTime() / 1000000)) + "/" + ParamLists.returnFullTimes(VideoSeconds);
            }
        }

        /// <summary>
        /// Runs every 1000 ms while playing, copying the player's position in whole seconds into
        /// the bar and the time label.
        /// </summary>
        private void ProgressBar_Scoll_Tick(object sender, EventArgs e)
        {
            this.progressBar.CurrentSecond = Convert.ToInt32(NativeMethods.DvdMark_GetCurrentTime() / 1000000);
            NowDuration_Label.Text = ParamLists.returnFullTimes(Convert.ToInt32(NativeMethods.DvdMark_GetCurrentTime() / 1000000)) + "/" + ParamLists.returnFullTimes(VideoSeconds);
        }

        /// <summary>
        /// 设置主界面按钮状态
        /// </summary>
        public void setControlEnble()
        {
            // Preview from the menu needs the Preview button enabled and no size error; import is
            // blocked while the list is in error.
            this.dVDProjectToolStripMenuItem.Enabled = (this.Preview_IB.Enabled && !customMenu1.IsError);
            this.selectFileToolStripMenuItem.Enabled = (!customMenu1.IsError);
        }

        /// <summary>
        /// 设置菜单按钮状态
        /// </summary>
        public void setMenuEnble()
        {
            // The move menu items follow the list control's own move availability, which depends
            // on the selected row.
            this.moveUpToolStripMenuItem.Enabled = customMenu1.isMoveUpEnble;
            this.moveDownToolStripMenuItem.Enabled = customMenu1.isMoveDownEnble;
        }

        /// <summary>
        /// Returns the duration in minutes with two decimals. The hour, minute and second parts are
        /// added back as hour*60 + minute + second/60, so 3725 s becomes 1 h, 2 min, 5 s and then
        /// 62.083, shown as "62.08", the same as 3725/60.
        /// </summary>
        public static string returnMinutes(int theSecond)
        {
            int hour = 0;
            int minute = 0;
            int second = 0;
            hour = Convert.ToInt32(Math.Floor((double)theSecond / 3600));
            if (hour > 0)
            { //大于一小时的正常显示

                minute = Convert.ToInt32(Math.Floor((double)(theSecond - hour * 3600) / 60));
                if (minute > 0)
                {
                    second = theSecond - hour * 3600 - minute * 60;
                }
                else
                {
                    second = theSecond - hour * 3600 - 0;
                }
            }
            else//小于一小时的情况下

            {
                minute = Convert.ToInt32(Math.Floor((double)theSecond / 60));
                if (minute > 0)//大于一分钟

                {
                    second = theSecond - minute * 60;
                }
                else//小于一分钟

                {
                    second = theSecond;
                }
            }

            String time;

            time = (hour * 60 + minute + (second / 60.0)).ToString("0.00");

            return time;
        }

        /// <summary>
        /// Handles the messages the native player sends to this window. At the end of rendering it
        /// seeks to 0 and resumes, so a previewed item loops. Every message still goes on to the
        /// base DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_RENDER_END:
                    NativeMethods.Dvdmark_RenderSeek(0);
                    NativeMethods.DvdMark_Resume();
                    break;
                case MSG_THREAD_END:
                    break;
            }
            base.DefWndProc(ref m);
        }

        //playerstatus

        private void PlayStatusByBtn()
        {
            this.Play_IB.Visible = false;
            this.Play_IB.Enabled = false;
            this.Pause_IB.Visible = true;
            this.Pause_IB.Enabled = true;
            this.Stop_IB.Enabled = true;
        }

        /// <summary>
        /// Paused layout: Play shown and usable, Pause hidden. Stop is disabled too.
        /// </summary>
        private void PauseStatusByBtn()
        {
            this.Play_IB.Visible = true;
            this.Play_IB.Enabled = true;
            this.Pause_IB.Visible = false;
            this.Pause_IB.Enabled = false;
            this.Stop_IB.Enabled = false;
        }

        /// <summary>
        /// Does nothing with an empty list. The first save asks for a file name; later saves reuse
        /// ParamLists.ProjectFilePath. The worker is started from the message loop of the modal
        /// progress form, and the finally block of SaveProjectByString closes that form.
        /// </summary>
        private void SaveProject_toolItem_Click(object sender, EventArgs e)
        {
            if (ParamLists.VideoCount <= 0)
            {
                return;
            }

            if (ParamLists.ProjectFilePath == "")
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.DefaultExt = "dvdMarkProj";
                sfd.Filter = "Project File(*.dvdMarkProj)|*.dvdMarkProj";
                sfd.FileName = "Untitled";
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ParamLists.ProjectFilePath = sfd.FileName;
            }
            Thread thd = new Thread(SaveProjectByString) { IsBackground = true };
            this.BeginInvoke(new Action(thd.Start));
            ParamLists.CheckSaveProject = false;
            this._frmProcess = new FrmProcess();
            _frmProcess.ShowDialog();
        }

        /// <summary>
        /// Writes GetSerializationData to the project path with BinaryFormatter, overwriting any
        /// existing file. On failure it shows the error, logs the stack, and clears ProjectFilePath
        /// so the next save asks for a path again. The stream and any open progress form are closed
        /// in every case.
        /// </summary>
        private void SaveProjectByString()
        {
            FileStream fs = null;
            try
            {
                string fileName = ParamLists.ProjectFilePath;
                SerializationDataItem data = GetSerializationData();
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, data);
            }
            catch (Exception e)
            {
                MsgBox.Show("Information",
                        "\n" + "\r" + "\n" + "\r" + "\n" + "\rFiles lost in the specified location, error:\n" + e.Message,
                        (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("[Error] Failed to save project, error:\n" + e.Message + "\n,stack:\n" + e.StackTrace);
                ParamLists.ProjectFilePath = "";
                return;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }

                if (this._frmProcess != null)
                {
                    _frmProcess.SafeClose();
                    _frmProcess = null;
                }
            }
        }

        /// <summary>
        /// The project holds the path list, menu music and background, the active menu dictionary
        /// and text settings, and the data of every file item.
        /// </summary>
        private SerializationDataItem GetSerializationData()
        {
            return new SerializationDataItem
            {
                FilePath = this.TotalFilePath,
                MenuMusicPath = ParamLists.musicPath,
                MenuBGPath = ParamLists.CustomizeBgPath,
                currUsedDvdMenuInfo = ParamLists.MenuInfo,
                ListFileInfo = ParamLists.ListFileInfo.GetData(),
                currUsedTextInfo = ParamLists.textInfo,
            };
        }

        /// <summary>
        /// Always asks for a new file and saves on the calling thread with no progress form, then
        /// clears the unsaved flag.
        /// </summary>
        private void SaveAs_toolItem_Click(object sender, EventArgs e)
        {
            if (ParamLists.VideoCount <= 0)
            {
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "dvdMarkProj";
            sfd.Filter = "Project File(*.dvdMarkProj)|*.dvdMarkProj";
            sfd.FileName = "Untitled";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ParamLists.ProjectFilePath = sfd.FileName;
            }
            else
            {
                return;
            }

            SaveProjectByString();
            ParamLists.CheckSaveProject = false;
        }

        /// <summary>
        /// Although several files can be selected, only FileName, the first choice, is opened.
        /// Native playback is aborted and the current project cleared before loading.
        /// </summary>
        private void OpenProject_toolItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ValidateNames = true;
            ofd.AddExtension = true;
            ofd.Multiselect = true;
            ofd.CheckFileExists = true;
            ofd.RestoreDirectory = true;
            ofd.Filter = "All Supported Video Formats(*.dvdMarkProj)|*.dvdMarkProj";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                NativeMethods.DvdMark_Abort();
                this.clearAllToolStripMenuItem_Click(null, null);

                ParamLists.ProjectFilePath = ofd.FileName;

                OpenProject(ParamLists.ProjectFilePath);
            }
        }

        /// <summary>
        /// Loads a project: deserializes it with SerializationDataBinder, restores the menu
        /// settings, and re-imports the saved paths through the same ThreadAddItem pipeline as a
        /// normal import, with isLoadByProj and _lstFileInfoByProject set so saved item settings
        /// are reapplied. It then selects the matching template in the side bar and gives
        /// customizeForm the saved menu.
        /// </summary>
        private void OpenProject(string fileName)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName,
                                    FileMode.Open,
                                    FileAccess.Read);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new SerializationDataBinder();
                SerializationDataItem readData = bf.Deserialize(fs) as SerializationDataItem;
                // The as cast yields null when the stream holds some other type, which is reported
                // as a corrupted project.
                if (readData == null)
                {
                    MsgBox.Show("Information", "\n\nThe project file is corrupted.", (int)SysMessageBoxButtons.OKOption);
                    return;
                }

                this.progressBar.CurrentSecond = 0;
                this.Play_IB.Visible = true;
                this.Play_IB.Enabled = false;
                this.Pause_IB.Visible = false;
                this.progressBar.Enabled = false;
                ProgressBar_Scoll.Stop();
                List<string> filePath = readData.FilePath;
                ParamLists.musicPath = readData.MenuMusicPath;
                ParamLists.MenuFont = readData.MenuTextFont;
                ParamLists.MenuStr = readData.MenuText;
                ParamLists.MenuColor = readData.MenuColor;
                ParamLists.CustomizeBgPath = readData.MenuBGPath;
                ParamLists.MenuInfo = readData.currUsedDvdMenuInfo;
                if (readData.ListFileInfo != null)
                {
                    _lstFileInfoByProject = readData.ListFileInfo;
                }

                if (readData.currUsedTextInfo == null)
                {
                    ParamLists.textInfo = new Dictionary<int, UtilityHelper.TextInfo>();
                }
                else
                {
                    ParamLists.textInfo = readData.currUsedTextInfo;
                }

                isLoadByProj = true;
                NativeMethods.CreateLogFile();
                // From the UI thread, as when called from MainForm_Load or the menu, Invoke runs
                // the busy animation at once.
                this.Invoke(new Action<bool>(UpdateMouseBusy), true);
                if (filePath != null)
                {
                    if (filePath.Count > 0)
                    {
                        SelectFilePath = Path.GetDirectoryName(filePath[0]);
                        NativeConstants.OpenFiles = filePath.ToArray();
                    }
                }

                ParameterizedThreadStart threadStart = new ParameterizedThreadStart(ThreadAddItem);
                Thread thd = new Thread(threadStart);
                Action cb = this.AddControlItem;

                thd.Start(cb);
                this._frmProcess = new FrmProcess();
                _frmProcess.ShowDialog();
                _lstFileInfoByProject = null;

                //多个文件，当有一个不需要改变模板的时候，有可能出错
                if (ParamLists.MenuInfo != null && ParamLists.MenuInfo.Count > 0)
                {
                    CustomSideBarItem item = null;
                    for (int i = 0; i < customSideBar1.SideBarItems.Count; i++)
                    {
                        for (int j = 0; j < customSideBar1.SideBarItems[i].ListSubItem.Count; j++)
                        {
                            if (customSideBar1.SideBarItems[i].ListSubItem[j].GetType().ToString() == "daltavik.Controls.CustomSideBarSubItem")
                            {
                                CustomSideBarSubItem currItem = customSideBar1.SideBarItems[i].ListSubItem[j];
                                if (currItem.ThumbnailName == ParamLists.MenuInfo[0].thumImage)
                                {
                                    this.ClickThumi = currItem.ThumbnailName;
                                    customSideBar1.SideBarItems[i].NextSelectSubItem = currItem;
                                    customSideBar1.SideBarItems[i].NextSelectSubItem.IsMouseDown = true;
                                    item = customSideBar1.SideBarItems[i];

                                }
                                else
                                {
                                    customSideBar1.SideBarItems[i].ListSubItem[j].IsMouseDown = false;
                                }
                            }
                        }
                    }

                    if (item != null)
                    {
                        item.IsExpand = true;
                        item.innerPanel.Select();
                        item.Focus();

                        item.AddSubItem();
                        item.Invalidate();
                    }
                }

                // These lookups need MenuInfo to contain key 0 and its thumImage in
                // dicDVDMenuInfo. Otherwise the exception is reported as "Import error", after the
                // files have already been imported.
                customizeForm.cusDvdMenuInfo = ParamLists.dicDVDMenuInfo[ParamLists.MenuInfo[0].thumImage];
                customizeForm.menuFilePath = ParamLists.MenuInfo[0].thumImage;
                customizeForm.menuName = ParamLists.MenuInfo[0].thumImage;
                customizeForm.isCreate = false;
                customizeForm.getAllVideoStyle();

                customMenu1.IsError = false;
                this.setControlEnble();
            }
            catch (Exception e)
            {
                MsgBox.Show("Information", "\n\r\n\r\n\rImport error", (int)SysMessageBoxButtons.OKOption);
                Trace.WriteLine("[ERROR]Import error, message:\n" + e.Message);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// With items and unsaved changes, offers to save first. Yes saves, asking for a path when
        /// there is none, and cancelling that dialog abandons the new project. Cancel abandons it
        /// too, and No discards. Everything is then cleared, the path forgotten, and the D5 handler
        /// run so capacity, label and error state are reset.
        /// </summary>
        private void NewProject_toolItem_Click(object sender, EventArgs e)
        {
            if (ParamLists.VideoCount > 0
                && ParamLists.CheckSaveProject)
            {
                String yesnocancel = MsgBoxQuXiao.QuXiaoShow("Information", "\n" + "\r" + "\n" + "\r" + "\n" + "\rSave the changes on the project?", (int)SysMessageBoxButtons.YesNoCancelOption);
                if (yesnocancel == "Yes")
                {
                    if (ParamLists.ProjectFilePath == "")
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.DefaultExt = "dvdMarkProj";
                        sfd.Filter = "Project File(*.dvdMarkProj)|*.dvdMarkProj";
                        sfd.FileName = "Untitled";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            ParamLists.ProjectFilePath = sfd.FileName;
                        }
                        else
                        {
                            return;
                        }
                    }
                    SaveProjectByString();
                }
                else if (yesnocancel == "Cancel")
                {
                    return;
                }
            }

            this.customMenu1.ClearAll();
            TotalFilePath.Clear();
            ParamLists.ProjectFilePath = "";
            Stop_IB_Click(null, null);
            ParamLists.ListFileInfo.Clear();
            if (ParamLists.MenuInfo != null)
            {
                ParamLists.MenuInfo.Clear();
            }
            ParamLists.CheckSaveProject = true;
            this.progressBar.Enabled = false;
            this.Play_IB.Enabled = false;
            this.Stop_IB.Enabled = false;
            this.NowDuration_Label.Text = "00:00:00" + "/" + "00:00:00";
            d547GToolStripMenuItem_Click(null, null);
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.I))
            {
                //Ctrl+"I"(import file)
                if (selectFileToolStripMenuItem.Enabled)
                {
                    selectFileToolStripMenuItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N))
            {
                //Ctrl+"N"(new)
                if (NewProject_toolItem.Enabled)
                {
                    NewProject_toolItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.S))
            {
                //Ctrl+"S"(save)
                if (SaveProject_toolItem.Enabled)
                {
                    SaveProject_toolItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.O))
            {
                //Ctrl+"O"(open)
                if (OpenProject_toolItem.Enabled)
                {
                    OpenProject_toolItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == (Keys.Control | Keys.Shift)) && (e.KeyCode == Keys.S))
            {
                //Ctrl+Shift+"S"(save as)
                if (NewProject_toolItem.Enabled)
                {
                    SaveAs_toolItem_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == (Keys.Alt) && (e.KeyCode == Keys.F4))
            {
                //Alt+"F4"(exit)
                if (exitToolStripMenuItem.Enabled && Form.ActiveForm == this)
                {
                    exitToolStripMenuItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.U))
            {
                //Ctrl+"U"(Move up)
                if (moveUpToolStripMenuItem.Enabled)
                {
                    moveUpToolStripMenuItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.D))
            {
                //Ctrl+"D"(Move down)
                if (moveDownToolStripMenuItem.Enabled)
                {
                    moveDownToolStripMenuItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.R))
            {
                //Ctrl+"R"(Remove item)
                if (removeToolStripMenuItem.Enabled)
                {
                    removeToolStripMenuItem_Click(null, null);
                }
            }
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.Delete))
            {
                //Ctrl+"Delete"(clear all)
                if (clearAllToolStripMenuItem.Enabled)
                {
                    clearAllToolStripMenuItem_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Alt+F4 on this active form goes to the close prompt, and the key is marked handled.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Form.ActiveForm == this) && e.KeyCode == Keys.F4 && e.Alt)
            {
                this.imageButton2_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same buy URL as the purchase button.
        /// </summary>
        private void Order_Item_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, BuyInfo.getBuyNowUrl(ReleaseInfo.IsRegnow));
        }

        /// <summary>
        /// Moves the borderless window by handing the press to the system move loop. Mouse capture
        /// is released first so the move loop can take the mouse.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag the borderless form (WM_SYSCOMMAND, SC_MOVE | HTCAPTION).
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
        }
    }
}
