using System;
using System.Drawing;
using System.Windows.Forms;
using daltavik.Controls;

namespace CustControls
{
    /// <summary>
    /// The borderless, skinned window every form of the program derives from: pic_main carries
    /// the skin's background and the form's controls; btn_min and btn_close are the caption buttons.
    /// </summary>
    public class FormBase : Form
    {
        protected PictureBox pic_main;
        protected Control btn_min;
        protected Control btn_close;

        public FormBase()
        {
            pic_main = new PictureBox();
            pic_main.BackColor = Color.FromArgb(45, 48, 56);
            pic_main.Name = "pic_main";
            btn_min = new ImageButton();
            btn_min.Name = "btn_min";
            btn_min.Click += delegate { WindowState = FormWindowState.Minimized; };
            btn_close = new ImageButton();
            btn_close.Name = "btn_close";
            Controls.Add(pic_main);
            pic_main.Controls.Add(btn_min);
            pic_main.Controls.Add(btn_close);
        }

        /// <summary>
        /// Lays pic_main over the whole window with the skin's background, and the caption buttons
        /// at its top right. Called by FaceOption.LoadFaceForFormBase.
        /// </summary>
        public void ApplyFace(Image background, Image close, Image min)
        {
            pic_main.Dock = DockStyle.Fill;
            pic_main.BackgroundImage = background;
            pic_main.BackgroundImageLayout = ImageLayout.Stretch;
            ((ImageButton)btn_close).NormalImage = close;
            ((ImageButton)btn_min).NormalImage = min;
            btn_close.Location = new Point(ClientSize.Width - btn_close.Width - 4, 4);
            btn_min.Location = new Point(btn_close.Left - btn_min.Width - 2, 4);
            btn_close.Anchor = btn_min.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }

        /// <summary>
        /// Showing a form with ShowDialog clears the result of its last showing, and hiding it ends
        /// the dialog with Cancel, as on .NET. Mono keeps the last result, and ends the dialog too
        /// but leaves the other windows disabled unless it ends with a result.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && Modal)
            {
                DialogResult = DialogResult.None;
            }
            if (!value && Modal && DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
            base.SetVisibleCore(value);
        }
    }
}
