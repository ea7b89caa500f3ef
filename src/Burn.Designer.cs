namespace daltavik.client.DVDCreater
{
    partial class Burn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Total_Lab;
        private System.Windows.Forms.ProgressBar Total_PB;
        private System.Windows.Forms.Label Current_Lab;
        private System.Windows.Forms.ProgressBar Current_PB;
        private System.Windows.Forms.Button Cancel_Btn;
        private System.Windows.Forms.Timer timerProgress;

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
            this.Total_Lab = new System.Windows.Forms.Label();
            this.Total_PB = new System.Windows.Forms.ProgressBar();
            this.Current_Lab = new System.Windows.Forms.Label();
            this.Current_PB = new System.Windows.Forms.ProgressBar();
            this.Cancel_Btn = new System.Windows.Forms.Button();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Total_Lab
            // 
            this.Total_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Total_Lab.Location = new System.Drawing.Point(20, 40);
            this.Total_Lab.Name = "Total_Lab";
            this.Total_Lab.Size = new System.Drawing.Size(380, 15);
            this.Total_Lab.TabIndex = 0;
            this.Total_Lab.Text = "Total: 0%";
            // 
            // Total_PB
            // 
            this.Total_PB.Location = new System.Drawing.Point(20, 58);
            this.Total_PB.Maximum = 10000;
            this.Total_PB.Name = "Total_PB";
            this.Total_PB.Size = new System.Drawing.Size(380, 18);
            this.Total_PB.TabIndex = 1;
            // 
            // Current_Lab
            // 
            this.Current_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Current_Lab.Location = new System.Drawing.Point(20, 88);
            this.Current_Lab.Name = "Current_Lab";
            this.Current_Lab.Size = new System.Drawing.Size(380, 15);
            this.Current_Lab.TabIndex = 2;
            this.Current_Lab.Text = "Preparing";
            // 
            // Current_PB
            // 
            this.Current_PB.Location = new System.Drawing.Point(20, 106);
            this.Current_PB.Name = "Current_PB";
            this.Current_PB.Size = new System.Drawing.Size(380, 18);
            this.Current_PB.TabIndex = 3;
            // 
            // Cancel_Btn
            // 
            this.Cancel_Btn.Location = new System.Drawing.Point(325, 140);
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.Cancel_Btn.Size = new System.Drawing.Size(75, 25);
            this.Cancel_Btn.TabIndex = 4;
            this.Cancel_Btn.Text = "Cancel";
            this.Cancel_Btn.UseVisualStyleBackColor = true;
            this.Cancel_Btn.Click += new System.EventHandler(this.Cancel_Btn_Click);
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 500;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // Burn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 180);
            this.Controls.Add(this.Total_Lab);
            this.Controls.Add(this.Total_PB);
            this.Controls.Add(this.Current_Lab);
            this.Controls.Add(this.Current_PB);
            this.Controls.Add(this.Cancel_Btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Burn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Burn";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Burn_FormClosing);
            this.Load += new System.EventHandler(this.Burn_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
