/*
 * Shows a borderless About window with the release details from ProjectInfoManager.ReleaseInfo:
 * the support URL, the version and build time, and the product page. The constructor builds the
 * controls, applies the skin and moves the labels onto the pic_main background. It also starts the
 * form fully transparent. WndProc then shows or hides the form as Windows restores or minimizes
 * it, and the two link clicks open their URLs with ParamLists.DefaultBrowser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
using PublicUntility;
using CustControls;
using FaceManager;
using daltavik.Controls;

namespace daltavik.client.DVDCreater
{
    public class About : FormBase
    {

        #region 窗体设计器
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.Regnow_ll = new System.Windows.Forms.LinkLabel();
            this.Profile_Lab = new CustControls.DRMLabel();
            this.Version_Lable = new CustControls.DRMLabel();
            this.Support_Lable = new CustControls.DRMLabel();
            this.Message_Lable = new CustControls.DRMLabel();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.HomePage_LL = new System.Windows.Forms.LinkLabel();
            this.Homepage_Lable = new CustControls.DRMLabel();
            this.Min_Btn = new daltavik.Controls.ButtonControl();


            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pic_main.Size = new System.Drawing.Size(117, 71);
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseDown);
            // 
            // btn_min
            // 
            this.btn_min.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_min.Size = new System.Drawing.Size(136, 50);
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_close.Size = new System.Drawing.Size(136, 50);
            this.btn_close.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // Regnow_ll
            // 
            this.Regnow_ll.AutoSize = true;
            this.Regnow_ll.BackColor = System.Drawing.Color.Transparent;
            this.Regnow_ll.LinkColor = System.Drawing.Color.Blue;
            this.Regnow_ll.Location = new System.Drawing.Point(164, 204);
            this.Regnow_ll.Name = "Regnow_ll";
            this.Regnow_ll.Size = new System.Drawing.Size(97, 17);
            this.Regnow_ll.TabIndex = 112;
            this.Regnow_ll.TabStop = true;
            this.Regnow_ll.Text = "support adress";
            this.Regnow_ll.Click += new System.EventHandler(this.Regnow_ll_Click);
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.AutoSize = true;
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(14, 8);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(45, 18);
            this.Profile_Lab.TabIndex = 41;
            this.Profile_Lab.Text = "About";
            // 
            // Version_Lable
            // 
            this.Version_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Version_Lable.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Version_Lable.Location = new System.Drawing.Point(117, 125);
            this.Version_Lable.Name = "Version_Lable";
            this.Version_Lable.Size = new System.Drawing.Size(101, 20);
            this.Version_Lable.TabIndex = 44;
            this.Version_Lable.Text = "Version_Lable";
            // 
            // Support_Lable
            // 
            this.Support_Lable.AutoSize = true;
            this.Support_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Support_Lable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Support_Lable.Location = new System.Drawing.Point(14, 200);
            this.Support_Lable.Name = "Support_Lable";
            this.Support_Lable.Size = new System.Drawing.Size(91, 20);
            this.Support_Lable.TabIndex = 45;
            this.Support_Lable.Text = "Support_Lable";
            // 
            // Message_Lable
            // 
            this.Message_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Message_Lable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Message_Lable.Location = new System.Drawing.Point(89, 310);
            this.Message_Lable.Name = "Message_Lable";
            this.Message_Lable.Size = new System.Drawing.Size(384, 23);
            this.Message_Lable.TabIndex = 45;
            this.Message_Lable.Text = "Message_Lable";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // HomePage_LL
            // 
            this.HomePage_LL.AutoSize = true;
            this.HomePage_LL.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_LL.LinkColor = System.Drawing.Color.Blue;
            this.HomePage_LL.Location = new System.Drawing.Point(164, 245);
            this.HomePage_LL.Name = "HomePage_LL";
            this.HomePage_LL.Size = new System.Drawing.Size(88, 17);
            this.HomePage_LL.TabIndex = 116;
            this.HomePage_LL.TabStop = true;
            this.HomePage_LL.Text = "product page";
            this.HomePage_LL.Click += new System.EventHandler(this.HomePage_LL_Click);
            // 
            // Homepage_Lable
            // 
            this.Homepage_Lable.AutoSize = true;
            this.Homepage_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Homepage_Lable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Homepage_Lable.Location = new System.Drawing.Point(14, 238);
            this.Homepage_Lable.Name = "Homepage_Lable";
            this.Homepage_Lable.Size = new System.Drawing.Size(109, 20);
            this.Homepage_Lable.TabIndex = 45;
            this.Homepage_Lable.Text = "Homepage_Lable";
            // 
            // Min_Btn
            // 
            this.Min_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Min_Btn.ButtonState = "Normal";
            this.Min_Btn.Caption = "";
            this.Min_Btn.LabHint = false;
            this.Min_Btn.Location = new System.Drawing.Point(385, 17);
            this.Min_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Min_Btn.DisabledImage = null;
            this.Min_Btn.ChangedDisabledImage = null;
            this.Min_Btn.DownImage = null;
            this.Min_Btn.ChangedDownImage = null;
            this.Min_Btn.HoverImage = null;
            this.Min_Btn.ChangedHoverImage = null;
            this.Min_Btn.NormalImage = null;
            this.Min_Btn.ChangedNormalImage = null;
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.Size = new System.Drawing.Size(36, 35);
            this.Min_Btn.TabIndex = 39;
            this.Min_Btn.Visible = false;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(519, 365);
            this.Controls.Add(this.Message_Lable);
            this.Controls.Add(this.Homepage_Lable);
            this.Controls.Add(this.Support_Lable);
            this.Controls.Add(this.Version_Lable);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.HomePage_LL);
            this.Controls.Add(this.Regnow_ll);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "About";
            this.Opacity = 0.5D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Controls.SetChildIndex(this.pic_main, 0);//默认窗台背景,要在最下层
            this.Controls.SetChildIndex(this.Regnow_ll, 0);
            this.Controls.SetChildIndex(this.HomePage_LL, 0);
            this.Controls.SetChildIndex(this.Min_Btn, 0);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.Version_Lable, 0);
            this.Controls.SetChildIndex(this.Support_Lable, 0);
            this.Controls.SetChildIndex(this.Homepage_Lable, 0);
            this.Controls.SetChildIndex(this.Message_Lable, 0);

            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        DRMLabel Profile_Lab;
        private IContainer components;
        private LinkLabel Regnow_ll;
        private ButtonControl Min_Btn;
        DRMLabel Version_Lable;
        DRMLabel Support_Lable;
        DRMLabel Message_Lable;
        private System.Windows.Forms.Timer timerOpacity;
        private LinkLabel HomePage_LL;
        DRMLabel Homepage_Lable;

        public About()
        {

            InitializeComponent();
            this.Message_Lable.TextChanged+=new EventHandler(Message_Lable_TextChanged);

            FaceOption.LoadFaceForFormBase(this);
            SetControlParent();
            // Overrides the designer's 0.5 opacity, so the form stays invisible until the first
            // restore message starts timerOpacity.
            this.Opacity = 0;
            this.Regnow_ll.Text = ProjectInfoManager.ReleaseInfo.SupportURL;
            this.Version_Lable.Text = "  Version " + ProjectInfoManager.ReleaseInfo.Version + " Build " + ProjectInfoManager.ReleaseInfo.CreateTime;
            this.HomePage_LL.Text = ProjectInfoManager.ReleaseInfo.ProductPage;
        }
        void Message_Lable_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Makes pic_main the parent of each label so that their Transparent backgrounds show the
        /// picture box's image and not the form behind it.
        /// </summary>
        private void SetControlParent()
        {
            this.Version_Lable.Parent = this.pic_main;
            this.Profile_Lab.Parent = this.pic_main;
            this.Support_Lable.Parent = this.pic_main;
            this.Regnow_ll.Parent = this.pic_main;
            this.Homepage_Lable.Parent = this.pic_main;
            this.HomePage_LL.Parent = this.pic_main;
            this.Message_Lable.Parent = this.pic_main;
            // Puts Support_Lable on the same row as Regnow_ll, which the designer placed at y 204.
            this.Support_Lable.Top = this.Regnow_ll.Top;
            
        }
        private void Min_Btn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x5 is the Win32 WM_SIZE message, and it is handled here without going to
                // base.WndProc. A wParam of 0 (restored) starts the fade-in timer, and a wParam of
                // 1 (minimized) hides the form.
                case 0x5:
                    switch (m.WParam.ToInt32())
                    {
                        case 0:
                            this.timerOpacity.Start();
                            break;
                        case 1:
                            this.Opacity = 0;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        private void pic_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture and sending SC_MOVE with the caption hit-test code
                // (0xF012) lets Windows drag the borderless form as if by its title bar.
                Win32.ReleaseCapture();
                const int WM_SYSCOMMAND = 0x112;
                const int SC_MOVE_CAPTION = 0xF012;
                Win32.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE_CAPTION, 0);
            }
        }

        private void Regnow_ll_Click(object sender, EventArgs e)
        {
            // Starts the configured browser executable with the support URL as its argument.
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, ProjectInfoManager.ReleaseInfo.SupportURL);

        }

        /// <summary>
        /// Acts once: the first tick, about 1 ms after the restore, makes the form opaque and then
        /// stops the timer.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            timerOpacity.Stop();
        }

        private void HomePage_LL_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ParamLists.DefaultBrowser, ProjectInfoManager.ReleaseInfo.ProductPage);
        }
        
       
    }
}
