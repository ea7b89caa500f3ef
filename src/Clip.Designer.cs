namespace daltavik.client.DVDCreater
{
    partial class Clip
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Clip));
            daltavik.Controls.ImageButton.ImageType imageType3 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType4 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType5 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType6 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType7 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType8 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType9 = new daltavik.Controls.ImageButton.ImageType();
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.Player_Panel = new System.Windows.Forms.Panel();
            this.panel_LeftRight = new System.Windows.Forms.Panel();
            this.RightButtom_IB = new daltavik.Controls.ImageButton();
            this.LeftButtom_IB = new daltavik.Controls.ImageButton();
            this.NowDuration_Label = new CustControls.DRMLabel();
            this.DurationMsg_Label = new CustControls.DRMLabel();
            this.Duration_Label = new CustControls.DRMLabel();
            this.EndMsg_Label = new CustControls.DRMLabel();
            this.End_Label = new CustControls.DRMLabel();
            this.StartMsg_Label = new CustControls.DRMLabel();
            this.Profile_Lab = new CustControls.DRMLabel();
            this.Start_Label = new CustControls.DRMLabel();
            this.ProgressBar_Scoll = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new daltavik.Controls.ProgressBar();
            this.Right_IB = new daltavik.Controls.ImageButton();
            this.Left_IB = new daltavik.Controls.ImageButton();
            this.Stop_IB = new daltavik.Controls.ImageButton();
            this.Pause_IB = new daltavik.Controls.ImageButton();
            this.Play_IB = new daltavik.Controls.ImageButton();
            this.Cancel_IB = new daltavik.Controls.ImageButton();
            this.OK_IB = new daltavik.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.panel_LeftRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightButtom_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftButtom_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Right_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Left_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.BackColor = System.Drawing.Color.Transparent;
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseDown);
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // Player_Panel
            // 
            this.Player_Panel.BackColor = System.Drawing.Color.Black;
            this.Player_Panel.Location = new System.Drawing.Point(63, 15);
            this.Player_Panel.Name = "Player_Panel";
            this.Player_Panel.Size = new System.Drawing.Size(403, 126);
            this.Player_Panel.TabIndex = 69;
            // 
            // panel_LeftRight
            // 
            this.panel_LeftRight.BackColor = System.Drawing.Color.Transparent;
            this.panel_LeftRight.Controls.Add(this.RightButtom_IB);
            this.panel_LeftRight.Controls.Add(this.LeftButtom_IB);
            this.panel_LeftRight.Location = new System.Drawing.Point(66, 341);
            this.panel_LeftRight.Name = "panel_LeftRight";
            this.panel_LeftRight.Size = new System.Drawing.Size(453, 22);
            this.panel_LeftRight.TabIndex = 68;
            // 
            // RightButtom_IB
            // 
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.RightButtom_IB.BackControlImage = imageType1;
            this.RightButtom_IB.ButtonState = null;
            this.RightButtom_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RightButtom_IB.DisabledImage = null;
            this.RightButtom_IB.DownImage = null;
            this.RightButtom_IB.HoverImage = null;
            this.RightButtom_IB.Location = new System.Drawing.Point(442, 16);
            this.RightButtom_IB.Name = "RightButtom_IB";
            this.RightButtom_IB.NormalImage = null;
            this.RightButtom_IB.Size = new System.Drawing.Size(18, 19);
            this.RightButtom_IB.TabIndex = 13;
            this.RightButtom_IB.TabStop = false;
            this.RightButtom_IB.UpImage = null;
            this.RightButtom_IB.MouseEnter += new System.EventHandler(this.RightButtom_IB_MouseEnter);
            this.RightButtom_IB.MouseLeave += new System.EventHandler(this.RightButtom_IB_MouseLeave);
            // 
            // LeftButtom_IB
            // 
            this.LeftButtom_IB.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.LeftButtom_IB.BackControlImage = imageType2;
            this.LeftButtom_IB.ButtonState = null;
            this.LeftButtom_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LeftButtom_IB.DisabledImage = null;
            this.LeftButtom_IB.DownImage = null;
            this.LeftButtom_IB.HoverImage = null;
            this.LeftButtom_IB.Location = new System.Drawing.Point(7, 16);
            this.LeftButtom_IB.Name = "LeftButtom_IB";
            this.LeftButtom_IB.NormalImage = null;
            this.LeftButtom_IB.Size = new System.Drawing.Size(19, 19);
            this.LeftButtom_IB.TabIndex = 12;
            this.LeftButtom_IB.TabStop = false;
            this.LeftButtom_IB.UpImage = null;
            this.LeftButtom_IB.MouseEnter += new System.EventHandler(this.LeftButtom_IB_MouseEnter);
            this.LeftButtom_IB.MouseLeave += new System.EventHandler(this.LeftButtom_IB_MouseLeave);
            // 
            // NowDuration_Label
            // 
            this.NowDuration_Label.AutoSize = true;
            this.NowDuration_Label.BackColor = System.Drawing.Color.Transparent;
            this.NowDuration_Label.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.NowDuration_Label.Location = new System.Drawing.Point(412, 311);
            this.NowDuration_Label.Name = "NowDuration_Label";
            this.NowDuration_Label.Size = new System.Drawing.Size(112, 16);
            this.NowDuration_Label.TabIndex = 65;
            this.NowDuration_Label.Text = "00:00:00/00:00:00";
            // 
            // DurationMsg_Label
            // 
            this.DurationMsg_Label.AutoSize = true;
            this.DurationMsg_Label.BackColor = System.Drawing.Color.Transparent;
            this.DurationMsg_Label.Location = new System.Drawing.Point(433, 284);
            this.DurationMsg_Label.Name = "DurationMsg_Label";
            this.DurationMsg_Label.Size = new System.Drawing.Size(56, 16);
            this.DurationMsg_Label.TabIndex = 66;
            this.DurationMsg_Label.Text = "00:00:00";
            // 
            // Duration_Label
            // 
            this.Duration_Label.AutoSize = true;
            this.Duration_Label.BackColor = System.Drawing.Color.Transparent;
            this.Duration_Label.Location = new System.Drawing.Point(358, 284);
            this.Duration_Label.Name = "Duration_Label";
            this.Duration_Label.Size = new System.Drawing.Size(62, 16);
            this.Duration_Label.TabIndex = 63;
            this.Duration_Label.Text = "Duration:";
            // 
            // EndMsg_Label
            // 
            this.EndMsg_Label.AutoSize = true;
            this.EndMsg_Label.BackColor = System.Drawing.Color.Transparent;
            this.EndMsg_Label.Location = new System.Drawing.Point(220, 284);
            this.EndMsg_Label.Name = "EndMsg_Label";
            this.EndMsg_Label.Size = new System.Drawing.Size(56, 16);
            this.EndMsg_Label.TabIndex = 60;
            this.EndMsg_Label.Text = "00:00:00";
            // 
            // End_Label
            // 
            this.End_Label.AutoSize = true;
            this.End_Label.BackColor = System.Drawing.Color.Transparent;
            this.End_Label.Location = new System.Drawing.Point(185, 284);
            this.End_Label.Name = "End_Label";
            this.End_Label.Size = new System.Drawing.Size(31, 16);
            this.End_Label.TabIndex = 61;
            this.End_Label.Text = "End:";
            // 
            // StartMsg_Label
            // 
            this.StartMsg_Label.AutoSize = true;
            this.StartMsg_Label.BackColor = System.Drawing.Color.Transparent;
            this.StartMsg_Label.Location = new System.Drawing.Point(111, 284);
            this.StartMsg_Label.Name = "StartMsg_Label";
            this.StartMsg_Label.Size = new System.Drawing.Size(56, 16);
            this.StartMsg_Label.TabIndex = 62;
            this.StartMsg_Label.Text = "00:00:00";
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.AutoSize = true;
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Profile_Lab.ForeColor = System.Drawing.Color.White;
            this.Profile_Lab.Location = new System.Drawing.Point(20, 15);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(37, 18);
            this.Profile_Lab.TabIndex = 59;
            this.Profile_Lab.Text = "Clip";
            // 
            // Start_Label
            // 
            this.Start_Label.AutoSize = true;
            this.Start_Label.BackColor = System.Drawing.Color.Transparent;
            this.Start_Label.Location = new System.Drawing.Point(64, 284);
            this.Start_Label.Name = "Start_Label";
            this.Start_Label.Size = new System.Drawing.Size(44, 16);
            this.Start_Label.TabIndex = 64;
            this.Start_Label.Text = "Start:";
            // 
            // ProgressBar_Scoll
            // 
            this.ProgressBar_Scoll.Interval = 1000;
            this.ProgressBar_Scoll.Tick += new System.EventHandler(this.ProgressBar_Scoll_Tick);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BtnRect = new System.Drawing.Rectangle(0, 0, 15, 15);
            this.progressBar.CurrentSecond = 0;
            this.progressBar.IsMove = false;
            this.progressBar.Location = new System.Drawing.Point(63, 147);
            this.progressBar.Name = "progressBar";
            this.progressBar.PlanBtnDown = global::daltavik.client.DVDCreater.Properties.Resources.pd3;
            this.progressBar.PlanBtnNol = global::daltavik.client.DVDCreater.Properties.Resources.pd1;
            this.progressBar.PlanBtnOn = global::daltavik.client.DVDCreater.Properties.Resources.pd2;
            this.progressBar.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanLeft")));
            this.progressBar.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMid")));
            this.progressBar.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMidOn")));
            this.progressBar.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanRight")));
            this.progressBar.Size = new System.Drawing.Size(403, 15);
            this.progressBar.TabIndex = 67;
            this.progressBar.VideoSecond = 0;
            this.progressBar.ScollLactionChange += new daltavik.Controls.ProgressBar._ScollLactionChange(this.progressBar_ScollLactionChange);
            this.progressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBar_MouseDown);
            // 
            // Right_IB
            // 
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Right_IB.BackControlImage = imageType3;
            this.Right_IB.ButtonState = null;
            this.Right_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Right_IB.DisabledImage = null;
            this.Right_IB.DownImage = null;
            this.Right_IB.HoverImage = null;
            this.Right_IB.Location = new System.Drawing.Point(126, 428);
            this.Right_IB.Name = "Right_IB";
            this.Right_IB.NormalImage = null;
            this.Right_IB.Size = new System.Drawing.Size(59, 19);
            this.Right_IB.TabIndex = 57;
            this.Right_IB.TabStop = false;
            this.Right_IB.UpImage = null;
            this.Right_IB.Click += new System.EventHandler(this.Right_IB_Click);
            // 
            // Left_IB
            // 
            this.Left_IB.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Left_IB.BackControlImage = imageType4;
            this.Left_IB.ButtonState = null;
            this.Left_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Left_IB.DisabledImage = null;
            this.Left_IB.DownImage = null;
            this.Left_IB.HoverImage = null;
            this.Left_IB.Location = new System.Drawing.Point(126, 402);
            this.Left_IB.Name = "Left_IB";
            this.Left_IB.NormalImage = null;
            this.Left_IB.Size = new System.Drawing.Size(58, 20);
            this.Left_IB.TabIndex = 54;
            this.Left_IB.TabStop = false;
            this.Left_IB.UpImage = null;
            this.Left_IB.Click += new System.EventHandler(this.Left_IB_Click);
            // 
            // Stop_IB
            // 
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
            this.Stop_IB.Location = new System.Drawing.Point(46, 428);
            this.Stop_IB.Name = "Stop_IB";
            this.Stop_IB.NormalImage = null;
            this.Stop_IB.Size = new System.Drawing.Size(59, 19);
            this.Stop_IB.TabIndex = 58;
            this.Stop_IB.TabStop = false;
            this.Stop_IB.UpImage = null;
            this.Stop_IB.Click += new System.EventHandler(this.Stop_IB_Click);
            // 
            // Pause_IB
            // 
            this.Pause_IB.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.Pause_IB.BackControlImage = imageType6;
            this.Pause_IB.ButtonState = null;
            this.Pause_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_IB.DisabledImage = null;
            this.Pause_IB.DownImage = null;
            this.Pause_IB.HoverImage = null;
            this.Pause_IB.Location = new System.Drawing.Point(46, 376);
            this.Pause_IB.Name = "Pause_IB";
            this.Pause_IB.NormalImage = null;
            this.Pause_IB.Size = new System.Drawing.Size(58, 20);
            this.Pause_IB.TabIndex = 55;
            this.Pause_IB.TabStop = false;
            this.Pause_IB.UpImage = null;
            this.Pause_IB.Click += new System.EventHandler(this.Pause_IB_Click);
            // 
            // Play_IB
            // 
            this.Play_IB.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Play_IB.BackControlImage = imageType7;
            this.Play_IB.ButtonState = null;
            this.Play_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Play_IB.DisabledImage = null;
            this.Play_IB.DownImage = null;
            this.Play_IB.HoverImage = null;
            this.Play_IB.Location = new System.Drawing.Point(46, 402);
            this.Play_IB.Name = "Play_IB";
            this.Play_IB.NormalImage = null;
            this.Play_IB.Size = new System.Drawing.Size(58, 20);
            this.Play_IB.TabIndex = 56;
            this.Play_IB.TabStop = false;
            this.Play_IB.UpImage = null;
            this.Play_IB.Click += new System.EventHandler(this.Play_IB_Click);
            // 
            // Cancel_IB
            // 
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.Cancel_IB.BackControlImage = imageType8;
            this.Cancel_IB.ButtonState = null;
            this.Cancel_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_IB.DisabledImage = null;
            this.Cancel_IB.DownImage = null;
            this.Cancel_IB.HoverImage = null;
            this.Cancel_IB.Location = new System.Drawing.Point(421, 459);
            this.Cancel_IB.Name = "Cancel_IB";
            this.Cancel_IB.NormalImage = null;
            this.Cancel_IB.Size = new System.Drawing.Size(79, 22);
            this.Cancel_IB.TabIndex = 53;
            this.Cancel_IB.TabStop = false;
            this.Cancel_IB.Text = "Cancel";
            this.Cancel_IB.UpImage = null;
            this.Cancel_IB.Click += new System.EventHandler(this.Cancel_IB_Click);
            // 
            // OK_IB
            // 
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.OK_IB.BackControlImage = imageType9;
            this.OK_IB.ButtonState = null;
            this.OK_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_IB.DisabledImage = null;
            this.OK_IB.DownImage = null;
            this.OK_IB.HoverImage = null;
            this.OK_IB.Location = new System.Drawing.Point(333, 459);
            this.OK_IB.Name = "OK_IB";
            this.OK_IB.NormalImage = null;
            this.OK_IB.Size = new System.Drawing.Size(66, 22);
            this.OK_IB.TabIndex = 52;
            this.OK_IB.TabStop = false;
            this.OK_IB.Text = "OK";
            this.OK_IB.UpImage = null;
            this.OK_IB.Click += new System.EventHandler(this.OK_IB_Click);
            // 
            // Clip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(558, 498);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.Right_IB);
            this.Controls.Add(this.Left_IB);
            this.Controls.Add(this.Stop_IB);
            this.Controls.Add(this.Pause_IB);
            this.Controls.Add(this.Play_IB);
            this.Controls.Add(this.Cancel_IB);
            this.Controls.Add(this.OK_IB);
            this.Controls.Add(this.Player_Panel);
            this.Controls.Add(this.panel_LeftRight);
            this.Controls.Add(this.NowDuration_Label);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.DurationMsg_Label);
            this.Controls.Add(this.Duration_Label);
            this.Controls.Add(this.EndMsg_Label);
            this.Controls.Add(this.End_Label);
            this.Controls.Add(this.StartMsg_Label);
            this.Controls.Add(this.Start_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Clip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trim";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Clip_FormClosed);
            this.Load += new System.EventHandler(this.Clip_Load);
            this.Controls.SetChildIndex(this.Start_Label, 0);
            this.Controls.SetChildIndex(this.StartMsg_Label, 0);
            this.Controls.SetChildIndex(this.End_Label, 0);
            this.Controls.SetChildIndex(this.EndMsg_Label, 0);
            this.Controls.SetChildIndex(this.Duration_Label, 0);
            this.Controls.SetChildIndex(this.DurationMsg_Label, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Profile_Lab, 0);
            this.Controls.SetChildIndex(this.NowDuration_Label, 0);
            this.Controls.SetChildIndex(this.panel_LeftRight, 0);
            this.Controls.SetChildIndex(this.Player_Panel, 0);
            this.Controls.SetChildIndex(this.OK_IB, 0);
            this.Controls.SetChildIndex(this.Cancel_IB, 0);
            this.Controls.SetChildIndex(this.Play_IB, 0);
            this.Controls.SetChildIndex(this.Pause_IB, 0);
            this.Controls.SetChildIndex(this.Stop_IB, 0);
            this.Controls.SetChildIndex(this.Left_IB, 0);
            this.Controls.SetChildIndex(this.Right_IB, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.panel_LeftRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightButtom_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftButtom_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Right_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Left_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_IB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private daltavik.Controls.ProgressBar progressBar;
        private daltavik.Controls.ImageButton Right_IB;
        private daltavik.Controls.ImageButton RightButtom_IB;
        private daltavik.Controls.ImageButton Left_IB;
        public System.Windows.Forms.Timer Scoll_timer;
        private daltavik.Controls.ImageButton Stop_IB;
        private daltavik.Controls.ImageButton Pause_IB;
        private daltavik.Controls.ImageButton Play_IB;
        private daltavik.Controls.ImageButton Cancel_IB;
        private daltavik.Controls.ImageButton OK_IB;
        private System.Windows.Forms.Panel Player_Panel;
        private daltavik.Controls.ImageButton LeftButtom_IB;
        private System.Windows.Forms.Panel panel_LeftRight;
        private CustControls.DRMLabel NowDuration_Label;
        private CustControls.DRMLabel DurationMsg_Label;
        private CustControls.DRMLabel Duration_Label;
        private CustControls.DRMLabel EndMsg_Label;
        private CustControls.DRMLabel End_Label;
        private CustControls.DRMLabel StartMsg_Label;
        private CustControls.DRMLabel Profile_Lab;
        private CustControls.DRMLabel Start_Label;
        private System.Windows.Forms.Timer ProgressBar_Scoll;
    }
}
