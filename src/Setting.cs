/*
 * Runs the settings dialog that collects disc and output options before a DVD or ISO job and
 * stores them in the static ParamLists state for the rest of the program. On load, GetDiscInfo
 * scans the logical drives through Interface and keeps the optical drives that report all three
 * write modes. Start then fills the destination combo and selects the first drive with
 * Rec_SetDriver. OK_IB_Click checks the inputs and the disk space, and in DVD mode it also checks
 * the disc in the drive. It then copies ParamLists.MenuInfo into unmanaged Converte2DVDUIMenu
 * blocks and fills ParamLists.objDVDUIOption before closing with DialogResult.OK. The form has no
 * border and handles its own window messages. It starts fully transparent and becomes visible
 * through Scoll_timer once a restore-type WM_SIZE arrives.
 */
using CustControls;
using daltavik.Controls;
using static daltavik.Controls.ffPlayer;
using FaceManager;
using PublicUntility;
using PublicUntility.SDvdCreator;
using static PublicUntility.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace daltavik.client.DVDCreater
{
    public partial class Setting : FormBase
    {
        /// <summary>
        /// WndProc handles WM_SIZE itself: a restore starts the reveal timer and a minimize sets
        /// Opacity to 0.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        /// <summary>
        /// WndProc drops this message and the next one without calling the base WndProc, so
        /// m.Result stays at the value it arrived with.
        /// </summary>
        private const int WM_NCCALCSIZE = 0x0083;
        private const int WM_IGNORED_0608 = 0x0608;

        /// <summary>
        /// When true, WM_NCHITTEST reports resize codes for points within 8 pixels of an edge. When
        /// false, every point reports HTCAPTION, so the form can be dragged from anywhere but never
        /// resized.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Optional owner form. OK_IB_Click uses it only when it is non-null: it sets the disc size
        /// there, repaints its caption and shows it again when the content is too large.
        /// </summary>
        public MainForm ObjMain;

        /// <summary>
        /// Each entry is a drive prefix such as "E:" followed directly by the vendor and product
        /// strings. The list holds no duplicates, and Start copies it into cbDriverList.
        /// </summary>
        List<string> lstDiverNames = new List<string>();
     
        public Setting()
        {
            // Must run first, because every later line in the constructor uses controls that it
            // creates.
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            // Moves the panels onto pic_main, the picture control from FormBase. Their transparent
            // backgrounds then draw over the skin image.
            SetControlParent();
            // Keeps the form invisible until WM_SIZE with a restore flag starts Scoll_timer, whose
            // Tick sets Opacity back to 1.
            this.Opacity = 0;
            // These styles turn on double buffering and user painting to reduce flicker.
            // UpdateStyles applies them to the window that already exists.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
            // Index 0 is "29.97 fps". OK_IB_Click treats only index 1 ("23.97 fps") as the 24 fps
            // case.
            cob_fts.SelectedIndex = 0;
            this.txtSaveIso.Text = ParamLists.BurnPath;
            // ConvertPath is kept with a trailing backslash, and this drops that last character
            // for display. For example, "D:\Work\Convert\" is shown as "D:\Work\Convert".
            this.txtCachePath.Text = ParamLists.ConvertPath.Substring(0, ParamLists.ConvertPath.Length - 1);
            // DVD_radio is checked by default, so the ISO folder button stays off until
            // DVD_radio_CheckedChanged sees the ISO option chosen.
            this.SelecFilePath_IB.Enabled = false;
        }

        #region SetControlParnet
        /// <summary>
        /// Setting Parent moves a control into that container's Controls collection. Panels go onto
        /// pic_main and their child labels and inputs go into the panels, so each group keeps its
        /// offsets relative to its own panel.
        /// </summary>
        private void SetControlParent()
        {
            this.Profile_Lab.Parent = this.pic_main;
            this.OK_IB.Parent = this.pic_main;
            this.Cancel_IB.Parent = this.pic_main;
            this.panel1.Parent = this.pic_main;
            this.panel2.Parent = this.pic_main;
            this.panel3.Parent = this.pic_main;
            this.panel4.Parent = this.pic_main;
            this.panel5.Parent = this.pic_main;
            this.panel6.Parent = this.pic_main;

            this.disc_panel.Parent = pic_main;
            this.FileProject_panel.Parent = pic_main;

            this.disclabel_Label.Parent = this.disc_panel;
            this.txtDiscLabel.Parent = this.disc_panel;

            this.ckb_disableMenu.Parent = this.panel5;
            this.drmLabel1.Parent = this.panel5;

            this.label2.Parent = this.panel4;
            this.cbDriverList.Parent = this.panel4;

            this.FileProject_Label.Parent = this.FileProject_panel;
            this.iso_radio.Parent = this.FileProject_panel;
            this.DVD_radio.Parent = this.FileProject_panel;

            this.AspectRatio_Label.Parent = this.panel3;
            this.aspect43_radio.Parent = this.panel3;
            this.aspect169_radio.Parent = this.panel3;


            this.dvdFormat_Label.Parent = this.panel2;
            this.NTSC_radio.Parent = this.panel2;
            this.PAL_radio.Parent = this.panel2;

            this.label1.Parent = this.panel1;
            this.txtSaveIso.Parent = this.panel1;
            this.SelecFilePath_IB.Parent = this.panel1;

            this.pic_main.ImeMode = ImeMode.NoControl;
        }
        #endregion

        /// <summary>
        /// The drive list is filled before focus moves to the disc label box, so the combo already
        /// holds a drive when the user starts typing.
        /// </summary>
        private void Setting_Load(object sender, EventArgs e)
        {
            GetDiscInfo();
            txtDiscLabel.Select();
        }

        /// <summary>
        /// Checks every logical drive in turn. Only drives that Interface reports as CD-ROM type
        /// and that accept Rec_SetDriver with a result of 1 are queried further. Any exception is
        /// traced and ends the scan, and in that case Start is not called.
        /// </summary>
        public void GetDiscInfo()
        {
            try
            {
                string[] drivestr = Environment.GetLogicalDrives();

                for (int i = 0; i < drivestr.Length; i++)
                {
                    int recorder = 0;
                    if (Interface.GetDriverType(drivestr[i]) == (uint)Interface.DriveTypes.DRIVE_CDROM)
                    {
                        // Rec_SetDriver makes this drive the current one.
                        // Rec_GetSupportedWriteModes and GetVendorString take no drive argument,
                        // so they act on the drive selected here.
                        recorder = Interface.Rec_SetDriver(drivestr[i]);
                        if (recorder == 1)
                        {
                            bool R_DVD = false;
                            bool RW_DVD = false;
                            bool CDR = false;
                            if (Interface.Rec_GetSupportedWriteModes(ref R_DVD, ref RW_DVD, ref CDR) == 1)
                            {
                                // The nested checks mean a drive is listed only when R_DVD, RW_DVD
                                // and CDR are all true. Missing any one of them leaves the drive
                                // out.
                                if (R_DVD == true)
                                {
                                    if (RW_DVD == true)
                                    {
                                        if (CDR == true)
                                        {
                                            string sVendorName = "";
                                            string sProductName = "";
                                            GetVendorString(ref sVendorName, ref sProductName);
                                            string driverEntry = drivestr[i].Substring(0, 2) + sVendorName + sProductName;
                                            // GetDiscInfo is public and may run more than once, so
                                            // this check keeps a drive from appearing twice in the
                                            // list.
                                            if (!lstDiverNames.Contains(driverEntry))
                                            {
                                                this.lstDiverNames.Add(driverEntry);
                                            }
                                        }//end of if
                                    }//end of if
                                }//end of if
                            }//end of if
                        }//end of if 
                    }
                }
                // Runs even when no drive qualified. In that case Start shows the "No
                // Writer-Device Available." message.
                this.Start();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("[ERROR]Failed to get drivers info, error message:\n" + exc.Message);
            }
        }


        /// <summary>
        /// Fills two 32-byte buffers from the current drive, decodes them with Encoding.Default and
        /// cuts each string at its first NUL, so trailing buffer bytes never reach the caller.
        /// </summary>
        public static void GetVendorString(ref string sVendorName, ref string sProductName)
        {
            byte[] byVendorName = new byte[32], byProductName = new byte[32];
            Interface.Rec_GetVendorProductStrings(byVendorName, byProductName);
            sVendorName = Encoding.Default.GetString(byVendorName);
            sVendorName = sVendorName.Substring(0, sVendorName.IndexOf("\0"));
            sProductName = Encoding.Default.GetString(byProductName);
            sProductName = sProductName.Substring(0, sProductName.IndexOf("\0"));
        }


        /// <summary>
        /// Re-enters itself on the UI thread once the handle exists. With an empty list it leaves
        /// the combo as it is and returns. Otherwise it replaces the items and selects index 0,
        /// which already raises cbDriverList_SelectedIndexChanged and so calls Rec_SetDriver. The
        /// call below then sets the same drive again from the same text.
        /// </summary>
        private void Start()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                this.Invoke(new Action(Start));
                return;
            }
            if (lstDiverNames.Count == 0)
            {
                MessageBox.Show("No Writer-Device Available.", "Info");
                return;
            }
            this.cbDriverList.Items.Clear();
            this.cbDriverList.Items.AddRange(this.lstDiverNames.ToArray());
            this.cbDriverList.SelectedIndex = 0;
            string selDriverName = cbDriverList.Text;
            if (Interface.Rec_SetDriver(selDriverName) != 1)
            {
                MessageBox.Show("Set device error!", "Info");
            }
        }



        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            return;
        }

        /// <summary>
        /// 重写windowsProc过程
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {

            // Messages handled by a case here never reach base.WndProc, except those in the
            // default branch.
            switch (m.Msg)
            {
                //ignore double-clicks on the non-client area
                case Win32.WM_NCLBUTTONDBLCLK:
                    m.Result = IntPtr.Zero;
                    break;
                case Win32.WM_NCACTIVATE:
                    // The message is not forwarded in either case. When wParam is zero the handler
                    // reports 1.
                    if (m.WParam == IntPtr.Zero)
                    {
                        m.Result = (IntPtr)1;
                    }
                    break;
                case Win32.WM_NCHITTEST:
                    //drag&&resize
                    this.WM_NCHITTEST(ref m);
                    break;
                case WM_SIZE:
                    // In wParam, 0 means SIZE_RESTORED and starts the one-shot reveal timer, while
                    // 1 means SIZE_MINIMIZED and hides the form through Opacity. Other size types
                    // do nothing.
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
                case WM_NCCALCSIZE:
                case Win32.WM_NCPAINT:
                case WM_IGNORED_0608:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        
        /// <summary>
        /// Turns the cursor position into a hit-test code so the borderless form can be dragged
        /// and, when _IsResize is set, resized. For example, with _IsResize true on a
        /// 455-pixel-wide form, the point (450, 3) gives HTTOPRIGHT and (200, 200) gives HTCAPTION.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            // For WM_NCHITTEST, lParam packs the screen x in the low word and y in the high word.
            // PointToClient then converts the point into form coordinates for the 8-pixel edge
            // tests.
            int lparam = m.LParam.ToInt32();
            Point formLocation = new Point(Win32.LOWORD(lparam), Win32.HIWORD(lparam));
            formLocation = this.PointToClient(formLocation);

            if (this._IsResize)
            {
                if (formLocation.X <= 8)
                {
                    //Top-left
                    if (formLocation.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    } //Buttom-left
                    else if (formLocation.Y > this.Height - 8)
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    }//left
                    else
                    {
                        m.Result = (IntPtr)Win32.HTLEFT;
                    }
                }
                else if (formLocation.X >= this.Width - 8)
                {
                    //top-right
                    if (formLocation.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    }
                    else if (formLocation.Y >= this.Height - 8)
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTRIGHT;
                    }
                }
                else if (formLocation.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.HTTOP;
                }
                else if (formLocation.Y >= this.Height - 8)
                {
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                }
                else
                {
                    m.Result = (IntPtr)Win32.HTCAPTION;
                }
            }
            else
            {
                m.Result = (IntPtr)Win32.HTCAPTION;
            }

        }

        /// <summary>
        /// 定时器触发后显示窗体
        /// </summary>
        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            // Stopping here makes the timer fire only once for each restore.
            this.Opacity = 1;
            Scoll_timer.Stop();
        }

        /// <summary>
        /// Cancelling the folder dialog changes nothing. On OK, a separator is added if it is
        /// missing and a "Burn" subfolder is appended. For example, "D:\Out" becomes "D:\Out\Burn"
        /// and "D:\" becomes "D:\Burn". The folder is created if needed. If creation fails, the
        /// message is shown but BurnPath and the text box still take the new path.
        /// </summary>
        private void SelecFilePath_IB_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                ParamLists.BurnPath = fd.SelectedPath;
                if (ParamLists.BurnPath[ParamLists.BurnPath.Length - 1] != '\\')
                {
                    ParamLists.BurnPath += "\\";
                }
                ParamLists.BurnPath += "Burn"; 
                if (!Directory.Exists(ParamLists.BurnPath))
                {
                    try
                    {
                        Directory.CreateDirectory(ParamLists.BurnPath);
                    }
                    catch (Exception exc)
                    {
                        MsgBox.Show("Information", "\nFailed to create the folder, error:\n" + exc.Message, MsgBox.DialogType.CustomerError);
                    }
                }
                txtSaveIso.Text = ParamLists.BurnPath;
            }
            
        }

        /// <summary>
        /// 选择转换路径
        /// </summary>
        private void btnCachePath_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current cache folder without its trailing backslash. A
            // choice of "D:\Work" makes ConvertPath "D:\Work\Convert", creates that folder if
            // needed and shows it in the text box.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.SelectedPath = ParamLists.ConvertPath.Substring(0, ParamLists.ConvertPath.Length - 1);
            if (fd.ShowDialog() == DialogResult.OK)
            {
                ParamLists.ConvertPath = fd.SelectedPath;
                if (ParamLists.ConvertPath[ParamLists.ConvertPath.Length - 1] != '\\')
                {
                    ParamLists.ConvertPath += "\\";
                }
                ParamLists.ConvertPath += "Convert";
                if (!Directory.Exists(ParamLists.ConvertPath))
                {
                    try
                    {
                        Directory.CreateDirectory(ParamLists.ConvertPath);
                    }
                    catch (Exception exc)
                    {
                        MsgBox.Show("Information", "\nFailed to create the folder, error:\n" + exc.Message, MsgBox.DialogType.CustomerError);
                    }
                }
              
                txtCachePath.Text = ParamLists.ConvertPath;
         
                // Puts back the trailing backslash that the constructor, this method and
                // OK_IB_Click expect on ConvertPath, so ConvertPath ends up as "D:\Work\Convert\".
                ParamLists.ConvertPath += "\\";
            }
        }

        /// <summary>
        /// 检查磁盘容量
        /// </summary>
        /// <returns>false-空间不足，true-空间足够</returns>
        private bool CheckDisk()
        {
            // Finds the drive whose root matches the root of ConvertPath, ignoring case. It
            // requires free space strictly greater than twice ListFileInfo.AllSize. For example,
            // an AllSize of 3 GiB needs more than 6 GiB free, or the message reports "6.00G". If
            // no drive matches or an exception occurs, the method returns true.
            bool flag = true;
            try
            {
                string root = System.IO.Path.GetPathRoot(ParamLists.ConvertPath);
                foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
                {
                    if (drive.Name.ToLower() == root.ToLower())
                    {
                        long need = ParamLists.ListFileInfo.AllSize;
                        need *= 2;
                        if (need >= drive.TotalFreeSpace)
                        {
                            string unit = String.Format("{0:f2}G", need / 1024.0 / 1024.0 / 1024.0);
                            MsgBox.Show("Information", "\n\r\nInsufficient disk space found in " + drive.Name
                                + ". This burning requires " + unit + ". Please retry after cleaning up disk space. Or Please choose another available folder path from \"Cache Path\"", MsgBox.DialogType.CustomerError);
                            flag = false;
                            break;
                        }
                        else
                        {
                            Trace.WriteLine("[Info] Check disk is ok, need=" + need + ", freee space=" + drive.TotalFreeSpace);
                        }
                        break;
                    }
                }
            }
            catch (Exception ec)
            {
                Trace.WriteLine("Can't check disk, error info:" + ec.Message);
            }
            return flag;
        }

        /// <summary>
        /// Checks run in this order: a drive is chosen (DVD mode), the label is not empty, no ISO
        /// of that name exists (DVD mode), there is cache disk space, and then the disc is checked
        /// (DVD mode). Each failure shows a message and returns with the dialog still open.
        /// </summary>
        private void OK_IB_Click(object sender, EventArgs e)
        {
            //设置转换出的iso参数
            try
            {
                int fileOffset = 0;
                int filledCount = 0;

                if (DVD_radio.Checked && this.cbDriverList.Items.Count == 0)
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\rPlease select a DVD drive.", MsgBox.DialogType.CustomerError);
                    return;
                }

                // The path is built before the label is checked. With BurnPath "D:\Out\Burn" and
                // the label "Trip" it is "D:\Out\Burn\Trip.iso". Only DVD mode refuses a name that
                // already exists.
                string iso = ParamLists.BurnPath + "\\" + txtDiscLabel.Text + ".iso";
                if(string.IsNullOrEmpty(this.txtDiscLabel.Text))
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\rPlease name your disc.", MsgBox.DialogType.CustomerError);
                    this.txtDiscLabel.Select();
                    return;
                }

                if (File.Exists(iso) && DVD_radio.Checked)
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\rAn item named \"" + this.txtDiscLabel.Text + ".iso\" already exsits in output folder. Please rename the file.", MsgBox.DialogType.CustomerError);
                    this.txtDiscLabel.Select();
                    return;
                }

                if(!CheckDisk())
                {
                    return;
                }

                if (DVD_radio.Checked)
                {
                    bool R_DVD = false;
                    bool RW_DVD = false;
                    int mediaProfile = 0;
                    ulong blocks = 0;
                    // Queries the drive set last by Rec_SetDriver. Any result other than 1 is
                    // reported as a missing disc. The block count is kept in DiscRemainCapability
                    // and is used for the layer choice below.
                    if (Interface.Rec_GetDiscInfoEx(ref R_DVD, ref RW_DVD, ref mediaProfile, ref blocks) != 1)
                    {
                        //check if there is disc in the driver
                        MsgBox.Show("Information", "\n\r\n\r\nNo disc in the drive. Please insert a writable disc to continue.", MsgBox.DialogType.CustomerError);
                        return;
                    }
                    ParamLists.DiscRemainCapability = (long)blocks;

                    string discType = string.Empty;
                    // The profile name is only used for the "RW" test below. Any value not listed
                    // becomes "Unknown disk type", which does not contain "RW".
                    switch (mediaProfile)
                    {
                        case 0x08:
                            discType = "CD-ROM";
                            break;
                        case 0x09:
                            discType = "CD-R";
                            break;
                        case 0x0A:
                            discType = "CD-RW";
                            break;
                        case 0x10:
                            discType = "DVD-ROM";
                            break;
                        case 0x11:
                            discType = "DVD-R";
                            break;
                        case 0x12:
                            discType = "DVD-RAM";
                            break;
                        case 0x13:
                            discType = "DVD-RW";
                            break;
                        case 0x14:
                            discType = "DVD-RW";
                            break;
                        case 4884:
                            discType = "DVD-RW";
                            break;
                        case 0x15:
                            discType = "DVD-R DL";
                            break;
                        case 0x16:
                            discType = "DVD-R DL";
                            break;
                        case 0x17:
                            discType = "DVD-RW DL";
                            break;
                        case 0x1A:
                            discType = "DVD+RW";
                            break;
                        case 0x1B:
                            discType = "DVD+R";
                            break;
                        case 0x20:
                            discType = "DDCD-ROM";
                            break;
                        case 0x21:
                            discType = "DDCD-R";
                            break;
                        case 0x22:
                            discType = "DDCD-RW";
                            break;
                        case 0x2A:
                            discType = "DVD+RW DL";
                            break;
                        case 0x2B:
                            discType = "DVD+R DL";
                            break;
                        case 0x40:
                            discType = "BD-ROM";
                            break;
                        case 0x41:
                        case 0x42:
                            discType = "BD-R";
                            break;
                        case 0x43:
                            discType = "BD-RE";
                            break;
                        case 0x50:
                            discType = "HD-ROM";
                            break;
                        case 0x51:
                            discType = "HD-R";
                            break;
                        case 0x52:
                            discType = "HD-RAM";
                            break;
                        case 0x53:
                            discType = "HD-RW";
                            break;
                        case 0x58:
                            discType = "HD-R DL";
                            break;
                        case 0x5A:
                            discType = "HD-RW DL";
                            break;
                        default:
                            discType = "Unknown disk type";
                            break;

                    }

                    // A disc passes if R_DVD is true or its profile name contains "RW", such as
                    // "DVD-RW", "DVD+RW" or "CD-RW". Otherwise the disc is unloaded through
                    // Rec_Unload before the message is shown.
                    if (!R_DVD && !discType.Contains("RW"))
                    {
                        Interface.Rec_Unload();
                        MsgBox.Show("Information", "\n\r\n\r\n\rCan't write to disc. Insert a writable disc to continue.", MsgBox.DialogType.CustomerError);
                        return;
                    }

                    if (ObjMain != null)
                    {
                        // The threshold is 4.5 × 1024³ = 4,831,838,208. A larger block count
                        // selects the D9 capacity, and anything else selects D5.
                        if (blocks > 4.5 * 1024 * 1024 * 1024)
                        {
                            //dual layer
                            ObjMain.DiscSize = MainForm.DVD_CAPACITY_D9;
                        }
                        else
                        {
                            //single layer
                            ObjMain.DiscSize = MainForm.DVD_CAPACITY_D5;
                        }
                        ObjMain.Caption_Pic.Invalidate();
                        //check the writable disc size.
                        if (ObjMain.DiscSize < ParamLists.ListFileInfo.AllSize)
                        {
                            MsgBox.Show("Information", "\n\r\n\r\n\rAttention please. Added video length exceeds the capacity of inserted DVD disc.", MsgBox.DialogType.CustomerError);
                            this.Close();
                            ObjMain.Show();
                            return;
                        }
                    }
                    
                }

                // In ISO mode the combo may be empty, in which case the stored text is "" and the
                // index is -1.
                ParamLists.CurrentDriver = cbDriverList.Text;
                ParamLists.CurrentDriverIndex = cbDriverList.SelectedIndex;

                // Builds one Converte2DVDUIMenu for each entry in ParamLists.MenuInfo, in the same
                // order.
                Converte2DVDUIMenu[] objInputFiles = new Converte2DVDUIMenu[ParamLists.MenuInfo.Count];
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    Converte2DVDUIMenu data = new Converte2DVDUIMenu();
                    DVDMenuInfo info = ParamLists.MenuInfo[i];

                    // The arrays have fixed lengths. CopyTo needs videoBTItem to be no longer than
                    // VideoButtonCount, and any remaining slots keep their default value.
                    ButtonInfo[] allItems = new ButtonInfo[DVDMenuInfo.VideoButtonCount];
                    ButtonInfo[] navItems = new ButtonInfo[DVDMenuInfo.NavButtonCount];
                    info.videoBTItem.CopyTo(allItems, 0);

                    int j;
                    // Reorders the navigation buttons by image name: "pre" goes to slot 0, "next"
                    // to slot 1 and "play" to slot 2. If several names match the same word, the
                    // last one wins. A button whose name has none of the words is dropped.
                    for (j = 0; j < info.navBTItem.Length; j++)
                    {
                        if (info.navBTItem[j].imageName.Contains("pre"))
                        {
                            navItems[0] = info.navBTItem[j];
                        }
                        if (info.navBTItem[j].imageName.Contains("play"))
                        {
                            navItems[2] = info.navBTItem[j];
                        }
                        if (info.navBTItem[j].imageName.Contains("next"))
                        {
                            navItems[1] = info.navBTItem[j];
                        }
                    }
                    info.videoBTItem = allItems;
                    info.navBTItem = navItems;

                    // Only 16:9 fills the Broadband copies of the three button arrays. With 4:3
                    // they keep whatever they already held.
                    if (aspect169_radio.Checked)
                    {
                        info.videoBTItem.CopyTo(info.videoBTItemBroadband, 0);
                        info.textBTItem.CopyTo(info.textBTItemBroadband, 0);
                        info.navBTItem.CopyTo(info.navBTItemBroadband, 0);
                    }


                    // Unmanaged memory holding a copy of this menu. This method does not free it,
                    // and the pointer moves on through objDVDUIOption.
                    IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DVDMenuInfo)));
                    Marshal.StructureToPtr(info, p, false);
                    data.aDVDMenuInfo = p;

                    data.inputfileNumber = ParamLists.MenuInfo[i].videoBTItem.Length;
                    data.isMovieMenu = 1;
                    data.menuEndTime = 30;
                    data.menuStartTime = 0;
                    // Up to 32 ANSI file-name pointers, indexed by button slot, for the buttons
                    // that have an image name. fileOffset adds up the filled counts of earlier
                    // menus, so ListFileInfo is read as one flat list. For example, if menu 0
                    // fills 6 buttons, menu 1's slot 0 maps to ListFileInfo[6].
                    IntPtr[] ips = new IntPtr[32];
                    fileOffset += filledCount;
                    filledCount = 0;
                    for (int j1 = 0; j1 < info.videoBTItem.Length; j1++)
                    {
                        if (!string.IsNullOrEmpty(info.videoBTItem[j1].imageName))
                        {
                            ips[j1] = Marshal.StringToHGlobalAnsi(ParamLists.ListFileInfo[j1 + fileOffset].FileName);
                            filledCount++;
                        }
                    }
                    data.inputFile = ips;

                    objInputFiles[i] = data;
                }

                // Lays the menu structs out one after another in a single block, with struct i at
                // objPoint plus i times the marshalled size. That address is handed to
                // objDVDUIOption.
                int length = Marshal.SizeOf(typeof(Converte2DVDUIMenu));
                IntPtr objPoint = Marshal.AllocHGlobal(length * objInputFiles.Length);
                for (int i = 0; i < objInputFiles.Length; i++)
                {
                    IntPtr ptr = new IntPtr(objPoint.ToInt64() + length * i);
                    Marshal.StructureToPtr(objInputFiles[i], ptr, false);
                }

                ParamLists.objDVDUIOption.converte2DVDUIMenu = objPoint;
                ParamLists.objDVDUIOption.dvdLabel = txtDiscLabel.Text;
                ParamLists.objDVDUIOption.burnPath = txtSaveIso.Text;
                // The codes are "4:3" or "16:9" for the aspect, 3 for ISO and 1 for DVD as the
                // burn type, 1 for NTSC and 2 for PAL as the TV standard, and 1 or 0 for the "No
                // Template" box.
                ParamLists.objDVDUIOption.dvdAspect = aspect43_radio.Checked == true ? "4:3" : "16:9";
                ParamLists.objDVDUIOption.burnType = iso_radio.Checked == true ? 3 : 1;
                ParamLists.objDVDUIOption.dvdTVStandard = NTSC_radio.Checked == true ? 1 : 2;
                ParamLists.objDVDUIOption.menuNumber = ParamLists.MenuInfo.Count;
                ParamLists.objDVDUIOption.disableMenu = ckb_disableMenu.Checked == true ? 1 : 0;

                // tempPath is stored without a trailing backslash, even though ConvertPath itself
                // normally keeps one.
                if (ParamLists.ConvertPath.Substring(ParamLists.ConvertPath.Length - 1, 1) == "\\")
                {
                    ParamLists.objDVDUIOption.tempPath = ParamLists.ConvertPath.Substring(0, ParamLists.ConvertPath.Length - 1);
                }
                else
                {
                    ParamLists.objDVDUIOption.tempPath = ParamLists.ConvertPath;
                }

                // MenuType combines aspect and standard: 4:3 NTSC gives 1, 16:9 NTSC gives 2, 4:3
                // PAL gives 3 and 16:9 PAL gives 4.
                if (this.aspect43_radio.Checked)
                {
                    if (this.PAL_radio.Checked)
                    {
                        ParamLists.MenuType = 3;
                    }
                    if (this.NTSC_radio.Checked)
                    {
                        ParamLists.MenuType = 1;
                    }
                }

                if (this.aspect169_radio.Checked)
                {
                    if (this.PAL_radio.Checked)
                    {
                        ParamLists.MenuType = 4;
                    }
                    if (this.NTSC_radio.Checked)
                    {
                        ParamLists.MenuType = 2;
                    }
                }


                // The frame-rate flag is updated only under NTSC, where index 1 means "23.97 fps".
                // Under PAL the previous value of Is24fts is left unchanged.
                if (NTSC_radio.Checked)
                {
                    NativeConstants.Is24fts = cob_fts.SelectedIndex == 1;
                }


            }
            catch (Exception ec)
            {
                // Any exception while setting up is shown and traced, and the dialog stays open
                // without DialogResult.OK.
                MessageBox.Show(ec.Message, "Info");
                Trace.WriteLine("[Error] Failed to setting, error:" + ec.Message);
                return;
            }
            
           // Only a normal finish reaches this point; the early returns above and a caught
           // exception leave the dialog open.
           this.DialogResult = DialogResult.OK;
           this.Close();
            
        }

        private void Cancel_IB_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult here, so the caller does not see OK.
            this.Close();
        }

        private void DVD_radio_CheckedChanged(object sender, EventArgs e)
        {
            // The ISO folder controls are usable only when DVD is not checked. iso_radio has no
            // handler of its own, but it shares a panel with DVD_radio, so checking it unchecks
            // DVD_radio and runs this method.
            this.SelecFilePath_IB.Enabled = !DVD_radio.Checked;
            this.txtSaveIso.Enabled = !DVD_radio.Checked;
        }

        private void cbDriverList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Makes the chosen entry the current drive for later Rec_ calls. Any result other than
            // 1 is reported.
            string name = cbDriverList.Text;
            if (Interface.Rec_SetDriver(name) != 1)
            {
                MessageBox.Show("Set device error!", "Info");
            }
        }


        /// <summary>
        /// 检查命令名称的合法性
        /// </summary>
        private void txtDiscLabel_TextChanged(object sender, EventArgs e)
        {
            // Any of the nine characters \ / : * ? " < > | clears the whole label and shows a
            // message once. Clearing the text raises this handler again, but the empty string
            // passes.
            string special = @"\/:*?""<>|";
            char ch;
            string str = txtDiscLabel.Text;
            for (int i = 0; i < str.Length; i++)
            {
                ch = str[i];
                if (special.Contains(ch))
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\r\\/:*?\"<>|  are not allowed in file name", MsgBox.DialogType.CustomerError);
                    txtDiscLabel.Text = "";
                    break;
                }
            }
        }

        /// <summary>
        /// 选择NTSC
        /// </summary>
        private void NTSC_radio_CheckedChanged(object sender, EventArgs e)
        {
            // The frame-rate combo is shown only for NTSC. It resets to index 0 ("29.97 fps")
            // whenever this radio is checked or unchecked.
            this.cob_fts.Visible = NTSC_radio.Checked; 
            cob_fts.SelectedIndex =0;
        }
    }

}
