/*
 * Applies a skin and a language to a FormBase. LoadSkins maps each skin folder's name to its path,
 * LoadLanguages reads the texts, and both must run before LoadFaceForFormBase, or SkinImage finds
 * no skin and no control texts are set. LoadFaceForFormBase first hands the background and caption
 * images to ApplyFace, then gives image buttons their faces, then sets control texts. The skin
 * used is the one named by UserSettingInfo.SettingInfo.SkinName.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustControls;
using daltavik.Controls;
using ProjectInfoManager;

namespace FaceManager
{
    /// <summary>
    /// Skins and languages. A skin is a folder under the skins directory; it holds
    /// FORMNAME.png (the form's background, drawn on pic_main), close.png and min.png (the caption
    /// buttons) and FORMNAME.BUTTONNAME.png (an image button's face); a button the skin has no face
    /// for gets a blank one of its size. A language is a .lan file of NAME=VALUE lines; FORMNAME.CONTROLNAME=TEXT lines give
    /// a control's text.
    /// </summary>
    public static class FaceOption
    {
        /// <summary>
        /// Keyed by folder name; a second LoadSkins call adds to this map and replaces any entry
        /// with the same name.
        /// </summary>
        private static readonly Dictionary<string, string> Skins = new Dictionary<string, string>();
        private static Dictionary<string, string> _texts = new Dictionary<string, string>();

        public static Icon Icon { get; set; }

        public static void LoadLanguages(string languageDirectory)
        {
            // Only en_us.lan is read, and it replaces all texts from an earlier load.
            _texts = UserSettingInfo.ReadValues(Path.Combine(languageDirectory, "en_us.lan"));
        }

        public static void LoadSkins(string skinsDirectory)
        {
            foreach (string dir in Directory.GetDirectories(skinsDirectory))
            {
                Skins[Path.GetFileName(dir)] = dir;
            }
        }

        public static void LoadFaceForFormBase(FormBase form)
        {
            if (Icon != null)
            {
                form.Icon = Icon;
            }
            // This runs before SkinButtons, so a caption button whose close.png or min.png is
            // missing still has no face and is then given FORMNAME.btn_close.png or a blank face.
            form.ApplyFace(SkinImage(form.Name), SkinImage("close"), SkinImage("min"));
            SkinButtons(form, form);
            foreach (KeyValuePair<string, string> text in _texts)
            {
                // Only keys with exactly one dot apply, so "Burn.Cancel_Btn" matches the Burn form
                // while "SkinName" is skipped.
                string[] names = text.Key.Split('.');
                if (names.Length == 2 && names[0] == form.Name)
                {
                    // The search is recursive, so it reaches controls placed on pic_main.
                    foreach (Control control in form.Controls.Find(names[1], true))
                    {
                        control.Text = text.Value;
                    }
                }
            }
        }

        private static void SkinButtons(Form form, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ImageButton button = control as ImageButton;
                // Buttons that already have a face keep it, and zero-sized ones are skipped
                // because a Bitmap cannot be created with a zero width or height.
                if (button != null && button.NormalImage == null && button.Width > 0 && button.Height > 0)
                {
                    button.NormalImage = SkinImage(form.Name + "." + button.Name) ?? BlankFace(button.Size);
                }
                // Recurses into every control, so buttons nested in pic_main or in panels are
                // reached.
                SkinButtons(form, control);
            }
        }

        private static Image BlankFace(Size size)
        {
            Bitmap face = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(face))
            {
                g.Clear(Color.FromArgb(96, 104, 120));
                // The outline ends one pixel short of the size so it stays inside the bitmap: an
                // 80x24 button gets a rectangle from 0,0 to 79,23.
                g.DrawRectangle(Pens.Gray, 0, 0, size.Width - 1, size.Height - 1);
            }
            return face;
        }

        private static Image SkinImage(string name)
        {
            string dir;
            // An unknown skin name yields no image, the same result as a missing file.
            if (!Skins.TryGetValue(UserSettingInfo.SettingInfo.SkinName, out dir))
            {
                return null;
            }
            string file = Path.Combine(dir, name + ".png");
            try
            {
                return File.Exists(file) ? Image.FromFile(file) : null;
            }
            catch (Exception e)
            {
                Trace.WriteLine("[ERROR]Failed to load skin image " + file + ": " + e.Message);
                return null;
            }
        }
    }
}
