namespace daltavik.client.DVDCreater
{
    partial class Setting
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            daltavik.Controls.ImageButton.ImageType imageType4 = new daltavik.Controls.ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.disclabel_Label = new CustControls.DRMLabel();
            this.Profile_Lab = new CustControls.DRMLabel();
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.AspectRatio_Label = new CustControls.DRMLabel();
            this.aspect43_radio = new System.Windows.Forms.RadioButton();
            this.aspect169_radio = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cob_fts = new System.Windows.Forms.ComboBox();
            this.dvdFormat_Label = new CustControls.DRMLabel();
            this.PAL_radio = new System.Windows.Forms.RadioButton();
            this.NTSC_radio = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SelecFilePath_IB = new daltavik.Controls.ImageButton();
            this.txtSaveIso = new System.Windows.Forms.TextBox();
            this.label1 = new CustControls.DRMLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbDriverList = new System.Windows.Forms.ComboBox();
            this.label2 = new CustControls.DRMLabel();
            this.disc_panel = new System.Windows.Forms.Panel();
            this.txtDiscLabel = new System.Windows.Forms.TextBox();
            this.FileProject_panel = new System.Windows.Forms.Panel();
            this.FileProject_Label = new CustControls.DRMLabel();
            this.DVD_radio = new System.Windows.Forms.RadioButton();
            this.iso_radio = new System.Windows.Forms.RadioButton();
            this.Cancel_IB = new daltavik.Controls.ImageButton();
            this.OK_IB = new daltavik.Controls.ImageButton();
            this.ckb_disableMenu = new System.Windows.Forms.CheckBox();
            this.drmLabel1 = new CustControls.DRMLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCachePath = new daltavik.Controls.ImageButton();
            this.txtCachePath = new System.Windows.Forms.TextBox();
            this.drmLabel2 = new CustControls.DRMLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelecFilePath_IB)).BeginInit();
            this.panel4.SuspendLayout();
            this.disc_panel.SuspendLayout();
            this.FileProject_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCachePath)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(157, 31);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(69, 35);
            this.btn_min.TabIndex = 99;
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(125, 35);
            // 
            // disclabel_Label
            // 
            this.disclabel_Label.Location = new System.Drawing.Point(11, 8);
            this.disclabel_Label.Name = "disclabel_Label";
            this.disclabel_Label.Size = new System.Drawing.Size(75, 15);
            this.disclabel_Label.TabIndex = 0;
            this.disclabel_Label.Text = "Disc Label:";
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(6, 11);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(60, 17);
            this.Profile_Lab.TabIndex = 54;
            this.Profile_Lab.Text = "Setting";
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.AspectRatio_Label);
            this.panel3.Controls.Add(this.aspect43_radio);
            this.panel3.Controls.Add(this.aspect169_radio);
            this.panel3.Location = new System.Drawing.Point(12, 169);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(429, 29);
            this.panel3.TabIndex = 61;
            // 
            // AspectRatio_Label
            // 
            this.AspectRatio_Label.Location = new System.Drawing.Point(11, 8);
            this.AspectRatio_Label.Name = "AspectRatio_Label";
            this.AspectRatio_Label.Size = new System.Drawing.Size(112, 15);
            this.AspectRatio_Label.TabIndex = 0;
            this.AspectRatio_Label.Text = "DVD Aspect Ratio:";
            // 
            // aspect43_radio
            // 
            this.aspect43_radio.AutoSize = true;
            this.aspect43_radio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.aspect43_radio.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.aspect43_radio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.aspect43_radio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.aspect43_radio.Location = new System.Drawing.Point(129, 6);
            this.aspect43_radio.Name = "aspect43_radio";
            this.aspect43_radio.Size = new System.Drawing.Size(41, 16);
            this.aspect43_radio.TabIndex = 4;
            this.aspect43_radio.Text = "4:3";
            this.aspect43_radio.UseVisualStyleBackColor = true;
            // 
            // aspect169_radio
            // 
            this.aspect169_radio.AutoSize = true;
            this.aspect169_radio.Checked = true;
            this.aspect169_radio.Location = new System.Drawing.Point(236, 6);
            this.aspect169_radio.Name = "aspect169_radio";
            this.aspect169_radio.Size = new System.Drawing.Size(47, 16);
            this.aspect169_radio.TabIndex = 5;
            this.aspect169_radio.TabStop = true;
            this.aspect169_radio.Text = "16:9";
            this.aspect169_radio.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.cob_fts);
            this.panel2.Controls.Add(this.dvdFormat_Label);
            this.panel2.Controls.Add(this.PAL_radio);
            this.panel2.Controls.Add(this.NTSC_radio);
            this.panel2.Location = new System.Drawing.Point(12, 202);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(429, 29);
            this.panel2.TabIndex = 60;
            // 
            // cob_fts
            // 
            this.cob_fts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_fts.FormattingEnabled = true;
            this.cob_fts.Items.AddRange(new object[] {
            "29.97 fps",
            "23.97 fps"});
            this.cob_fts.Location = new System.Drawing.Point(307, 4);
            this.cob_fts.Name = "cob_fts";
            this.cob_fts.Size = new System.Drawing.Size(90, 20);
            this.cob_fts.TabIndex = 6;
            // 
            // dvdFormat_Label
            // 
            this.dvdFormat_Label.Location = new System.Drawing.Point(11, 8);
            this.dvdFormat_Label.Name = "dvdFormat_Label";
            this.dvdFormat_Label.Size = new System.Drawing.Size(75, 15);
            this.dvdFormat_Label.TabIndex = 0;
            this.dvdFormat_Label.Text = "DVD Format:";
            // 
            // PAL_radio
            // 
            this.PAL_radio.AutoSize = true;
            this.PAL_radio.Location = new System.Drawing.Point(129, 6);
            this.PAL_radio.Name = "PAL_radio";
            this.PAL_radio.Size = new System.Drawing.Size(41, 16);
            this.PAL_radio.TabIndex = 5;
            this.PAL_radio.Text = "PAL";
            this.PAL_radio.UseVisualStyleBackColor = true;
            // 
            // NTSC_radio
            // 
            this.NTSC_radio.AutoSize = true;
            this.NTSC_radio.Checked = true;
            this.NTSC_radio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.NTSC_radio.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.NTSC_radio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.NTSC_radio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.NTSC_radio.Location = new System.Drawing.Point(236, 6);
            this.NTSC_radio.Name = "NTSC_radio";
            this.NTSC_radio.Size = new System.Drawing.Size(47, 16);
            this.NTSC_radio.TabIndex = 4;
            this.NTSC_radio.TabStop = true;
            this.NTSC_radio.Text = "NTSC";
            this.NTSC_radio.UseVisualStyleBackColor = true;
            this.NTSC_radio.CheckedChanged += new System.EventHandler(this.NTSC_radio_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.SelecFilePath_IB);
            this.panel1.Controls.Add(this.txtSaveIso);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 235);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 29);
            this.panel1.TabIndex = 59;
            // 
            // SelecFilePath_IB
            // 
            this.SelecFilePath_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.SelecFilePath_IB.BackControlImage = imageType1;
            this.SelecFilePath_IB.ButtonState = null;
            this.SelecFilePath_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelecFilePath_IB.DisabledImage = null;
            this.SelecFilePath_IB.DownImage = null;
            this.SelecFilePath_IB.Enabled = false;
            this.SelecFilePath_IB.HoverImage = null;
            this.SelecFilePath_IB.Location = new System.Drawing.Point(398, 4);
            this.SelecFilePath_IB.Name = "SelecFilePath_IB";
            this.SelecFilePath_IB.NormalImage = null;
            this.SelecFilePath_IB.Size = new System.Drawing.Size(30, 21);
            this.SelecFilePath_IB.TabIndex = 17;
            this.SelecFilePath_IB.TabStop = false;
            this.SelecFilePath_IB.UpImage = null;
            this.SelecFilePath_IB.Click += new System.EventHandler(this.SelecFilePath_IB_Click);
            // 
            // txtSaveIso
            // 
            this.txtSaveIso.BackColor = System.Drawing.Color.White;
            this.txtSaveIso.Enabled = false;
            this.txtSaveIso.Location = new System.Drawing.Point(95, 4);
            this.txtSaveIso.Name = "txtSaveIso";
            this.txtSaveIso.ReadOnly = true;
            this.txtSaveIso.Size = new System.Drawing.Size(300, 21);
            this.txtSaveIso.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Save .iso to:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.cbDriverList);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(7, 66);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(429, 29);
            this.panel4.TabIndex = 51;
            // 
            // cbDriverList
            // 
            this.cbDriverList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriverList.FormattingEnabled = true;
            this.cbDriverList.Location = new System.Drawing.Point(97, 5);
            this.cbDriverList.Name = "cbDriverList";
            this.cbDriverList.Size = new System.Drawing.Size(321, 20);
            this.cbDriverList.TabIndex = 1;
            this.cbDriverList.SelectedIndexChanged += new System.EventHandler(this.cbDriverList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Destination:";
            // 
            // disc_panel
            // 
            this.disc_panel.BackColor = System.Drawing.Color.Transparent;
            this.disc_panel.Controls.Add(this.txtDiscLabel);
            this.disc_panel.Controls.Add(this.disclabel_Label);
            this.disc_panel.Location = new System.Drawing.Point(7, 33);
            this.disc_panel.Name = "disc_panel";
            this.disc_panel.Size = new System.Drawing.Size(429, 29);
            this.disc_panel.TabIndex = 52;
            // 
            // txtDiscLabel
            // 
            this.txtDiscLabel.Location = new System.Drawing.Point(96, 4);
            this.txtDiscLabel.Name = "txtDiscLabel";
            this.txtDiscLabel.Size = new System.Drawing.Size(321, 21);
            this.txtDiscLabel.TabIndex = 0;
            this.txtDiscLabel.TextChanged += new System.EventHandler(this.txtDiscLabel_TextChanged);
            // 
            // FileProject_panel
            // 
            this.FileProject_panel.BackColor = System.Drawing.Color.Transparent;
            this.FileProject_panel.Controls.Add(this.FileProject_Label);
            this.FileProject_panel.Controls.Add(this.DVD_radio);
            this.FileProject_panel.Controls.Add(this.iso_radio);
            this.FileProject_panel.Location = new System.Drawing.Point(12, 136);
            this.FileProject_panel.Name = "FileProject_panel";
            this.FileProject_panel.Size = new System.Drawing.Size(429, 29);
            this.FileProject_panel.TabIndex = 53;
            // 
            // FileProject_Label
            // 
            this.FileProject_Label.Location = new System.Drawing.Point(11, 8);
            this.FileProject_Label.Name = "FileProject_Label";
            this.FileProject_Label.Size = new System.Drawing.Size(87, 15);
            this.FileProject_Label.TabIndex = 0;
            this.FileProject_Label.Text = "File Project:";
            // 
            // DVD_radio
            // 
            this.DVD_radio.AutoSize = true;
            this.DVD_radio.Checked = true;
            this.DVD_radio.Location = new System.Drawing.Point(236, 6);
            this.DVD_radio.Name = "DVD_radio";
            this.DVD_radio.Size = new System.Drawing.Size(41, 16);
            this.DVD_radio.TabIndex = 5;
            this.DVD_radio.TabStop = true;
            this.DVD_radio.Text = "DVD";
            this.DVD_radio.UseVisualStyleBackColor = true;
            this.DVD_radio.CheckedChanged += new System.EventHandler(this.DVD_radio_CheckedChanged);
            // 
            // iso_radio
            // 
            this.iso_radio.AutoSize = true;
            this.iso_radio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.iso_radio.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.iso_radio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.iso_radio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.iso_radio.Location = new System.Drawing.Point(129, 6);
            this.iso_radio.Name = "iso_radio";
            this.iso_radio.Size = new System.Drawing.Size(41, 16);
            this.iso_radio.TabIndex = 4;
            this.iso_radio.Text = "iso";
            this.iso_radio.UseVisualStyleBackColor = true;
            // 
            // Cancel_IB
            // 
            this.Cancel_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Cancel_IB.BackControlImage = imageType2;
            this.Cancel_IB.ButtonState = null;
            this.Cancel_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_IB.DisabledImage = null;
            this.Cancel_IB.DownImage = null;
            this.Cancel_IB.HoverImage = null;
            this.Cancel_IB.Location = new System.Drawing.Point(359, 313);
            this.Cancel_IB.Name = "Cancel_IB";
            this.Cancel_IB.NormalImage = null;
            this.Cancel_IB.Size = new System.Drawing.Size(79, 22);
            this.Cancel_IB.TabIndex = 58;
            this.Cancel_IB.TabStop = false;
            this.Cancel_IB.Text = "Cancel";
            this.Cancel_IB.UpImage = null;
            this.Cancel_IB.Click += new System.EventHandler(this.Cancel_IB_Click);
            // 
            // OK_IB
            // 
            this.OK_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.OK_IB.BackControlImage = imageType3;
            this.OK_IB.ButtonState = null;
            this.OK_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_IB.DisabledImage = null;
            this.OK_IB.DownImage = null;
            this.OK_IB.HoverImage = null;
            this.OK_IB.Location = new System.Drawing.Point(271, 313);
            this.OK_IB.Name = "OK_IB";
            this.OK_IB.NormalImage = null;
            this.OK_IB.Size = new System.Drawing.Size(66, 22);
            this.OK_IB.TabIndex = 57;
            this.OK_IB.TabStop = false;
            this.OK_IB.Text = "OK";
            this.OK_IB.UpImage = null;
            this.OK_IB.Click += new System.EventHandler(this.OK_IB_Click);
            // 
            // ckb_disableMenu
            // 
            this.ckb_disableMenu.AutoSize = true;
            this.ckb_disableMenu.BackColor = System.Drawing.Color.Transparent;
            this.ckb_disableMenu.Location = new System.Drawing.Point(98, 7);
            this.ckb_disableMenu.Name = "ckb_disableMenu";
            this.ckb_disableMenu.Size = new System.Drawing.Size(90, 16);
            this.ckb_disableMenu.TabIndex = 62;
            this.ckb_disableMenu.Text = "No Template";
            this.ckb_disableMenu.UseVisualStyleBackColor = false;
            // 
            // drmLabel1
            // 
            this.drmLabel1.BackColor = System.Drawing.Color.Transparent;
            this.drmLabel1.Location = new System.Drawing.Point(13, 7);
            this.drmLabel1.Name = "drmLabel1";
            this.drmLabel1.Size = new System.Drawing.Size(79, 15);
            this.drmLabel1.TabIndex = 18;
            this.drmLabel1.Text = "DVD Menu:";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.ckb_disableMenu);
            this.panel5.Controls.Add(this.drmLabel1);
            this.panel5.Location = new System.Drawing.Point(9, 101);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(208, 29);
            this.panel5.TabIndex = 54;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.btnCachePath);
            this.panel6.Controls.Add(this.txtCachePath);
            this.panel6.Controls.Add(this.drmLabel2);
            this.panel6.Location = new System.Drawing.Point(12, 270);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(429, 29);
            this.panel6.TabIndex = 60;
            // 
            // btnCachePath
            // 
            this.btnCachePath.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.btnCachePath.BackControlImage = imageType4;
            this.btnCachePath.ButtonState = null;
            this.btnCachePath.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCachePath.DisabledImage = null;
            this.btnCachePath.DownImage = null;
            this.btnCachePath.HoverImage = null;
            this.btnCachePath.Location = new System.Drawing.Point(398, 4);
            this.btnCachePath.Name = "btnCachePath";
            this.btnCachePath.NormalImage = null;
            this.btnCachePath.Size = new System.Drawing.Size(30, 21);
            this.btnCachePath.TabIndex = 17;
            this.btnCachePath.TabStop = false;
            this.btnCachePath.UpImage = null;
            this.btnCachePath.Click += new System.EventHandler(this.btnCachePath_Click);
            // 
            // txtCachePath
            // 
            this.txtCachePath.BackColor = System.Drawing.Color.White;
            this.txtCachePath.Location = new System.Drawing.Point(95, 4);
            this.txtCachePath.Name = "txtCachePath";
            this.txtCachePath.ReadOnly = true;
            this.txtCachePath.Size = new System.Drawing.Size(300, 21);
            this.txtCachePath.TabIndex = 6;
            // 
            // drmLabel2
            // 
            this.drmLabel2.Location = new System.Drawing.Point(11, 8);
            this.drmLabel2.Name = "drmLabel2";
            this.drmLabel2.Size = new System.Drawing.Size(85, 15);
            this.drmLabel2.TabIndex = 0;
            this.drmLabel2.Text = "Cache Path:";
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(455, 379);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.Cancel_IB);
            this.Controls.Add(this.OK_IB);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.disc_panel);
            this.Controls.Add(this.FileProject_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.Controls.SetChildIndex(this.FileProject_panel, 0);
            this.Controls.SetChildIndex(this.disc_panel, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.OK_IB, 0);
            this.Controls.SetChildIndex(this.Cancel_IB, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.Controls.SetChildIndex(this.panel6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelecFilePath_IB)).EndInit();
            this.panel4.ResumeLayout(false);
            this.disc_panel.ResumeLayout(false);
            this.disc_panel.PerformLayout();
            this.FileProject_panel.ResumeLayout(false);
            this.FileProject_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCachePath)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private daltavik.Controls.ImageButton Cancel_IB;
        private daltavik.Controls.ImageButton OK_IB;
        private CustControls.DRMLabel disclabel_Label;
        private CustControls.DRMLabel Profile_Lab;
        private daltavik.Controls.ImageButton SelecFilePath_IB;
        public System.Windows.Forms.Timer Scoll_timer;
        private System.Windows.Forms.Panel panel3;
        private CustControls.DRMLabel AspectRatio_Label;
        private System.Windows.Forms.RadioButton aspect43_radio;
        private System.Windows.Forms.RadioButton aspect169_radio;
        private System.Windows.Forms.Panel panel2;
        private CustControls.DRMLabel dvdFormat_Label;
        private System.Windows.Forms.RadioButton PAL_radio;
        private System.Windows.Forms.RadioButton NTSC_radio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtSaveIso;
        private CustControls.DRMLabel label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbDriverList;
        private CustControls.DRMLabel label2;
        private System.Windows.Forms.Panel disc_panel;
        private System.Windows.Forms.TextBox txtDiscLabel;
        private System.Windows.Forms.Panel FileProject_panel;
        private CustControls.DRMLabel FileProject_Label;
        private System.Windows.Forms.RadioButton DVD_radio;
        private System.Windows.Forms.RadioButton iso_radio;
        private System.Windows.Forms.ComboBox cob_fts;
        private System.Windows.Forms.CheckBox ckb_disableMenu;
        private CustControls.DRMLabel drmLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private daltavik.Controls.ImageButton btnCachePath;
        private System.Windows.Forms.TextBox txtCachePath;
        private CustControls.DRMLabel drmLabel2;
    }
}
