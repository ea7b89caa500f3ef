namespace daltavik.client.DVDCreater
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            daltavik.Controls.ImageButton.ImageType imageType1 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType2 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType3 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType4 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType5 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType6 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType7 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType8 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType9 = new daltavik.Controls.ImageButton.ImageType();
            this.Player_Panel = new System.Windows.Forms.Panel();
            this.NowDuration_Label = new CustControls.DRMLabel();
            this.ProgressBar_Scoll = new System.Windows.Forms.Timer(this.components);
            this.Caption_Pic = new System.Windows.Forms.PictureBox();
            this.DvdType_Lable = new CustControls.DRMLabel();
            this.DVDType_cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.d547GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.d985GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.capacity_label = new CustControls.DRMLabel();
            this.Profile_Lab = new CustControls.DRMLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.NewProject_toolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveProject_toolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAs_toolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenProject_toolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dVDProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Order_Item = new System.Windows.Forms.ToolStripMenuItem();
            this.homePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new daltavik.Controls.ProgressBar();
            this.XiaLa_IB = new daltavik.Controls.ImageButton();
            this.imageButton2 = new daltavik.Controls.ImageButton();
            this.Preview_IB = new daltavik.Controls.ImageButton();
            this.Burn_IB = new daltavik.Controls.ImageButton();
            this.Stop_IB = new daltavik.Controls.ImageButton();
            this.Play_IB = new daltavik.Controls.ImageButton();
            this.Purchase_IB = new daltavik.Controls.ImageButton();
            this.Regist_IB = new daltavik.Controls.ImageButton();
            this.Pause_IB = new daltavik.Controls.ImageButton();
            this.customSideBar1 = new daltavik.Controls.CustomSideBar();
            this.customMenu1 = new daltavik.Controls.CustomMenu();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Caption_Pic)).BeginInit();
            this.DVDType_cms.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XiaLa_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Burn_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regist_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Location = new System.Drawing.Point(11, 0);
            this.pic_main.Size = new System.Drawing.Size(124, 28);
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(34, 24);
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // Player_Panel
            // 
            this.Player_Panel.BackColor = System.Drawing.Color.Black;
            this.Player_Panel.Location = new System.Drawing.Point(197, 66);
            this.Player_Panel.Name = "Player_Panel";
            this.Player_Panel.Size = new System.Drawing.Size(547, 308);
            this.Player_Panel.TabIndex = 68;
            // 
            // NowDuration_Label
            // 
            this.NowDuration_Label.BackColor = System.Drawing.Color.Transparent;
            this.NowDuration_Label.Location = new System.Drawing.Point(484, 465);
            this.NowDuration_Label.Name = "NowDuration_Label";
            this.NowDuration_Label.Size = new System.Drawing.Size(96, 13);
            this.NowDuration_Label.TabIndex = 69;
            this.NowDuration_Label.Text = "00:00:00/00:00:00";
            // 
            // ProgressBar_Scoll
            // 
            this.ProgressBar_Scoll.Interval = 1000;
            this.ProgressBar_Scoll.Tick += new System.EventHandler(this.ProgressBar_Scoll_Tick);
            // 
            // Caption_Pic
            // 
            this.Caption_Pic.BackColor = System.Drawing.Color.Transparent;
            this.Caption_Pic.Location = new System.Drawing.Point(35, 516);
            this.Caption_Pic.Name = "Caption_Pic";
            this.Caption_Pic.Size = new System.Drawing.Size(73, 47);
            this.Caption_Pic.TabIndex = 66;
            this.Caption_Pic.TabStop = false;
            this.Caption_Pic.Paint += new System.Windows.Forms.PaintEventHandler(this.Caption_Pic_Paint);
            // 
            // DvdType_Lable
            // 
            this.DvdType_Lable.BackColor = System.Drawing.Color.Transparent;
            this.DvdType_Lable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DvdType_Lable.ForeColor = System.Drawing.Color.Black;
            this.DvdType_Lable.Location = new System.Drawing.Point(114, 516);
            this.DvdType_Lable.Name = "DvdType_Lable";
            this.DvdType_Lable.Size = new System.Drawing.Size(71, 23);
            this.DvdType_Lable.TabIndex = 64;
            this.DvdType_Lable.Text = "D5 4.3G";
            // 
            // DVDType_cms
            // 
            this.DVDType_cms.AutoSize = false;
            this.DVDType_cms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(192)))), ((int)(((byte)(208)))));
            this.DVDType_cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.d547GToolStripMenuItem,
            this.d985GToolStripMenuItem});
            this.DVDType_cms.Name = "DVDType_cms";
            this.DVDType_cms.ShowImageMargin = false;
            this.DVDType_cms.Size = new System.Drawing.Size(135, 80);
            // 
            // d547GToolStripMenuItem
            // 
            this.d547GToolStripMenuItem.Name = "d547GToolStripMenuItem";
            this.d547GToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.d547GToolStripMenuItem.Text = "D5 4.5G";
            this.d547GToolStripMenuItem.Click += new System.EventHandler(this.d547GToolStripMenuItem_Click);
            // 
            // d985GToolStripMenuItem
            // 
            this.d985GToolStripMenuItem.Name = "d985GToolStripMenuItem";
            this.d985GToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.d985GToolStripMenuItem.Text = "D9 8.5G";
            this.d985GToolStripMenuItem.Click += new System.EventHandler(this.d985GToolStripMenuItem_Click);
            // 
            // capacity_label
            // 
            this.capacity_label.BackColor = System.Drawing.Color.Transparent;
            this.capacity_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.capacity_label.ForeColor = System.Drawing.Color.Black;
            this.capacity_label.Location = new System.Drawing.Point(114, 541);
            this.capacity_label.Name = "capacity_label";
            this.capacity_label.Size = new System.Drawing.Size(73, 13);
            this.capacity_label.TabIndex = 65;
            this.capacity_label.Text = "0KB / 4.3G";
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(9, 10);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(73, 15);
            this.Profile_Lab.TabIndex = 63;
            this.Profile_Lab.Text = "DVD Maker";
            this.Profile_Lab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.previewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(-2, 31);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(200, 25);
            this.menuStrip1.TabIndex = 50;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFileToolStripMenuItem,
            this.toolStripSeparator5,
            this.NewProject_toolItem,
            this.SaveProject_toolItem,
            this.SaveAs_toolItem,
            this.OpenProject_toolItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // selectFileToolStripMenuItem
            // 
            this.selectFileToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.selectFileToolStripMenuItem.Name = "selectFileToolStripMenuItem";
            this.selectFileToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.selectFileToolStripMenuItem.Text = "Import(Ctrl + I)";
            this.selectFileToolStripMenuItem.Click += new System.EventHandler(this.selectFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(221, 6);
            // 
            // NewProject_toolItem
            // 
            this.NewProject_toolItem.Name = "NewProject_toolItem";
            this.NewProject_toolItem.Size = new System.Drawing.Size(224, 22);
            this.NewProject_toolItem.Text = "New Project(Ctrl + N)";
            this.NewProject_toolItem.Click += new System.EventHandler(this.NewProject_toolItem_Click);
            // 
            // SaveProject_toolItem
            // 
            this.SaveProject_toolItem.Name = "SaveProject_toolItem";
            this.SaveProject_toolItem.Size = new System.Drawing.Size(224, 22);
            this.SaveProject_toolItem.Text = "Save Project(Ctrl + S)";
            this.SaveProject_toolItem.Click += new System.EventHandler(this.SaveProject_toolItem_Click);
            // 
            // SaveAs_toolItem
            // 
            this.SaveAs_toolItem.Name = "SaveAs_toolItem";
            this.SaveAs_toolItem.Size = new System.Drawing.Size(224, 22);
            this.SaveAs_toolItem.Text = "Save As...(Ctrl + Shift + S)";
            this.SaveAs_toolItem.Click += new System.EventHandler(this.SaveAs_toolItem_Click);
            // 
            // OpenProject_toolItem
            // 
            this.OpenProject_toolItem.Name = "OpenProject_toolItem";
            this.OpenProject_toolItem.Size = new System.Drawing.Size(224, 22);
            this.OpenProject_toolItem.Text = "Open Project(Ctrl + O)";
            this.OpenProject_toolItem.Click += new System.EventHandler(this.OpenProject_toolItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.exitToolStripMenuItem.Text = "Exit(Alt + F4)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator4,
            this.removeToolStripMenuItem,
            this.clearAllToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(42, 21);
            this.toolStripMenuItem1.Text = "Edit";
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.moveUpToolStripMenuItem.Text = "Move Up(Ctrl + U)";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.moveDownToolStripMenuItem.Text = "Move Down(Ctrl + D)";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.removeToolStripMenuItem.Text = "Remove(Ctrl + R)";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All(Ctrl + Del)";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dVDProjectToolStripMenuItem});
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.previewToolStripMenuItem.Text = "Preview";
            // 
            // dVDProjectToolStripMenuItem
            // 
            this.dVDProjectToolStripMenuItem.Name = "dVDProjectToolStripMenuItem";
            this.dVDProjectToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.dVDProjectToolStripMenuItem.Text = "DVD Project";
            this.dVDProjectToolStripMenuItem.Click += new System.EventHandler(this.dVDProjectToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.supportToolStripMenuItem,
            this.toolStripSeparator1,
            this.Order_Item,
            this.homePageToolStripMenuItem,
            this.updateProductToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // Order_Item
            // 
            this.Order_Item.Name = "Order_Item";
            this.Order_Item.Size = new System.Drawing.Size(168, 22);
            this.Order_Item.Text = "Order";
            this.Order_Item.Click += new System.EventHandler(this.Order_Item_Click);
            // 
            // homePageToolStripMenuItem
            // 
            this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
            this.homePageToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.homePageToolStripMenuItem.Text = "Homepage";
            this.homePageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
            // 
            // updateProductToolStripMenuItem
            // 
            this.updateProductToolStripMenuItem.Name = "updateProductToolStripMenuItem";
            this.updateProductToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.updateProductToolStripMenuItem.Text = "Update Product";
            this.updateProductToolStripMenuItem.Click += new System.EventHandler(this.updateProductToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Interval = 10;
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BtnRect = new System.Drawing.Rectangle(0, 0, 15, 15);
            this.progressBar.CurrentSecond = 0;
            this.progressBar.IsMove = false;
            this.progressBar.Location = new System.Drawing.Point(208, 380);
            this.progressBar.Name = "progressBar";
            this.progressBar.PlanBtnDown = global::daltavik.client.DVDCreater.Properties.Resources.pd3;
            this.progressBar.PlanBtnNol = global::daltavik.client.DVDCreater.Properties.Resources.pd1;
            this.progressBar.PlanBtnOn = global::daltavik.client.DVDCreater.Properties.Resources.pd2;
            this.progressBar.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanLeft")));
            this.progressBar.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMid")));
            this.progressBar.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMidOn")));
            this.progressBar.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanRight")));
            this.progressBar.Size = new System.Drawing.Size(403, 15);
            this.progressBar.TabIndex = 70;
            this.progressBar.VideoSecond = 0;
            this.progressBar.ScollLactionChange += new daltavik.Controls.ProgressBar._ScollLactionChange(this.progressBar_ScollLactionChange);
            this.progressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.c_MouseDown);
            // 
            // XiaLa_IB
            // 
            this.XiaLa_IB.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.XiaLa_IB.BackControlImage = imageType1;
            this.XiaLa_IB.ButtonState = null;
            this.XiaLa_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.XiaLa_IB.DisabledImage = null;
            this.XiaLa_IB.DownImage = null;
            this.XiaLa_IB.HoverImage = null;
            this.XiaLa_IB.Location = new System.Drawing.Point(197, 496);
            this.XiaLa_IB.Name = "XiaLa_IB";
            this.XiaLa_IB.NormalImage = null;
            this.XiaLa_IB.Size = new System.Drawing.Size(29, 20);
            this.XiaLa_IB.TabIndex = 55;
            this.XiaLa_IB.TabStop = false;
            this.XiaLa_IB.UpImage = null;
            this.XiaLa_IB.Click += new System.EventHandler(this.XiaLa_IB_Click);
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.imageButton2.BackControlImage = imageType2;
            this.imageButton2.ButtonState = null;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DisabledImage = null;
            this.imageButton2.DownImage = null;
            this.imageButton2.HoverImage = null;
            this.imageButton2.Location = new System.Drawing.Point(925, 0);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = null;
            this.imageButton2.Size = new System.Drawing.Size(29, 25);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 62;
            this.imageButton2.TabStop = false;
            this.imageButton2.UpImage = null;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // Preview_IB
            // 
            this.Preview_IB.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Preview_IB.BackControlImage = imageType3;
            this.Preview_IB.ButtonState = null;
            this.Preview_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Preview_IB.DisabledImage = null;
            this.Preview_IB.DownImage = null;
            this.Preview_IB.HoverImage = null;
            this.Preview_IB.Location = new System.Drawing.Point(583, 521);
            this.Preview_IB.Name = "Preview_IB";
            this.Preview_IB.NormalImage = null;
            this.Preview_IB.Size = new System.Drawing.Size(54, 19);
            this.Preview_IB.TabIndex = 59;
            this.Preview_IB.TabStop = false;
            this.Preview_IB.UpImage = null;
            this.Preview_IB.Click += new System.EventHandler(this.Preview_IB_Click);
            // 
            // Burn_IB
            // 
            this.Burn_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Burn_IB.BackControlImage = imageType4;
            this.Burn_IB.ButtonState = null;
            this.Burn_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Burn_IB.DisabledImage = null;
            this.Burn_IB.DownImage = null;
            this.Burn_IB.HoverImage = null;
            this.Burn_IB.Location = new System.Drawing.Point(654, 558);
            this.Burn_IB.Name = "Burn_IB";
            this.Burn_IB.NormalImage = null;
            this.Burn_IB.Size = new System.Drawing.Size(54, 19);
            this.Burn_IB.TabIndex = 60;
            this.Burn_IB.TabStop = false;
            this.Burn_IB.UpImage = null;
            this.Burn_IB.Click += new System.EventHandler(this.Burn_IB_Click);
            // 
            // Stop_IB
            // 
            this.Stop_IB.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Stop_IB.BackControlImage = imageType5;
            this.Stop_IB.ButtonState = null;
            this.Stop_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_IB.DisabledImage = null;
            this.Stop_IB.DownImage = null;
            this.Stop_IB.HoverImage = null;
            this.Stop_IB.Location = new System.Drawing.Point(370, 492);
            this.Stop_IB.Name = "Stop_IB";
            this.Stop_IB.NormalImage = null;
            this.Stop_IB.Size = new System.Drawing.Size(59, 19);
            this.Stop_IB.TabIndex = 58;
            this.Stop_IB.TabStop = false;
            this.Stop_IB.UpImage = null;
            this.Stop_IB.Click += new System.EventHandler(this.Stop_IB_Click);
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
            this.Play_IB.Enabled = false;
            this.Play_IB.HoverImage = null;
            this.Play_IB.Location = new System.Drawing.Point(281, 491);
            this.Play_IB.Name = "Play_IB";
            this.Play_IB.NormalImage = null;
            this.Play_IB.Size = new System.Drawing.Size(58, 20);
            this.Play_IB.TabIndex = 54;
            this.Play_IB.TabStop = false;
            this.Play_IB.UpImage = null;
            this.Play_IB.Click += new System.EventHandler(this.Play_IB_Click);
            // 
            // Purchase_IB
            // 
            this.Purchase_IB.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Purchase_IB.BackControlImage = imageType7;
            this.Purchase_IB.ButtonState = null;
            this.Purchase_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Purchase_IB.DisabledImage = null;
            this.Purchase_IB.DownImage = null;
            this.Purchase_IB.HoverImage = null;
            this.Purchase_IB.Location = new System.Drawing.Point(927, 37);
            this.Purchase_IB.Name = "Purchase_IB";
            this.Purchase_IB.NormalImage = null;
            this.Purchase_IB.Size = new System.Drawing.Size(20, 20);
            this.Purchase_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Purchase_IB.TabIndex = 53;
            this.Purchase_IB.TabStop = false;
            this.Purchase_IB.UpImage = null;
            this.Purchase_IB.Click += new System.EventHandler(this.Purchase_IB_Click);
            // 
            // Regist_IB
            // 
            this.Regist_IB.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.Regist_IB.BackControlImage = imageType8;
            this.Regist_IB.ButtonState = null;
            this.Regist_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Regist_IB.DisabledImage = null;
            this.Regist_IB.DownImage = null;
            this.Regist_IB.HoverImage = null;
            this.Regist_IB.Location = new System.Drawing.Point(892, 37);
            this.Regist_IB.Name = "Regist_IB";
            this.Regist_IB.NormalImage = null;
            this.Regist_IB.Size = new System.Drawing.Size(20, 20);
            this.Regist_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Regist_IB.TabIndex = 56;
            this.Regist_IB.TabStop = false;
            this.Regist_IB.UpImage = null;
            this.Regist_IB.Click += new System.EventHandler(this.Regist_IB_Click);
            // 
            // Pause_IB
            // 
            this.Pause_IB.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Pause_IB.BackControlImage = imageType9;
            this.Pause_IB.ButtonState = null;
            this.Pause_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_IB.DisabledImage = null;
            this.Pause_IB.DownImage = null;
            this.Pause_IB.HoverImage = null;
            this.Pause_IB.Location = new System.Drawing.Point(281, 465);
            this.Pause_IB.Name = "Pause_IB";
            this.Pause_IB.NormalImage = null;
            this.Pause_IB.Size = new System.Drawing.Size(58, 20);
            this.Pause_IB.TabIndex = 57;
            this.Pause_IB.TabStop = false;
            this.Pause_IB.UpImage = null;
            this.Pause_IB.Click += new System.EventHandler(this.Pause_IB_Click);
            // 
            // customSideBar1
            // 
            this.customSideBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customSideBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("customSideBar1.BackgroundImage")));
            this.customSideBar1.ListItem = null;
            this.customSideBar1.Location = new System.Drawing.Point(748, 56);
            this.customSideBar1.Name = "customSideBar1";
            this.customSideBar1.Size = new System.Drawing.Size(202, 409);
            this.customSideBar1.TabIndex = 52;
            this.customSideBar1.SideBarInit += new daltavik.Controls.CustomSideBar._SideBarInit(this.customSideBar1_SideBarInit);
            // 
            // customMenu1
            // 
            this.customMenu1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customMenu1.BackColor = System.Drawing.Color.Transparent;
            this.customMenu1.CurrMenuItem = null;
            this.customMenu1.FileLength = ((long)(0));
            this.customMenu1.IsError = false;
            this.customMenu1.ItemCount = 0;
            this.customMenu1.ItemFontColor = System.Drawing.Color.Black;
            this.customMenu1.Location = new System.Drawing.Point(11, 58);
            this.customMenu1.Name = "customMenu1";
            this.customMenu1.Size = new System.Drawing.Size(180, 409);
            this.customMenu1.TabIndex = 51;
            this.customMenu1.AudioStreamChanged += new System.EventHandler(this.customMenu1_AudioStreamChanged);
            this.customMenu1.PlayStop += new daltavik.Controls.CustomMenu.PlayStopDel(this.customMenu1_PlayStop);
            this.customMenu1.PlayEffection += new daltavik.Controls.CustomMenu.PlayEffectionClick(this.customMenu1_PlayEffection);
            this.customMenu1.ChangeVideoNum += new daltavik.Controls.CustomMenu._ChangeVideoNumDel(this.customMenu1_ChangeVideoNum);
            this.customMenu1.ItemMouseClick += new daltavik.Controls.CustomMenu._ItemMouseClick(this.customMenu1_ItemMouseClick);
            this.customMenu1.MouseClick += new daltavik.Controls.CustomMenu._MouseClick(this.customMenu1_MouseClick);
            this.customMenu1.AddFile += new daltavik.Controls.CustomMenu._AddFile(this.customMenu1_AddFile);
            this.customMenu1.ClearFile += new daltavik.Controls.CustomMenu._ClearFile(this.customMenu1_ClearFile);
            this.customMenu1.MoveUp += new daltavik.Controls.CustomMenu._MoveUp(this.customMenu1_MoveUp);
            this.customMenu1.MoveDown += new daltavik.Controls.CustomMenu._MoveDown(this.customMenu1_MoveDown);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(977, 605);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.XiaLa_IB);
            this.Controls.Add(this.Player_Panel);
            this.Controls.Add(this.NowDuration_Label);
            this.Controls.Add(this.Caption_Pic);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.Preview_IB);
            this.Controls.Add(this.Burn_IB);
            this.Controls.Add(this.Stop_IB);
            this.Controls.Add(this.Play_IB);
            this.Controls.Add(this.Purchase_IB);
            this.Controls.Add(this.Regist_IB);
            this.Controls.Add(this.Pause_IB);
            this.Controls.Add(this.customSideBar1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.customMenu1);
            this.Controls.Add(this.capacity_label);
            this.Controls.Add(this.DvdType_Lable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DVD Maker";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.Controls.SetChildIndex(this.DvdType_Lable, 0);
            this.Controls.SetChildIndex(this.capacity_label, 0);
            this.Controls.SetChildIndex(this.customMenu1, 0);
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.customSideBar1, 0);
            this.Controls.SetChildIndex(this.Pause_IB, 0);
            this.Controls.SetChildIndex(this.Regist_IB, 0);
            this.Controls.SetChildIndex(this.Purchase_IB, 0);
            this.Controls.SetChildIndex(this.Play_IB, 0);
            this.Controls.SetChildIndex(this.Stop_IB, 0);
            this.Controls.SetChildIndex(this.Burn_IB, 0);
            this.Controls.SetChildIndex(this.Preview_IB, 0);
            this.Controls.SetChildIndex(this.imageButton2, 0);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.Caption_Pic, 0);
            this.Controls.SetChildIndex(this.NowDuration_Label, 0);
            this.Controls.SetChildIndex(this.Player_Panel, 0);
            this.Controls.SetChildIndex(this.XiaLa_IB, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Caption_Pic)).EndInit();
            this.DVDType_cms.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XiaLa_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Burn_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regist_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Player_Panel;
        private CustControls.DRMLabel NowDuration_Label;
        private System.Windows.Forms.Timer ProgressBar_Scoll;
        public System.Windows.Forms.PictureBox Caption_Pic;
        public CustControls.DRMLabel DvdType_Lable;
        private System.Windows.Forms.ContextMenuStrip DVDType_cms;
        private System.Windows.Forms.ToolStripMenuItem d547GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem d985GToolStripMenuItem;
        public CustControls.DRMLabel capacity_label;
        private daltavik.Controls.ImageButton imageButton2;
        private daltavik.Controls.ImageButton Preview_IB;
        private daltavik.Controls.ImageButton Burn_IB;
        private daltavik.Controls.ImageButton Stop_IB;
        public daltavik.Controls.ImageButton XiaLa_IB;
        private daltavik.Controls.ImageButton Play_IB;
        public daltavik.Controls.ImageButton Purchase_IB;
        public daltavik.Controls.ImageButton Regist_IB;
        private daltavik.Controls.ImageButton Pause_IB;
        private daltavik.Controls.CustomSideBar customSideBar1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dVDProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem homePageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateProductToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        public System.Windows.Forms.Timer Scoll_timer;
        private daltavik.Controls.CustomMenu customMenu1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem SaveProject_toolItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAs_toolItem;
        private System.Windows.Forms.ToolStripMenuItem OpenProject_toolItem;
        private System.Windows.Forms.ToolStripMenuItem NewProject_toolItem;
        public CustControls.DRMLabel Profile_Lab;
        private System.Windows.Forms.ToolStripMenuItem Order_Item;
        private daltavik.Controls.ProgressBar progressBar;
    }
}
