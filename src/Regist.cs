/*
 * Registration dialog that either starts a trial session or checks a license email and code
 * through NativeMethods.CheckRegCode, then opens, reveals or refreshes the main window. The form
 * starts fully transparent, and the restore WM_SIZE that WndProc catches starts timerOpacity,
 * whose first tick makes it opaque. The objMainForm and isLoad fields, set by the code that opens
 * the dialog, decide whether a button creates a new MainForm, shows an existing one or simply
 * closes. WndProc also takes over hit-testing and several non-client messages, so the borderless
 * form neither resizes nor reacts to caption double-clicks unless _IsResize is set.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using PublicUntility;
using FaceManager;
using ProjectInfoManager;
using PublicUntility.RegistInfo;
using System.Security.Cryptography;
using System.Drawing;

namespace daltavik.client.DVDCreater
{
    public partial class Regist : CustControls.FormBase
    {
        #region  Reg
        private const string Reg_LicenseCodeKey = "License";
        private const string Reg_RegisterNameKey = "regname";
        /// <summary>
        /// 产品根目录
        /// </summary>
        private const string Reg_ProductRootKey = @"\Software";
        const string Buy_InstallName_Key_Str = "InstallName";
        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";
        #endregion
        /// <summary>
        /// Null means no main window exists yet, so both trial and successful registration build a
        /// new MainForm instead of reusing this one.
        /// </summary>
        public MainForm objMainForm;

        /// <summary>
        /// Gates the eight-pixel resize bands in WM_NCHITTEST; while false, every point reports as
        /// client area.
        /// </summary>
        private bool _IsResize = false;
        /// <summary>
        /// When true, both Free Trial and a successful Register only close the dialog, and Register
        /// also requires objMainForm to be set so its title can be refreshed.
        /// </summary>
        public bool isLoad = false;

        public Regist()
        {
            InitializeComponent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);

            // Reparenting must follow InitializeComponent, because the controls have to exist
            // before they can move onto pic_main.
            SetControlParent();
            // Keeps the window invisible until the restore WM_SIZE starts timerOpacity, which
            // avoids showing it half-drawn.
            this.Opacity = 0;
        }

        #region (void) SetControlParent() 设置控件的Parent属性
        /// <summary>
        /// 设置控件的Parent属性
        /// </summary>
        void SetControlParent()
        {
            // With Transparent BackColor these controls paint their parent's background, so
            // parenting them to pic_main lets its image show through instead of the form's.
            this.Profile_Lab.Parent = this.pic_main;
            this.OfficialVersion_Label.Parent = this.pic_main;
            this.Version1_Label.Parent = this.pic_main;
            this.Version2_Label.Parent = this.pic_main;
            this.Version3_Label.Parent = this.pic_main;
            this.BuyNo_IB.Parent = this.pic_main;
            this.Trial_IB.Parent = this.pic_main;
            this.Register_IB.Parent = this.pic_main;
            this.LicensedEMail_Label.Parent = this.pic_main;
            this.txtLicensedMail.Parent = this.pic_main;
            this.RegistrationCode_Label.Parent = this.pic_main;
            this.txtRegistrationCode.Parent = this.pic_main;
        }
        #endregion

        #region (void) FreeTrail_Btn_Click() 免费试用
        /// <summary>
        /// 免费试用
        /// </summary>     
        private void FreeTrail_Btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The trial flag is set before any branch, so it applies even in the isLoad case
                // where the dialog just closes.
                PublicUntility.ParamLists.IsRegist = 1;

                if (!this.isLoad)
                {

                    if (this.objMainForm == null)
                    {
                        // Hiding rather than closing keeps this form alive while the new MainForm
                        // runs.
                        this.Hide();
                        MainForm m = new MainForm();
                        m.Show();
                    }
                    else
                    {
                        this.Close();
                        this.objMainForm.Show();

                    }
                }
                else
                {
                    //修改时，先注册了，再发现要修改，此时的免费试用起到取消修改的作用。
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }



        }
        #endregion

        #region (void) BuyNow_Btn_Click() 立即购买
        /// <summary>
        /// 立即购买
        /// </summary>
        private void BuyNow_Btn_Click(object sender, EventArgs e)
        {
             // Opens the purchase page in the browser named by ParamLists.DefaultBrowser, with the
             // URL chosen by ReleaseInfo.IsRegnow; this handler has no try block.
             Process.Start(PublicUntility.ParamLists.DefaultBrowser, BuyInfo.getBuyNowUrl(ReleaseInfo.IsRegnow));
        }
        #endregion

        #region (void) Register_IB_Click() 确定注册
        /// <summary>
        /// 确定
        /// </summary>
        private void Register_IB_Click(object sender, EventArgs e)
        {
           
            try
            {
                // Both fields are trimmed before the empty check, so input made only of spaces is
                // rejected without calling the checker.
                if (string.IsNullOrEmpty(this.txtLicensedMail.Text.Trim()))
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\rEnter your license email.", MsgBox.TYPE.OK);
                    return;
                }
                if (string.IsNullOrEmpty(this.txtRegistrationCode.Text.Trim()))
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\rEnter your license code.", MsgBox.TYPE.OK);
                    return;
                }

                // The same trimmed values that passed the checks are the ones sent for
                // verification.
                RegistResult ret = NativeMethods.CheckRegCode(this.txtLicensedMail.Text.Trim(), this.txtRegistrationCode.Text.Trim());
                //DRM正确
                if (ret == RegistResult.Success)
                {
                    MsgBox.Show("Information", "\n\r\n\r\n\rRegister successfully", MsgBox.TYPE.ALERT);
                    if (!this.isLoad)
                    {
                        if (this.objMainForm != null)
                        {
                            this.Close();


                        }
                        else
                        {
                            this.Hide();
                            // The new window is stored in objMainForm, so later calls on this
                            // dialog reuse it.
                            this.objMainForm = new MainForm();
                            this.objMainForm.Profile_Lab.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;
                            this.objMainForm.Show();
                        }
                    }
                    else
                    {
                        this.Close();
                        // Runs after Close so the already-open main window updates its title to
                        // reflect the new registration.
                        this.objMainForm.UpdateTitleMiddle();
                    }
                }
                else
                {
                    // Shows the numeric RegistResult value, for example code=3 for a result whose
                    // underlying value is 3.
                    MsgBox.Show("Information", "\n\r\n\r\n\rRegister failure, code=" + (int)ret + ".", MsgBox.TYPE.OK);

                }

                return;



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion 

        #region （void）WM_NCHITTEST（int msg）


        /// <summary>
        /// WM_NCHITTEST carries its point in screen coordinates in LParam, so it is converted to
        /// client coordinates before the edge tests.
        /// </summary>
        void WM_NCHITTEST(ref Message m)
        {
            int ret = m.LParam.ToInt32();
            Point vPoint = new Point(Win32.LOWORD(ret), Win32.HIWORD(ret));
            vPoint = PointToClient(vPoint);
            if (this._IsResize)
            {
                // Example on the 445x530 form: the point (3, 500) has X of 8 or less and Y not
                // above 522, so it returns LEFT, while (3, 525) returns LEFTBOTTOM.
                if (vPoint.X <= 8)
                {
                    if (vPoint.Y <= 8)
                        m.Result = (IntPtr)(IntPtrHTandMsg.TOPLEFT);
                    else if (vPoint.Y > this.Height - 8)
                        m.Result = (IntPtr)(IntPtrHTandMsg.LEFTBOTTOM);
                    else
                        m.Result = (IntPtr)(IntPtrHTandMsg.LEFT);
                }
                else if (vPoint.X >= this.Width - 8)
                {
                    if (vPoint.Y <= 8)
                        m.Result = (IntPtr)(IntPtrHTandMsg.TOPRIGHT);
                    else if (vPoint.Y >= this.Height - 8)
                        m.Result = (IntPtr)(IntPtrHTandMsg.RIGHTBOTTOM);
                    else
                        m.Result = (IntPtr)(IntPtrHTandMsg.RIGHT);
                }
                else
                {
                    if (vPoint.Y <= 8)
                        m.Result = (IntPtr)(IntPtrHTandMsg.TOP);
                    else if (vPoint.Y >= this.Height - 8)
                        m.Result = (IntPtr)(IntPtrHTandMsg.BOTTOM);
                    else
                        m.Result = (IntPtr)(IntPtrHTandMsg.CLIENT);
                }
            }
            else
                m.Result = (IntPtr)(IntPtrHTandMsg.CLIENT);
        }
        #endregion
        #region （void）WndProc（Message）

        private const int WM_SIZE = 0x0005;
        private const int WM_NCLBUTTONDBLCLK = 0x00A3;
        private const int WM_SWALLOWED_USER_MSG = 0x0608;

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WParam 0 is a restore and 1 a minimize; minimizing hides the form by opacity, so
                // the next restore fades it back in through the timer.
                case WM_SIZE:
                    switch (m.WParam.ToInt32())
                    {
                        case 0:
                            this.timerOpacity.Start();
                            break;
                        case 1:
                            this.Opacity = 0;
                            break;
                    }
                    break;
                case Win32.WM_NCHITTEST:
                    WM_NCHITTEST(ref m);
                    break;
                // WM_NCACTIVATE never reaches the base, so default caption repainting is skipped,
                // and deactivation (WParam zero) reports 1.
                case Win32.WM_NCACTIVATE:
                    if (m.WParam == IntPtr.Zero)
                        m.Result = (IntPtr)1;
                    break;
                case WM_NCLBUTTONDBLCLK:
                    // Swallowing the caption double-click keeps the borderless form from being
                    // maximized or restored that way.
                    m.Result = IntPtr.Zero;
                    break;
                // This message is dropped without reaching base.WndProc.
                case WM_SWALLOWED_USER_MSG:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        #endregion



        /// <summary>
        /// With a 1 ms interval, the first tick after a restore makes the form fully opaque, and
        /// stopping the timer keeps it from firing again until the next restore.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.timerOpacity.Stop();
        }

        #region （void）btn_close_Click（）



        /// <summary>
        /// The close button is hidden and out of the tab order by design, so this runs only if
        /// something else shows or clicks it.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion  
    }
}
