namespace daltavik.client.DVDCreater
{
    partial class Regist
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            daltavik.Controls.ImageButton.ImageType imageType1 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType2 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType3 = new daltavik.Controls.ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Regist));
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.RegistrationCode_Label = new CustControls.DRMLabel();
            this.txtLicensedMail = new System.Windows.Forms.TextBox();
            this.Profile_Lab = new CustControls.DRMLabel();
            this.txtRegistrationCode = new System.Windows.Forms.TextBox();
            this.OfficialVersion_Label = new CustControls.DRMLabel();
            this.Version2_Label = new CustControls.DRMLabel();
            this.Version1_Label = new CustControls.DRMLabel();
            this.Version3_Label = new CustControls.DRMLabel();
            this.LicensedEMail_Label = new CustControls.DRMLabel();
            this.TrialVersion_Lable = new CustControls.DRMLabel();
            this.Trail1_Lable = new CustControls.DRMLabel();
            this.Trail2_Lable = new CustControls.DRMLabel();
            this.BuyNo_IB = new daltavik.Controls.ImageButton();
            this.Register_IB = new daltavik.Controls.ImageButton();
            this.Trial_IB = new daltavik.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BuyNo_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Trial_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(93, 16);
            // 
            // btn_min
            // 
            this.btn_min.TabStop = false;
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(54, 25);
            this.btn_close.TabStop = false;
            this.btn_close.Visible = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // RegistrationCode_Label
            // 
            this.RegistrationCode_Label.BackColor = System.Drawing.Color.Transparent;
            this.RegistrationCode_Label.Location = new System.Drawing.Point(41, 307);
            this.RegistrationCode_Label.Name = "RegistrationCode_Label";
            this.RegistrationCode_Label.Size = new System.Drawing.Size(85, 13);
            this.RegistrationCode_Label.TabIndex = 51;
            this.RegistrationCode_Label.Text = "License Code:";
            // 
            // txtLicensedMail
            // 
            this.txtLicensedMail.BackColor = System.Drawing.Color.White;
            this.txtLicensedMail.Location = new System.Drawing.Point(136, 270);
            this.txtLicensedMail.Name = "txtLicensedMail";
            this.txtLicensedMail.Size = new System.Drawing.Size(217, 21);
            this.txtLicensedMail.TabIndex = 0;
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(12, 38);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(95, 15);
            this.Profile_Lab.TabIndex = 54;
            this.Profile_Lab.Text = "Registration";
            // 
            // txtRegistrationCode
            // 
            this.txtRegistrationCode.BackColor = System.Drawing.Color.White;
            this.txtRegistrationCode.Location = new System.Drawing.Point(136, 304);
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Size = new System.Drawing.Size(217, 21);
            this.txtRegistrationCode.TabIndex = 1;
            // 
            // OfficialVersion_Label
            // 
            this.OfficialVersion_Label.BackColor = System.Drawing.Color.Transparent;
            this.OfficialVersion_Label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficialVersion_Label.Location = new System.Drawing.Point(45, 160);
            this.OfficialVersion_Label.Name = "OfficialVersion_Label";
            this.OfficialVersion_Label.Size = new System.Drawing.Size(327, 23);
            this.OfficialVersion_Label.TabIndex = 57;
            this.OfficialVersion_Label.Text = "Official version for registered users:";
            // 
            // Version2_Label
            // 
            this.Version2_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version2_Label.Location = new System.Drawing.Point(46, 208);
            this.Version2_Label.Name = "Version2_Label";
            this.Version2_Label.Size = new System.Drawing.Size(153, 13);
            this.Version2_Label.TabIndex = 55;
            this.Version2_Label.Text = "2.Free software upgrade.";
            // 
            // Version1_Label
            // 
            this.Version1_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version1_Label.Location = new System.Drawing.Point(46, 183);
            this.Version1_Label.Name = "Version1_Label";
            this.Version1_Label.Size = new System.Drawing.Size(178, 15);
            this.Version1_Label.TabIndex = 56;
            this.Version1_Label.Text = "1.No watermark on DVD video.\r\n";
            // 
            // Version3_Label
            // 
            this.Version3_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version3_Label.Location = new System.Drawing.Point(45, 233);
            this.Version3_Label.Name = "Version3_Label";
            this.Version3_Label.Size = new System.Drawing.Size(159, 13);
            this.Version3_Label.TabIndex = 58;
            this.Version3_Label.Text = "3.Free technical support.";
            // 
            // LicensedEMail_Label
            // 
            this.LicensedEMail_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicensedEMail_Label.Location = new System.Drawing.Point(41, 273);
            this.LicensedEMail_Label.Name = "LicensedEMail_Label";
            this.LicensedEMail_Label.Size = new System.Drawing.Size(91, 13);
            this.LicensedEMail_Label.TabIndex = 50;
            this.LicensedEMail_Label.Text = "License Email:";
            // 
            // TrialVersion_Lable
            // 
            this.TrialVersion_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TrialVersion_Lable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrialVersion_Lable.Location = new System.Drawing.Point(45, 63);
            this.TrialVersion_Lable.Name = "TrialVersion_Lable";
            this.TrialVersion_Lable.Size = new System.Drawing.Size(278, 23);
            this.TrialVersion_Lable.TabIndex = 59;
            this.TrialVersion_Lable.Text = "Trial version:";
            // 
            // Trail1_Lable
            // 
            this.Trail1_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail1_Lable.Location = new System.Drawing.Point(45, 88);
            this.Trail1_Lable.Name = "Trail1_Lable";
            this.Trail1_Lable.Size = new System.Drawing.Size(314, 13);
            this.Trail1_Lable.TabIndex = 60;
            this.Trail1_Lable.Text = "1.The trial version won't allow users to register.";
            // 
            // Trail2_Lable
            // 
            this.Trail2_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail2_Lable.Location = new System.Drawing.Point(45, 115);
            this.Trail2_Lable.Name = "Trail2_Lable";
            this.Trail2_Lable.Size = new System.Drawing.Size(326, 13);
            this.Trail2_Lable.TabIndex = 61;
            this.Trail2_Lable.Text = "2.The trial version has a watermark on output files.";
            // 
            // BuyNo_IB
            // 
            this.BuyNo_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.BuyNo_IB.BackControlImage = imageType1;
            this.BuyNo_IB.ButtonState = null;
            this.BuyNo_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BuyNo_IB.DisabledImage = null;
            this.BuyNo_IB.DownImage = null;
            this.BuyNo_IB.HoverImage = null;
            this.BuyNo_IB.Location = new System.Drawing.Point(241, 409);
            this.BuyNo_IB.Name = "BuyNo_IB";
            this.BuyNo_IB.NormalImage = null;
            this.BuyNo_IB.Size = new System.Drawing.Size(69, 22);
            this.BuyNo_IB.TabIndex = 64;
            this.BuyNo_IB.TabStop = false;
            this.BuyNo_IB.Text = "Buy Now";
            this.BuyNo_IB.UpImage = null;
            this.BuyNo_IB.Click += new System.EventHandler(this.BuyNow_Btn_Click);
            // 
            // Register_IB
            // 
            this.Register_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Register_IB.BackControlImage = imageType2;
            this.Register_IB.ButtonState = null;
            this.Register_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Register_IB.DisabledImage = null;
            this.Register_IB.DownImage = null;
            this.Register_IB.HoverImage = null;
            this.Register_IB.Location = new System.Drawing.Point(346, 409);
            this.Register_IB.Name = "Register_IB";
            this.Register_IB.NormalImage = null;
            this.Register_IB.Size = new System.Drawing.Size(69, 22);
            this.Register_IB.TabIndex = 63;
            this.Register_IB.TabStop = false;
            this.Register_IB.Text = "Register";
            this.Register_IB.UpImage = null;
            this.Register_IB.Click += new System.EventHandler(this.Register_IB_Click);
            // 
            // Trial_IB
            // 
            this.Trial_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Trial_IB.BackControlImage = imageType3;
            this.Trial_IB.ButtonState = null;
            this.Trial_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Trial_IB.DisabledImage = null;
            this.Trial_IB.DownImage = null;
            this.Trial_IB.HoverImage = null;
            this.Trial_IB.Location = new System.Drawing.Point(113, 409);
            this.Trial_IB.Name = "Trial_IB";
            this.Trial_IB.NormalImage = null;
            this.Trial_IB.Size = new System.Drawing.Size(69, 22);
            this.Trial_IB.TabIndex = 65;
            this.Trial_IB.TabStop = false;
            this.Trial_IB.Text = "Free Trial";
            this.Trial_IB.UpImage = null;
            this.Trial_IB.Click += new System.EventHandler(this.FreeTrail_Btn_Click);
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(445, 530);
            this.Controls.Add(this.Trial_IB);
            this.Controls.Add(this.Register_IB);
            this.Controls.Add(this.BuyNo_IB);
            this.Controls.Add(this.txtRegistrationCode);
            this.Controls.Add(this.txtLicensedMail);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.Trail2_Lable);
            this.Controls.Add(this.Trail1_Lable);
            this.Controls.Add(this.TrialVersion_Lable);
            this.Controls.Add(this.LicensedEMail_Label);
            this.Controls.Add(this.Version3_Label);
            this.Controls.Add(this.Version1_Label);
            this.Controls.Add(this.Version2_Label);
            this.Controls.Add(this.OfficialVersion_Label);
            this.Controls.Add(this.RegistrationCode_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regist";
            this.Controls.SetChildIndex(this.RegistrationCode_Label, 0);
            this.Controls.SetChildIndex(this.OfficialVersion_Label, 0);
            this.Controls.SetChildIndex(this.Version2_Label, 0);
            this.Controls.SetChildIndex(this.Version1_Label, 0);
            this.Controls.SetChildIndex(this.Version3_Label, 0);
            this.Controls.SetChildIndex(this.LicensedEMail_Label, 0);
            this.Controls.SetChildIndex(this.TrialVersion_Lable, 0);
            this.Controls.SetChildIndex(this.Trail1_Lable, 0);
            this.Controls.SetChildIndex(this.Trail2_Lable, 0);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.txtLicensedMail, 0);
            this.Controls.SetChildIndex(this.txtRegistrationCode, 0);
            this.Controls.SetChildIndex(this.BuyNo_IB, 0);
            this.Controls.SetChildIndex(this.Register_IB, 0);
            this.Controls.SetChildIndex(this.Trial_IB, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BuyNo_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Trial_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timerOpacity;
        private CustControls.DRMLabel RegistrationCode_Label;
        private System.Windows.Forms.TextBox txtLicensedMail;
        private CustControls.DRMLabel Profile_Lab;
        private System.Windows.Forms.TextBox txtRegistrationCode;
        private CustControls.DRMLabel OfficialVersion_Label;
        private CustControls.DRMLabel Version2_Label;
        private CustControls.DRMLabel Version1_Label;
        private CustControls.DRMLabel Version3_Label;
        private CustControls.DRMLabel LicensedEMail_Label;
        private CustControls.DRMLabel TrialVersion_Lable;
        private CustControls.DRMLabel Trail1_Lable;
        private CustControls.DRMLabel Trail2_Lable;
        private daltavik.Controls.ImageButton BuyNo_IB;
        private daltavik.Controls.ImageButton Register_IB;
        private daltavik.Controls.ImageButton Trial_IB;
    }
}
