/*
 * Renders one set of DVD menu overlay images for each entry in ParamLists.MenuInfo and reports
 * progress through the IProcessor members. StartCreate sizes each canvas by the TV standard and
 * saves it untouched as the "_button" PNG. It then draws faint rectangles at every video and
 * navigation button position over a half-opaque black layer and saves that frame as both "_hight"
 * and "_selete". GetCurrentValue reads the counter StartCreate advances, giving a percentage of
 * GetTotal's 100.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using PublicUntility;
using System.Windows.Forms;
using static PublicUntility.UtilityHelper;
namespace daltavik.client.DVDCreater
{
    class CreatePicture : IProcessor
    {
        private int _currentCreatedMenu;

        #region 实现IProcessor接口
        public string GetProcessorName()
        {
            return "Creating images";
        }

        public int GetCurrentValue()
        {
            // Integer percentage of finished menus; e.g. 3 of 4 menus gives 300 / 4 = 75. An empty
            // MenuInfo makes this divide by zero and throw.
            return (_currentCreatedMenu *100) / ParamLists.MenuInfo.Count;
        }

        public int GetTotal()
        {
            return 100;
        }

        public void Stop()
        {
            return;
        }
        #endregion
        public void StartCreate()
        {
            // Reset so a new run reports progress from 0.
            _currentCreatedMenu = 0;
            try
            {
                Bitmap objBitmap = null;
                for (int i = 0; i < ParamLists.MenuInfo.Count; i++)
                {
                    // Standard 1 gives 720x480; any other value gives 720x576.
                    if (ParamLists.objDVDUIOption.dvdTVStandard == 1)
                    {
                        objBitmap = new Bitmap(720, 480, PixelFormat.Format32bppArgb);
                    }
                    else
                    {
                        objBitmap = new Bitmap(720, 576, PixelFormat.Format32bppArgb);
                    }
                    // Saved before any drawing, so this PNG is the fully transparent new bitmap;
                    // e.g. i = 0 writes menu_01_01_button.png with forward slashes.
                    objBitmap.Save((ParamLists.ConvertPath + "\\menu_01_" + (i + 1).ToString("00") + "_button.png").Replace('\\', '/'), ImageFormat.Png);
                    Graphics g = Graphics.FromImage(objBitmap);
                    // Alpha 153 of 255 is about 60% opaque black.
                    g.Clear(Color.FromArgb(153, 0, 0, 0));
                    ButtonInfo[] videoButtons = ParamLists.MenuInfo[i].videoBTItem;
                    ButtonInfo[] navButtons = ParamLists.MenuInfo[i].navBTItem;
                    for (int j = 0; j < videoButtons.Length; j++)
                    {
                        Bitmap trBitmap = new Bitmap(videoButtons[j].w, videoButtons[j].h, PixelFormat.Format32bppArgb);
                        Graphics trG = Graphics.FromImage(trBitmap);
                        // Alpha 5 leaves the button area only barely lighter than the background.
                        trG.Clear(Color.FromArgb(5, Color.White));
                        trG.Dispose();
                        // Button geometry is in DefaultWidth x DefaultHeight space and is scaled
                        // to the canvas, multiplying before dividing so integer truncation happens
                        // once.
                        g.DrawImage(trBitmap, videoButtons[j].x * objBitmap.Width / ParamLists.DefaultWidth, videoButtons[j].y * objBitmap.Height / ParamLists.DefaultHeight, videoButtons[j].w * objBitmap.Width / ParamLists.DefaultWidth, videoButtons[j].h * objBitmap.Height / ParamLists.DefaultHeight);
                        trBitmap.Dispose();
                    }
                    for (int j = 0; j < navButtons.Length; j++)
                    {
                        Bitmap trBitmap = new Bitmap(navButtons[j].w, navButtons[j].h, PixelFormat.Format32bppArgb);
                        Graphics trG = Graphics.FromImage(trBitmap);
                        trG.Clear(Color.FromArgb(5, Color.White));
                        trG.Dispose();
                        g.DrawImage(trBitmap, navButtons[j].x * objBitmap.Width / ParamLists.DefaultWidth, navButtons[j].y * objBitmap.Height / ParamLists.DefaultHeight, navButtons[j].w * objBitmap.Width / ParamLists.DefaultWidth, navButtons[j].h * objBitmap.Height / ParamLists.DefaultHeight);
                        trBitmap.Dispose();
                    }
                    g.Dispose();

                    // The highlight and select images are identical copies of the drawn frame.
                    objBitmap.Save((ParamLists.ConvertPath + "\\menu_01_" + (i + 1).ToString("00") + "_hight.png").Replace('\\', '/'), ImageFormat.Png);
                    objBitmap.Save((ParamLists.ConvertPath + "\\menu_01_" + (i + 1).ToString("00") + "_selete.png").Replace('\\', '/'), ImageFormat.Png);
                    objBitmap.Dispose();
                    // Counted only after all three files are saved.
                    _currentCreatedMenu++;
                }
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining menus and is shown rather than rethrown,
                // leaving progress at the last finished menu.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
    }
}
