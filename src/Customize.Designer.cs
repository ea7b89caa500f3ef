namespace daltavik.client.DVDCreater
{
    partial class Customize
    {
        private System.ComponentModel.IContainer components;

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
            daltavik.Controls.ImageButton.ImageType imageType1 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType2 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType3 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType4 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType5 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType6 = new daltavik.Controls.ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Customize));
            daltavik.Controls.ImageButton.ImageType imageType7 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType8 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType9 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType10 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType11 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType12 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType13 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType14 = new daltavik.Controls.ImageButton.ImageType();
            this.ButtonStyle_Panel = new System.Windows.Forms.Panel();
            this.ButtonStyle_Pic = new daltavik.Controls.PicGroup();
            this.MenuTitle_Panel = new System.Windows.Forms.Panel();
            this.MenuTitle_CheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new CustControls.DRMLabel();
            this.label1 = new CustControls.DRMLabel();
            this.T_IB = new daltavik.Controls.ImageButton();
            this.lblColor = new CustControls.DRMLabel();
            this.txt_Menu = new System.Windows.Forms.TextBox();
            this.Background_panel = new System.Windows.Forms.Panel();
            this.ApplyToAll_CheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveMusic_IB = new daltavik.Controls.ImageButton();
            this.SelectMusic_IB = new daltavik.Controls.ImageButton();
            this.Panel_LocalFiles = new System.Windows.Forms.Panel();
            this.RemoveBackFiles_IB = new daltavik.Controls.ImageButton();
            this.SelectBackFiels_IB = new daltavik.Controls.ImageButton();
            this.BackFiels_Text = new System.Windows.Forms.TextBox();
            this.BackGround_Pic = new daltavik.Controls.PicGroup();
            this.radio_LocalFiles = new System.Windows.Forms.RadioButton();
            this.radio_Samples = new System.Windows.Forms.RadioButton();
            this.AddMusic_Lable = new CustControls.DRMLabel();
            this.ChangeBg_Label = new CustControls.DRMLabel();
            this.MusicFile_Txt = new System.Windows.Forms.TextBox();
            this.Frame_Panel = new System.Windows.Forms.Panel();
            this.Frame_Pic = new daltavik.Controls.PicGroup();
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.Profile_Lab = new CustControls.DRMLabel();
            this.ButtonStyle_IB = new daltavik.Controls.ImageButton();
            this.Frame_IB = new daltavik.Controls.ImageButton();
            this.MenuTitle_IB = new daltavik.Controls.ImageButton();
            this.Background_IB = new daltavik.Controls.ImageButton();
            this.imageButton2 = new daltavik.Controls.ImageButton();
            this.OK_IB = new daltavik.Controls.ImageButton();
            this.UP_IB = new daltavik.Controls.ImageButton();
            this.Next_IB = new daltavik.Controls.ImageButton();
            this.Cancel_IB = new daltavik.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.ButtonStyle_Panel.SuspendLayout();
            this.MenuTitle_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_IB)).BeginInit();
            this.Background_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemoveMusic_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectMusic_IB)).BeginInit();
            this.Panel_LocalFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemoveBackFiles_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectBackFiels_IB)).BeginInit();
            this.Frame_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonStyle_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Frame_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuTitle_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Background_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UP_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // ButtonStyle_Panel
            // 
            this.ButtonStyle_Panel.Controls.Add(this.ButtonStyle_Pic);
            this.ButtonStyle_Panel.Location = new System.Drawing.Point(626, 71);
            this.ButtonStyle_Panel.Name = "ButtonStyle_Panel";
            this.ButtonStyle_Panel.Size = new System.Drawing.Size(272, 378);
            this.ButtonStyle_Panel.TabIndex = 56;
            // 
            // ButtonStyle_Pic
            // 
            this.ButtonStyle_Pic.AutoScroll = true;
            this.ButtonStyle_Pic.BackColor = System.Drawing.Color.White;
            this.ButtonStyle_Pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonStyle_Pic.ListSubItem = null;
            this.ButtonStyle_Pic.Location = new System.Drawing.Point(0, 0);
            this.ButtonStyle_Pic.Name = "ButtonStyle_Pic";
            this.ButtonStyle_Pic.NextSelectSubItem = null;
            this.ButtonStyle_Pic.Size = new System.Drawing.Size(272, 378);
            this.ButtonStyle_Pic.SubItemCount = 0;
            this.ButtonStyle_Pic.TabIndex = 0;
            // 
            // MenuTitle_Panel
            // 
            this.MenuTitle_Panel.BackColor = System.Drawing.Color.White;
            this.MenuTitle_Panel.Controls.Add(this.MenuTitle_CheckBox);
            this.MenuTitle_Panel.Controls.Add(this.label2);
            this.MenuTitle_Panel.Controls.Add(this.label1);
            this.MenuTitle_Panel.Controls.Add(this.T_IB);
            this.MenuTitle_Panel.Controls.Add(this.lblColor);
            this.MenuTitle_Panel.Controls.Add(this.txt_Menu);
            this.MenuTitle_Panel.Location = new System.Drawing.Point(626, 71);
            this.MenuTitle_Panel.Name = "MenuTitle_Panel";
            this.MenuTitle_Panel.Size = new System.Drawing.Size(272, 378);
            this.MenuTitle_Panel.TabIndex = 55;
            // 
            // MenuTitle_CheckBox
            // 
            this.MenuTitle_CheckBox.AutoSize = true;
            this.MenuTitle_CheckBox.Location = new System.Drawing.Point(12, 196);
            this.MenuTitle_CheckBox.Name = "MenuTitle_CheckBox";
            this.MenuTitle_CheckBox.Size = new System.Drawing.Size(126, 16);
            this.MenuTitle_CheckBox.TabIndex = 62;
            this.MenuTitle_CheckBox.Text = "Apply to all menu";
            this.MenuTitle_CheckBox.UseVisualStyleBackColor = true;
            this.MenuTitle_CheckBox.CheckedChanged += new System.EventHandler(this.MenuTitle_CheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Text Content:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Fontcolor:";
            // 
            // T_IB
            // 
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.T_IB.BackControlImage = imageType1;
            this.T_IB.ButtonState = null;
            this.T_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.T_IB.DisabledImage = null;
            this.T_IB.DownImage = null;
            this.T_IB.HoverImage = null;
            this.T_IB.Location = new System.Drawing.Point(166, 5);
            this.T_IB.Name = "T_IB";
            this.T_IB.NormalImage = null;
            this.T_IB.Size = new System.Drawing.Size(24, 22);
            this.T_IB.TabIndex = 2;
            this.T_IB.TabStop = false;
            this.T_IB.UpImage = null;
            this.T_IB.Click += new System.EventHandler(this.T_Lable_Click);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = false;
            this.lblColor.BackColor = System.Drawing.Color.Black;
            this.lblColor.Location = new System.Drawing.Point(79, 6);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(24, 12);
            this.lblColor.TabIndex = 1;
            this.lblColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblColor_MouseClick);
            // 
            // txt_Menu
            // 
            this.txt_Menu.Location = new System.Drawing.Point(12, 57);
            this.txt_Menu.Multiline = true;
            this.txt_Menu.Name = "txt_Menu";
            this.txt_Menu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Menu.Size = new System.Drawing.Size(250, 124);
            this.txt_Menu.TabIndex = 0;
            this.txt_Menu.TextChanged += new System.EventHandler(this.txt_Menu_TextChanged);
            // 
            // Background_panel
            // 
            this.Background_panel.BackColor = System.Drawing.Color.White;
            this.Background_panel.Controls.Add(this.ApplyToAll_CheckBox);
            this.Background_panel.Controls.Add(this.RemoveMusic_IB);
            this.Background_panel.Controls.Add(this.SelectMusic_IB);
            this.Background_panel.Controls.Add(this.Panel_LocalFiles);
            this.Background_panel.Controls.Add(this.BackGround_Pic);
            this.Background_panel.Controls.Add(this.radio_LocalFiles);
            this.Background_panel.Controls.Add(this.radio_Samples);
            this.Background_panel.Controls.Add(this.AddMusic_Lable);
            this.Background_panel.Controls.Add(this.ChangeBg_Label);
            this.Background_panel.Controls.Add(this.MusicFile_Txt);
            this.Background_panel.Location = new System.Drawing.Point(626, 71);
            this.Background_panel.Name = "Background_panel";
            this.Background_panel.Size = new System.Drawing.Size(272, 400);
            this.Background_panel.TabIndex = 54;
            // 
            // ApplyToAll_CheckBox
            // 
            this.ApplyToAll_CheckBox.AutoSize = true;
            this.ApplyToAll_CheckBox.Location = new System.Drawing.Point(126, 50);
            this.ApplyToAll_CheckBox.Name = "ApplyToAll_CheckBox";
            this.ApplyToAll_CheckBox.Size = new System.Drawing.Size(126, 16);
            this.ApplyToAll_CheckBox.TabIndex = 61;
            this.ApplyToAll_CheckBox.Text = "Apply to all menu";
            this.ApplyToAll_CheckBox.UseVisualStyleBackColor = true;
            this.ApplyToAll_CheckBox.CheckedChanged += new System.EventHandler(this.ApplyToAll_CheckBox_CheckedChanged);
            // 
            // RemoveMusic_IB
            // 
            this.RemoveMusic_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.RemoveMusic_IB.BackControlImage = imageType2;
            this.RemoveMusic_IB.ButtonState = null;
            this.RemoveMusic_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RemoveMusic_IB.DisabledImage = null;
            this.RemoveMusic_IB.DownImage = null;
            this.RemoveMusic_IB.Enabled = false;
            this.RemoveMusic_IB.HoverImage = null;
            this.RemoveMusic_IB.Location = new System.Drawing.Point(237, 23);
            this.RemoveMusic_IB.Name = "RemoveMusic_IB";
            this.RemoveMusic_IB.NormalImage = null;
            this.RemoveMusic_IB.Size = new System.Drawing.Size(30, 21);
            this.RemoveMusic_IB.TabIndex = 59;
            this.RemoveMusic_IB.TabStop = false;
            this.RemoveMusic_IB.UpImage = null;
            this.RemoveMusic_IB.Click += new System.EventHandler(this.RemoveMusic_IB_Click);
            // 
            // SelectMusic_IB
            // 
            this.SelectMusic_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.SelectMusic_IB.BackControlImage = imageType3;
            this.SelectMusic_IB.ButtonState = null;
            this.SelectMusic_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectMusic_IB.DisabledImage = null;
            this.SelectMusic_IB.DownImage = null;
            this.SelectMusic_IB.HoverImage = null;
            this.SelectMusic_IB.Location = new System.Drawing.Point(207, 23);
            this.SelectMusic_IB.Name = "SelectMusic_IB";
            this.SelectMusic_IB.NormalImage = null;
            this.SelectMusic_IB.Size = new System.Drawing.Size(30, 21);
            this.SelectMusic_IB.TabIndex = 16;
            this.SelectMusic_IB.TabStop = false;
            this.SelectMusic_IB.UpImage = null;
            this.SelectMusic_IB.Click += new System.EventHandler(this.SelectMusic_IB_Click);
            // 
            // Panel_LocalFiles
            // 
            this.Panel_LocalFiles.BackColor = System.Drawing.Color.White;
            this.Panel_LocalFiles.Controls.Add(this.RemoveBackFiles_IB);
            this.Panel_LocalFiles.Controls.Add(this.SelectBackFiels_IB);
            this.Panel_LocalFiles.Controls.Add(this.BackFiels_Text);
            this.Panel_LocalFiles.Location = new System.Drawing.Point(0, 99);
            this.Panel_LocalFiles.Name = "Panel_LocalFiles";
            this.Panel_LocalFiles.Size = new System.Drawing.Size(272, 293);
            this.Panel_LocalFiles.TabIndex = 15;
            // 
            // RemoveBackFiles_IB
            // 
            this.RemoveBackFiles_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.RemoveBackFiles_IB.BackControlImage = imageType4;
            this.RemoveBackFiles_IB.ButtonState = null;
            this.RemoveBackFiles_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RemoveBackFiles_IB.DisabledImage = null;
            this.RemoveBackFiles_IB.DownImage = null;
            this.RemoveBackFiles_IB.Enabled = false;
            this.RemoveBackFiles_IB.HoverImage = null;
            this.RemoveBackFiles_IB.Location = new System.Drawing.Point(239, 4);
            this.RemoveBackFiles_IB.Name = "RemoveBackFiles_IB";
            this.RemoveBackFiles_IB.NormalImage = null;
            this.RemoveBackFiles_IB.Size = new System.Drawing.Size(30, 21);
            this.RemoveBackFiles_IB.TabIndex = 60;
            this.RemoveBackFiles_IB.TabStop = false;
            this.RemoveBackFiles_IB.UpImage = null;
            this.RemoveBackFiles_IB.Click += new System.EventHandler(this.RemoveBackFiles_IB_Click);
            // 
            // SelectBackFiels_IB
            // 
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.SelectBackFiels_IB.BackControlImage = imageType5;
            this.SelectBackFiels_IB.ButtonState = null;
            this.SelectBackFiels_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectBackFiels_IB.DisabledImage = null;
            this.SelectBackFiels_IB.DownImage = null;
            this.SelectBackFiels_IB.HoverImage = null;
            this.SelectBackFiels_IB.Location = new System.Drawing.Point(207, 4);
            this.SelectBackFiels_IB.Name = "SelectBackFiels_IB";
            this.SelectBackFiels_IB.NormalImage = null;
            this.SelectBackFiels_IB.Size = new System.Drawing.Size(32, 21);
            this.SelectBackFiels_IB.TabIndex = 2;
            this.SelectBackFiels_IB.TabStop = false;
            this.SelectBackFiels_IB.UpImage = null;
            this.SelectBackFiels_IB.Click += new System.EventHandler(this.SelectBackFiels_IB_Click);
            // 
            // BackFiels_Text
            // 
            this.BackFiels_Text.BackColor = System.Drawing.Color.White;
            this.BackFiels_Text.Location = new System.Drawing.Point(9, 4);
            this.BackFiels_Text.Name = "BackFiels_Text";
            this.BackFiels_Text.ReadOnly = true;
            this.BackFiels_Text.Size = new System.Drawing.Size(197, 21);
            this.BackFiels_Text.TabIndex = 1;
            // 
            // BackGround_Pic
            // 
            this.BackGround_Pic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BackGround_Pic.AutoScroll = true;
            this.BackGround_Pic.BackColor = System.Drawing.Color.White;
            this.BackGround_Pic.ListSubItem = null;
            this.BackGround_Pic.Location = new System.Drawing.Point(1, 104);
            this.BackGround_Pic.Name = "BackGround_Pic";
            this.BackGround_Pic.NextSelectSubItem = null;
            this.BackGround_Pic.Size = new System.Drawing.Size(268, 277);
            this.BackGround_Pic.SubItemCount = 0;
            this.BackGround_Pic.TabIndex = 6;
            // 
            // radio_LocalFiles
            // 
            this.radio_LocalFiles.AutoSize = true;
            this.radio_LocalFiles.Location = new System.Drawing.Point(89, 73);
            this.radio_LocalFiles.Name = "radio_LocalFiles";
            this.radio_LocalFiles.Size = new System.Drawing.Size(89, 16);
            this.radio_LocalFiles.TabIndex = 5;
            this.radio_LocalFiles.Text = "Local Files";
            this.radio_LocalFiles.UseVisualStyleBackColor = true;
            this.radio_LocalFiles.CheckedChanged += new System.EventHandler(this.radio_LocalFiles_CheckedChanged);
            // 
            // radio_Samples
            // 
            this.radio_Samples.AutoSize = true;
            this.radio_Samples.Checked = true;
            this.radio_Samples.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radio_Samples.Location = new System.Drawing.Point(10, 72);
            this.radio_Samples.Name = "radio_Samples";
            this.radio_Samples.Size = new System.Drawing.Size(71, 17);
            this.radio_Samples.TabIndex = 4;
            this.radio_Samples.TabStop = true;
            this.radio_Samples.Text = "Samples";
            this.radio_Samples.UseVisualStyleBackColor = true;
            this.radio_Samples.CheckedChanged += new System.EventHandler(this.radio_Samples_CheckedChanged);
            // 
            // AddMusic_Lable
            // 
            this.AddMusic_Lable.AutoSize = true;
            this.AddMusic_Lable.Location = new System.Drawing.Point(10, 6);
            this.AddMusic_Lable.Name = "AddMusic_Lable";
            this.AddMusic_Lable.Size = new System.Drawing.Size(68, 16);
            this.AddMusic_Lable.TabIndex = 0;
            this.AddMusic_Lable.Text = "Add Music:";
            // 
            // ChangeBg_Label
            // 
            this.ChangeBg_Label.AutoSize = true;
            this.ChangeBg_Label.Location = new System.Drawing.Point(10, 51);
            this.ChangeBg_Label.Name = "ChangeBg_Label";
            this.ChangeBg_Label.Size = new System.Drawing.Size(118, 16);
            this.ChangeBg_Label.TabIndex = 3;
            this.ChangeBg_Label.Text = "Change BackGround:";
            // 
            // MusicFile_Txt
            // 
            this.MusicFile_Txt.BackColor = System.Drawing.Color.White;
            this.MusicFile_Txt.Location = new System.Drawing.Point(10, 23);
            this.MusicFile_Txt.Name = "MusicFile_Txt";
            this.MusicFile_Txt.ReadOnly = true;
            this.MusicFile_Txt.Size = new System.Drawing.Size(197, 21);
            this.MusicFile_Txt.TabIndex = 1;
            // 
            // Frame_Panel
            // 
            this.Frame_Panel.Controls.Add(this.Frame_Pic);
            this.Frame_Panel.Location = new System.Drawing.Point(629, 68);
            this.Frame_Panel.Name = "Frame_Panel";
            this.Frame_Panel.Size = new System.Drawing.Size(272, 378);
            this.Frame_Panel.TabIndex = 57;
            // 
            // Frame_Pic
            // 
            this.Frame_Pic.AutoScroll = true;
            this.Frame_Pic.BackColor = System.Drawing.Color.White;
            this.Frame_Pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Frame_Pic.ListSubItem = null;
            this.Frame_Pic.Location = new System.Drawing.Point(0, 0);
            this.Frame_Pic.Name = "Frame_Pic";
            this.Frame_Pic.NextSelectSubItem = null;
            this.Frame_Pic.Size = new System.Drawing.Size(272, 378);
            this.Frame_Pic.SubItemCount = 0;
            this.Frame_Pic.TabIndex = 0;
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Interval = 10;
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.AutoSize = true;
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(4, 9);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(75, 18);
            this.Profile_Lab.TabIndex = 58;
            this.Profile_Lab.Text = "Customize";
            // 
            // ButtonStyle_IB
            // 
            this.ButtonStyle_IB.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = ((System.Drawing.Image)(resources.GetObject("imageType6.DisableImage")));
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.ButtonStyle_IB.BackControlImage = imageType6;
            this.ButtonStyle_IB.ButtonState = null;
            this.ButtonStyle_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ButtonStyle_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ButtonStyle_IB.DisabledImage")));
            this.ButtonStyle_IB.DownImage = null;
            this.ButtonStyle_IB.HoverImage = null;
            this.ButtonStyle_IB.Location = new System.Drawing.Point(768, 47);
            this.ButtonStyle_IB.Name = "ButtonStyle_IB";
            this.ButtonStyle_IB.NormalImage = null;
            this.ButtonStyle_IB.Size = new System.Drawing.Size(72, 21);
            this.ButtonStyle_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ButtonStyle_IB.TabIndex = 51;
            this.ButtonStyle_IB.TabStop = false;
            this.ButtonStyle_IB.UpImage = null;
            this.ButtonStyle_IB.Click += new System.EventHandler(this.ButtonStyle_IB_Click);
            // 
            // Frame_IB
            // 
            this.Frame_IB.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Frame_IB.BackControlImage = imageType7;
            this.Frame_IB.ButtonState = null;
            this.Frame_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Frame_IB.DisabledImage = null;
            this.Frame_IB.DownImage = null;
            this.Frame_IB.HoverImage = null;
            this.Frame_IB.Location = new System.Drawing.Point(842, 47);
            this.Frame_IB.Name = "Frame_IB";
            this.Frame_IB.NormalImage = null;
            this.Frame_IB.Size = new System.Drawing.Size(59, 21);
            this.Frame_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Frame_IB.TabIndex = 53;
            this.Frame_IB.TabStop = false;
            this.Frame_IB.UpImage = null;
            this.Frame_IB.Click += new System.EventHandler(this.Frame_IB_Click);
            // 
            // MenuTitle_IB
            // 
            this.MenuTitle_IB.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.MenuTitle_IB.BackControlImage = imageType8;
            this.MenuTitle_IB.ButtonState = null;
            this.MenuTitle_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MenuTitle_IB.DisabledImage = null;
            this.MenuTitle_IB.DownImage = null;
            this.MenuTitle_IB.HoverImage = null;
            this.MenuTitle_IB.Location = new System.Drawing.Point(705, 47);
            this.MenuTitle_IB.Name = "MenuTitle_IB";
            this.MenuTitle_IB.NormalImage = null;
            this.MenuTitle_IB.Size = new System.Drawing.Size(61, 21);
            this.MenuTitle_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MenuTitle_IB.TabIndex = 52;
            this.MenuTitle_IB.TabStop = false;
            this.MenuTitle_IB.UpImage = null;
            this.MenuTitle_IB.Click += new System.EventHandler(this.MenuTitle_IB_Click);
            // 
            // Background_IB
            // 
            this.Background_IB.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Background_IB.BackControlImage = imageType9;
            this.Background_IB.ButtonState = null;
            this.Background_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Background_IB.DisabledImage = null;
            this.Background_IB.DownImage = null;
            this.Background_IB.HoverImage = null;
            this.Background_IB.Location = new System.Drawing.Point(629, 47);
            this.Background_IB.Name = "Background_IB";
            this.Background_IB.NormalImage = null;
            this.Background_IB.Size = new System.Drawing.Size(74, 21);
            this.Background_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Background_IB.TabIndex = 50;
            this.Background_IB.TabStop = false;
            this.Background_IB.UpImage = null;
            this.Background_IB.Click += new System.EventHandler(this.Background_IB_Click);
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            imageType10.DisableImage = null;
            imageType10.DownImage = null;
            imageType10.HoverImage = null;
            imageType10.NormalImage = null;
            imageType10.UpImage = null;
            this.imageButton2.BackControlImage = imageType10;
            this.imageButton2.ButtonState = null;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DisabledImage = null;
            this.imageButton2.DownImage = null;
            this.imageButton2.HoverImage = null;
            this.imageButton2.Location = new System.Drawing.Point(877, 0);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = null;
            this.imageButton2.Size = new System.Drawing.Size(29, 25);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 49;
            this.imageButton2.TabStop = false;
            this.imageButton2.UpImage = null;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // OK_IB
            // 
            this.OK_IB.BackColor = System.Drawing.Color.Transparent;
            imageType11.DisableImage = null;
            imageType11.DownImage = null;
            imageType11.HoverImage = null;
            imageType11.NormalImage = null;
            imageType11.UpImage = null;
            this.OK_IB.BackControlImage = imageType11;
            this.OK_IB.ButtonState = null;
            this.OK_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_IB.DisabledImage = null;
            this.OK_IB.DownImage = null;
            this.OK_IB.HoverImage = null;
            this.OK_IB.Location = new System.Drawing.Point(722, 522);
            this.OK_IB.Name = "OK_IB";
            this.OK_IB.NormalImage = null;
            this.OK_IB.Size = new System.Drawing.Size(66, 22);
            this.OK_IB.TabIndex = 46;
            this.OK_IB.TabStop = false;
            this.OK_IB.Text = "OK";
            this.OK_IB.UpImage = null;
            this.OK_IB.Click += new System.EventHandler(this.OK_IB_Click);
            // 
            // UP_IB
            // 
            this.UP_IB.BackColor = System.Drawing.Color.Transparent;
            imageType12.DisableImage = null;
            imageType12.DownImage = null;
            imageType12.HoverImage = null;
            imageType12.NormalImage = null;
            imageType12.UpImage = null;
            this.UP_IB.BackControlImage = imageType12;
            this.UP_IB.ButtonState = null;
            this.UP_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.UP_IB.DisabledImage = null;
            this.UP_IB.DownImage = null;
            this.UP_IB.HoverImage = null;
            this.UP_IB.Location = new System.Drawing.Point(532, 522);
            this.UP_IB.Name = "UP_IB";
            this.UP_IB.NormalImage = null;
            this.UP_IB.Size = new System.Drawing.Size(70, 20);
            this.UP_IB.TabIndex = 44;
            this.UP_IB.TabStop = false;
            this.UP_IB.UpImage = null;
            this.UP_IB.Click += new System.EventHandler(this.UP_IB_Click);
            // 
            // Next_IB
            // 
            this.Next_IB.BackColor = System.Drawing.Color.Transparent;
            imageType13.DisableImage = null;
            imageType13.DownImage = null;
            imageType13.HoverImage = null;
            imageType13.NormalImage = null;
            imageType13.UpImage = null;
            this.Next_IB.BackControlImage = imageType13;
            this.Next_IB.ButtonState = null;
            this.Next_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Next_IB.DisabledImage = null;
            this.Next_IB.DownImage = null;
            this.Next_IB.HoverImage = null;
            this.Next_IB.Location = new System.Drawing.Point(532, 496);
            this.Next_IB.Name = "Next_IB";
            this.Next_IB.NormalImage = null;
            this.Next_IB.Size = new System.Drawing.Size(70, 20);
            this.Next_IB.TabIndex = 45;
            this.Next_IB.TabStop = false;
            this.Next_IB.UpImage = null;
            this.Next_IB.Click += new System.EventHandler(this.Next_IB_Click);
            // 
            // Cancel_IB
            // 
            this.Cancel_IB.BackColor = System.Drawing.Color.Transparent;
            imageType14.DisableImage = null;
            imageType14.DownImage = null;
            imageType14.HoverImage = null;
            imageType14.NormalImage = null;
            imageType14.UpImage = null;
            this.Cancel_IB.BackControlImage = imageType14;
            this.Cancel_IB.ButtonState = null;
            this.Cancel_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_IB.DisabledImage = null;
            this.Cancel_IB.DownImage = null;
            this.Cancel_IB.HoverImage = null;
            this.Cancel_IB.Location = new System.Drawing.Point(810, 522);
            this.Cancel_IB.Name = "Cancel_IB";
            this.Cancel_IB.NormalImage = null;
            this.Cancel_IB.Size = new System.Drawing.Size(79, 22);
            this.Cancel_IB.TabIndex = 47;
            this.Cancel_IB.TabStop = false;
            this.Cancel_IB.Text = "Cancel";
            this.Cancel_IB.UpImage = null;
            this.Cancel_IB.Visible = false;
            this.Cancel_IB.Click += new System.EventHandler(this.Cancel_IB_Click);
            // 
            // Customize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 551);
            this.Controls.Add(this.Background_panel);
            this.Controls.Add(this.MenuTitle_Panel);
            this.Controls.Add(this.ButtonStyle_Panel);
            this.Controls.Add(this.ButtonStyle_IB);
            this.Controls.Add(this.Frame_IB);
            this.Controls.Add(this.MenuTitle_IB);
            this.Controls.Add(this.Background_IB);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.OK_IB);
            this.Controls.Add(this.UP_IB);
            this.Controls.Add(this.Frame_Panel);
            this.Controls.Add(this.Next_IB);
            this.Controls.Add(this.Cancel_IB);
            this.Controls.Add(this.Profile_Lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Customize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            this.Load += new System.EventHandler(this.Customize_Load);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.Cancel_IB, 0);
            this.Controls.SetChildIndex(this.Next_IB, 0);
            this.Controls.SetChildIndex(this.Frame_Panel, 0);
            this.Controls.SetChildIndex(this.UP_IB, 0);
            this.Controls.SetChildIndex(this.OK_IB, 0);
            this.Controls.SetChildIndex(this.imageButton2, 0);
            this.Controls.SetChildIndex(this.Background_IB, 0);
            this.Controls.SetChildIndex(this.MenuTitle_IB, 0);
            this.Controls.SetChildIndex(this.Frame_IB, 0);
            this.Controls.SetChildIndex(this.ButtonStyle_IB, 0);
            this.Controls.SetChildIndex(this.ButtonStyle_Panel, 0);
            this.Controls.SetChildIndex(this.MenuTitle_Panel, 0);
            this.Controls.SetChildIndex(this.Background_panel, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.ButtonStyle_Panel.ResumeLayout(false);
            this.MenuTitle_Panel.ResumeLayout(false);
            this.MenuTitle_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_IB)).EndInit();
            this.Background_panel.ResumeLayout(false);
            this.Background_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemoveMusic_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectMusic_IB)).EndInit();
            this.Panel_LocalFiles.ResumeLayout(false);
            this.Panel_LocalFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemoveBackFiles_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectBackFiels_IB)).EndInit();
            this.Frame_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonStyle_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Frame_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuTitle_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Background_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UP_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel ButtonStyle_Panel;
        private daltavik.Controls.PicGroup ButtonStyle_Pic;
        private daltavik.Controls.ImageButton ButtonStyle_IB;
        private daltavik.Controls.ImageButton Frame_IB;
        private CustControls.DRMLabel ChangeBg_Label;
        private daltavik.Controls.ImageButton MenuTitle_IB;
        private daltavik.Controls.PicGroup Frame_Pic;
        private CustControls.DRMLabel label2;
        private daltavik.Controls.ImageButton Background_IB;
        private daltavik.Controls.ImageButton imageButton2;
        private daltavik.Controls.ImageButton OK_IB;
        private daltavik.Controls.ImageButton UP_IB;
        private System.Windows.Forms.Panel Frame_Panel;
        private daltavik.Controls.ImageButton Next_IB;
        private CustControls.DRMLabel label1;
        private daltavik.Controls.ImageButton Cancel_IB;
        private daltavik.Controls.ImageButton T_IB;
        private CustControls.DRMLabel lblColor;
        private daltavik.Controls.ImageButton SelectMusic_IB;
        private System.Windows.Forms.Panel Background_panel;
        private System.Windows.Forms.Panel Panel_LocalFiles;
        private daltavik.Controls.ImageButton SelectBackFiels_IB;
        private System.Windows.Forms.TextBox BackFiels_Text;
        private daltavik.Controls.PicGroup BackGround_Pic;
        private System.Windows.Forms.RadioButton radio_LocalFiles;
        private System.Windows.Forms.RadioButton radio_Samples;
        private CustControls.DRMLabel AddMusic_Lable;
        private System.Windows.Forms.TextBox MusicFile_Txt;
        public System.Windows.Forms.Timer Scoll_timer;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private CustControls.DRMLabel Profile_Lab;
        private System.Windows.Forms.TextBox txt_Menu;
        private System.Windows.Forms.Panel MenuTitle_Panel;
        private daltavik.Controls.ImageButton RemoveMusic_IB;
        private daltavik.Controls.ImageButton RemoveBackFiles_IB;
        private System.Windows.Forms.CheckBox ApplyToAll_CheckBox;
        private System.Windows.Forms.CheckBox MenuTitle_CheckBox;
    }
}
