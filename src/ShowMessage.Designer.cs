using System.Drawing;
namespace daltavik.client.DVDCreater
{
    partial class ShowMessage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CustControls.DRMLabel textBoxTitle;
        private System.Windows.Forms.Timer timerOpacity;
        private daltavik.Controls.ImageButton Yes_Btn;
        private daltavik.Controls.ImageButton Confirm_btn;
        private daltavik.Controls.ImageButton No_Btn;
        private daltavik.Controls.ImageButton Cancel_Btn;
        private daltavik.Controls.ImageButton imageButton2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private daltavik.Controls.ImageButton Open_Btn;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label textBoxMessage;
        private CustControls.DRMLabel OutPath_Lab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.FlowLayoutPanel flpMessage;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            daltavik.Controls.ImageButton.ImageType imageType1 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType2 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType3 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType4 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType5 = new daltavik.Controls.ImageButton.ImageType();
            daltavik.Controls.ImageButton.ImageType imageType6 = new daltavik.Controls.ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMessage));
            this.textBoxTitle = new CustControls.DRMLabel();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageButton2 = new daltavik.Controls.ImageButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Yes_Btn = new daltavik.Controls.ImageButton();
            this.Cancel_Btn = new daltavik.Controls.ImageButton();
            this.Confirm_btn = new daltavik.Controls.ImageButton();
            this.No_Btn = new daltavik.Controls.ImageButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flpMessage = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Open_Btn = new daltavik.Controls.ImageButton();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.OutPath_Lab = new CustControls.DRMLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Yes_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Confirm_btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.No_Btn)).BeginInit();
            this.panel3.SuspendLayout();
            this.flpMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Open_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.textBoxTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTitle.ForeColor = System.Drawing.Color.White;
            this.textBoxTitle.Location = new System.Drawing.Point(116, 2);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(100, 23);
            this.textBoxTitle.TabIndex = 42;
            this.textBoxTitle.Text = "label1";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.imageButton2);
            this.panel1.Controls.Add(this.textBoxTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 30);
            this.panel1.TabIndex = 49;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseUp);
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;

            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.imageButton2.BackControlImage = imageType1;
            this.imageButton2.ButtonState = null;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DisabledImage = null;
            this.imageButton2.DownImage = null;
            this.imageButton2.HoverImage = null;
            this.imageButton2.Location = new System.Drawing.Point(391, 0);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = null;
            this.imageButton2.Size = new System.Drawing.Size(32, 17);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 48;
            this.imageButton2.TabStop = false;
            this.imageButton2.UpImage = null;
            this.imageButton2.Visible = false;
            this.imageButton2.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.Yes_Btn);
            this.panel2.Controls.Add(this.Cancel_Btn);
            this.panel2.Controls.Add(this.Confirm_btn);
            this.panel2.Controls.Add(this.No_Btn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 198);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(435, 47);
            this.panel2.TabIndex = 50;
            // 
            // Yes_Btn
            // 
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Yes_Btn.BackControlImage = imageType2;
            this.Yes_Btn.ButtonState = null;
            this.Yes_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Yes_Btn.DisabledImage = null;
            this.Yes_Btn.DownImage = null;
            this.Yes_Btn.HoverImage = null;
            this.Yes_Btn.Location = new System.Drawing.Point(94, 18);
            this.Yes_Btn.Name = "Yes_Btn";
            this.Yes_Btn.NormalImage = null;
            this.Yes_Btn.Size = new System.Drawing.Size(39, 19);
            this.Yes_Btn.TabIndex = 46;
            this.Yes_Btn.TabStop = false;
            this.Yes_Btn.Text = "Yes";
            this.Yes_Btn.UpImage = null;
            this.Yes_Btn.Click += new System.EventHandler(this.Yes_Btn_Click);
            // 
            // Cancel_Btn
            // 
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Cancel_Btn.BackControlImage = imageType3;
            this.Cancel_Btn.ButtonState = null;
            this.Cancel_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_Btn.DisabledImage = null;
            this.Cancel_Btn.DownImage = null;
            this.Cancel_Btn.HoverImage = null;
            this.Cancel_Btn.Location = new System.Drawing.Point(296, 18);
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.Cancel_Btn.NormalImage = null;
            this.Cancel_Btn.Size = new System.Drawing.Size(43, 19);
            this.Cancel_Btn.TabIndex = 46;
            this.Cancel_Btn.TabStop = false;
            this.Cancel_Btn.Text = "Cancel";
            this.Cancel_Btn.UpImage = null;
            this.Cancel_Btn.Click += new System.EventHandler(this.Cancel_Btn_Click);
            // 
            // Confirm_btn
            // 
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Confirm_btn.BackControlImage = imageType4;
            this.Confirm_btn.ButtonState = null;
            this.Confirm_btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Confirm_btn.DisabledImage = null;
            this.Confirm_btn.DownImage = null;
            this.Confirm_btn.HoverImage = null;
            this.Confirm_btn.Location = new System.Drawing.Point(165, 9);
            this.Confirm_btn.Name = "Confirm_btn";
            this.Confirm_btn.NormalImage = null;
            this.Confirm_btn.Size = new System.Drawing.Size(51, 19);
            this.Confirm_btn.TabIndex = 46;
            this.Confirm_btn.TabStop = false;
            this.Confirm_btn.Text = "Confirm";
            this.Confirm_btn.UpImage = null;
            this.Confirm_btn.Click += new System.EventHandler(this.Confirm_btn_Click);
            // 
            // No_Btn
            // 
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.No_Btn.BackControlImage = imageType5;
            this.No_Btn.ButtonState = null;
            this.No_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.No_Btn.DisabledImage = null;
            this.No_Btn.DownImage = null;
            this.No_Btn.HoverImage = null;
            this.No_Btn.Location = new System.Drawing.Point(222, 9);
            this.No_Btn.Name = "No_Btn";
            this.No_Btn.NormalImage = null;
            this.No_Btn.Size = new System.Drawing.Size(39, 19);
            this.No_Btn.TabIndex = 46;
            this.No_Btn.TabStop = false;
            this.No_Btn.Text = "No";
            this.No_Btn.UpImage = null;
            this.No_Btn.Click += new System.EventHandler(this.No_Btn_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.flpMessage);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.Open_Btn);
            this.panel3.Controls.Add(this.txtFilePath);
            this.panel3.Controls.Add(this.OutPath_Lab);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(435, 168);
            this.panel3.TabIndex = 51;
            this.panel3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel3_Scroll);
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            this.panel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseMove);
            this.panel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseUp);
            // 
            // flpMessage
            // 
            this.flpMessage.Controls.Add(this.textBoxMessage);
            this.flpMessage.Location = new System.Drawing.Point(165, 6);
            this.flpMessage.Name = "flpMessage";
            this.flpMessage.Size = new System.Drawing.Size(200, 100);
            this.flpMessage.TabIndex = 54;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.AutoSize = true;
            this.textBoxMessage.BackColor = System.Drawing.Color.Transparent;
            this.textBoxMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxMessage.Location = new System.Drawing.Point(3, 0);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(105, 14);
            this.textBoxMessage.TabIndex = 50;
            this.textBoxMessage.Text = "textBoxMessage";
            this.textBoxMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::daltavik.client.DVDCreater.Properties.Resources.Question;
            this.pictureBox3.Location = new System.Drawing.Point(165, 96);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(66, 66);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 53;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // Open_Btn
            // 
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.Open_Btn.BackControlImage = imageType6;
            this.Open_Btn.ButtonState = null;
            this.Open_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Open_Btn.DisabledImage = null;
            this.Open_Btn.DownImage = null;
            this.Open_Btn.HoverImage = null;
            this.Open_Btn.Location = new System.Drawing.Point(377, 71);
            this.Open_Btn.Name = "Open_Btn";
            this.Open_Btn.NormalImage = null;
            this.Open_Btn.Size = new System.Drawing.Size(43, 19);
            this.Open_Btn.TabIndex = 52;
            this.Open_Btn.TabStop = false;
            this.Open_Btn.UpImage = null;
            this.Open_Btn.Click += new System.EventHandler(this.Open_Btn_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = System.Drawing.Color.White;
            this.txtFilePath.Location = new System.Drawing.Point(85, 69);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(286, 21);
            this.txtFilePath.TabIndex = 51;
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.AutoSize = true;
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(28, 138);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(41, 12);
            this.OutPath_Lab.TabIndex = 49;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::daltavik.client.DVDCreater.Properties.Resources.right;
            this.pictureBox1.Location = new System.Drawing.Point(85, 96);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 66);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::daltavik.client.DVDCreater.Properties.Resources.warn;
            this.pictureBox2.Location = new System.Drawing.Point(14, 69);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(65, 66);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 47;
            this.pictureBox2.TabStop = false;
            // 
            // ShowMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(435, 245);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowMessage";
            this.Opacity = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShowMessage";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.ShowMessage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowMsgfrm_KeyDown);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Yes_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Confirm_btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.No_Btn)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flpMessage.ResumeLayout(false);
            this.flpMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Open_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion




    }
}
