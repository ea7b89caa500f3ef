/*
 * Shows a borderless window whose only content is an image taken from the current skin's folder.
 * The window takes the image's size, is clipped to a rounded outline, and can be dragged by the
 * image. SafeClose lets other threads close it by passing the call to the form's own thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace daltavik.client.DVDCreater
{
    public class FrmProcess : System.Windows.Forms.Form
    {
        private IContainer components;
        private PictureBox picMain;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.picMain = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.SuspendLayout();
            // 
            // picMain
            // 
            this.picMain.Location = new System.Drawing.Point(1, 1);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(373, 100);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMain.TabIndex = 0;
            this.picMain.TabStop = false;
            this.picMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
            // 
            // FrmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 96);
            this.Controls.Add(this.picMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public FrmProcess()
        {
            InitializeComponent();
            try
            {
                // Loads skins\<SkinName>\FrmProcess.gif from the startup folder. On failure, the
                // error is only traced and the picture box stays without an image.
                picMain.Image = Image.FromFile((Application.StartupPath + "\\skins\\" + ProjectInfoManager.UserSettingInfo.SettingInfo.SkinName + "\\" + this.Name + ".gif").Replace('\\', '/'));

            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine("[ERROR]Failed create image for " + Application.StartupPath + "\\skins\\" + ProjectInfoManager.UserSettingInfo.SettingInfo.SkinName + "\\" + this.Name + ".gif" + ", message:" + "\n" + err.Message);
            }
            picMain.Location = new Point(0, 0);
            // The auto-sizing picture box sets the form's size, so this must run before
            // SetCornerRegion, which reads Width and Height.
            this.Width = picMain.Width;
            this.Height = picMain.Height;
            SetCornerRegion(this);
        }

        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PublicUntility.Win32.ReleaseCapture();
                // 0x112 is WM_SYSCOMMAND, and with 0xF012 it starts a mouse-driven window move, so
                // dragging the picture drags the whole form.
                PublicUntility.Win32.SendMessage(this.Handle, 0x112, 0xF012, 0);
            }
        }
        public void SafeClose()
        {
            if (this.InvokeRequired)
            {
                // When called off the form's thread, the method reruns itself on that thread
                // through Invoke and waits for it to finish.
                this.Invoke(new Action(SafeClose));
                return;
            }
            this.Close();
        }

        private void SetCornerRegion(Form sender)
        {
            // Traces the outline clockwise in 28 points, with corners about 8 pixels across at the
            // top and 10 at the bottom. For a 373 by 100 form, the top edge ends at (365, 0) and
            // the bottom edge runs from (363, 100) to (10, 100).
            List<Point> pList = new List<Point>();
            int w = sender.Width;
            int h = sender.Height;
            pList.Add(new Point(0, 8));
            pList.Add(new Point(1, 6));
            pList.Add(new Point(2, 4));
            pList.Add(new Point(3, 3));
            pList.Add(new Point(4, 2));
            pList.Add(new Point(6, 1));
            pList.Add(new Point(8, 0));

            pList.Add(new Point(w - 8, 0));
            pList.Add(new Point(w - 7, 1));
            pList.Add(new Point(w - 4, 2));
            pList.Add(new Point(w - 3, 3));
            pList.Add(new Point(w - 2, 5));
            pList.Add(new Point(w - 1, 7));
            pList.Add(new Point(w, 8));


            pList.Add(new Point(w, h - 10));
            pList.Add(new Point(w - 1, h - 8));
            pList.Add(new Point(w - 2, h - 6));
            pList.Add(new Point(w - 4, h - 4));
            pList.Add(new Point(w - 6, h - 2));
            pList.Add(new Point(w - 8, h - 1));
            pList.Add(new Point(w - 10, h));


            pList.Add(new Point(10, h));
            pList.Add(new Point(8, h - 1));
            pList.Add(new Point(6, h - 2));
            pList.Add(new Point(4, h - 4));
            pList.Add(new Point(2, h - 6));
            pList.Add(new Point(1, h - 8));
            pList.Add(new Point(0, h - 10));

            Point[] pToRound = pList.ToArray();
            GraphicsPath p = new GraphicsPath();
            p.AddPolygon(pToRound);

            sender.Region = new Region(p);
            p.Dispose();
        }
    }
}
