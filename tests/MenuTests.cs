/*
 * Tests of the menu templates, the Customize dialog, the preview and the disc build, run against
 * the whole program. The helpers pick a template from the side bar by series and menu index, click
 * either its picture or its settings box, and answer the platform's file dialog with a chosen
 * file. The tests check how many pages a template makes for three videos, that Customize keeps its
 * background, music, title and title position on OK and leaves them on Cancel, that the preview
 * and the built menu show them, that over-capacity settings and a preview with no menu are
 * refused, and that the preview pages, plays and pauses titles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using static daltavik.Controls.ffPlayer;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Media.Video only creates a file that is missing, so the three 3-second videos are made
        /// once and shared by the tests.
        /// </summary>
        private static string[] ThreeVideos()
        {
            return new[] { Media.Video("menu-a.mp4", 3), Media.Video("menu-b.mp4", 3), Media.Video("menu-c.mp4", 3) };
        }

        // The side bar's template for a series index and menu index.
        private static CustomSideBarSubItem Template(MainForm main, int series, int menu)
        {
            // The side bar is found by field name; its series and their thumbnails are read on the
            // program's side through Ui.On.
            CustomSideBar bar = Ui.Field<CustomSideBar>(main, "customSideBar1");
            return Ui.On(main, () => bar.SideBarItems[series].ListSubItem[menu]);
        }

        // Clicks a template's picture (x = 10) or its settings box (bottom right).
        private static void ClickTemplate(MainForm main, CustomSideBarSubItem item, bool settings)
        {
            // The settings box is 10 px in from the bottom-right corner; (10, 10) falls on the
            // picture.
            Point at = settings ? new Point(item.Width - 10, item.Height - 10) : new Point(10, 10);
            // The click is posted, so a dialog it opens does not hold up the test.
            Ui.Post(main, () => Ui.Call(item, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0)));
        }

        // Answers Mono's file dialog with a file.
        private static void ChooseFile(string file)
        {
            // The file dialog's window is matched by its type name, since that type is not public.
            Form form = Ui.WaitFor<Form>(f => f.GetType().Name == "DialogForm");
            // The window's owner field holds the FileDialog that opened it.
            FileDialog dialog = Ui.Field<FileDialog>(form, "owner");
            // Mono's dialog draws the thumbnails of the listed images on a thread that holds a lock
            // while it waits for the window, and Open stops that drawing under the same lock: the
            // drawing is stopped first from this thread, which leaves the window free.
            ListView view = Ui.Field<ListView>(dialog, "mwfFileView");
            // The wait is for the listed files and for the thumbnail worker to exist, so that
            // there is drawing to stop.
            Ui.WaitUntil(() => Ui.On(form, () => view.Items.Count > 0 && Ui.Field<object>(view, "thumbCreator") != null));
            // The stop is called directly from the test thread, not through the window.
            Ui.Call(view, "StopThumbnailCreation");
            // The dialog is on the file's folder: the name alone is typed, as a longer text makes the
            // name box scroll, and Mono's scroll can wait for ever for an X event.
            Ui.Post(form, () =>
            {
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = Path.GetFileName(file);
                // The Open button's handler is called directly with a null sender, as clicking
                // Open would call it.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
            // The dialog is done once its window is hidden.
            Ui.WaitUntil(() => !form.Visible);
        }

        /// <summary>
        /// For each template, checks how many pages three videos make and how they are spread over
        /// them.
        /// </summary>
        [Fact]
        public void ChoosingATemplateLaysTheVideosOverItsSlots()
        {
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, ThreeVideos());
            // Slots: LifeSeries 4 and 2, CartoonSeries 6, NatureSeries 4.
            int[][] slots = { new[] { 4, 2 }, new[] { 6 }, new[] { 4 } };
            for (int series = 0; series < 3; series++)
            {
                for (int menu = 0; menu < slots[series].Length; menu++)
                {
                    CustomSideBarSubItem item = Template(main, series, menu);
                    ClickTemplate(main, item, false);
                    // The wait ends when the first page uses the clicked template's thumbnail, so
                    // the menu was rebuilt for this template and not for the one before.
                    Ui.WaitUntil(() => Ui.On(main, () => ParamLists.MenuInfo.Count > 0 && ParamLists.MenuInfo[0].thumImage == item.ThumbnailName), 10);
                    int perPage = slots[series][menu];
                    // Pages are 3 / perPage rounded up: 4 and 6 slots give one page, 2 slots give
                    // (3 + 1) / 2 = 2.
                    Assert.Equal((3 + perPage - 1) / perPage, ParamLists.MenuInfo.Count);
                    // All three videos are placed across the pages, each once.
                    Assert.Equal(3, ParamLists.MenuInfo.Values.Sum(page => page.videoBTItem.Length));
                    // The first page holds as many as fit, up to 3.
                    Assert.Equal(Math.Min(3, perPage), ParamLists.MenuInfo[0].videoBTItem.Length);
                }
            }
            Ui.Quit(main, program);
        }

        /// <summary>
        /// Checks that Customize keeps the background, music, title text, colour and position on
        /// OK, and that Cancel keeps them unchanged. It then checks that both the preview and the
        /// built disc show them.
        /// </summary>
        [Fact]
        public void CustomiseKeepsBackgroundTitleAndMusicOnOkAndCancelLeavesThem()
        {
            // The file dialogs open on the desktop: a folder of the test's own.
            string desktop = Path.Combine(Media.Folder, "desktop");
            Directory.CreateDirectory(desktop);
            // The dialogs read this variable to find the desktop, so they open on the new folder.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            string image = Path.Combine(desktop, "menu-bg.png");
            // A solid red 720 × 540 image, later found again by its colour in the preview and on
            // the disc.
            Media.Run("ffmpeg", "-y -v error -f lavfi -i color=c=red:s=720x540 -frames:v 1 \"" + image + "\"");
            string music = Path.Combine(desktop, "menu-music.mp3");
            Media.Run("ffmpeg", "-y -v error -f lavfi -i sine=duration=2 \"" + music + "\"");
            Thread program;
            // The program is started through Build, which this test uses below to build the disc.
            MainForm main = Build.Start(out program);
            // The program is quit even when an assertion fails.
            try
            {
                Ui.Import(main, ThreeVideos());
                // Series 0, menu 1 is the two-slot LifeSeries template, so three videos make two
                // pages.
                ClickTemplate(main, Template(main, 0, 1), true);
                Customize customize = Ui.WaitFor<Customize>();
                Ui.Click(customize, "SelectBackFiels_IB_Click");
                ChooseFile(image);
                Ui.Click(customize, "SelectMusic_IB_Click");
                ChooseFile(music);
                Ui.On(customize, () => Ui.Field<TextBox>(customize, "txt_Menu").Text = "My Disc");
                // The title is recoloured through the colour swatch and dragged 60 px right and 90 px
                // down inside the 360 x 288 menu area.
                Label title = Ui.Field<Label>(customize, "lmenu");
                // The colour dialog's colour is set before it opens.
                Ui.On(customize, () => Ui.Field<ColorDialog>(customize, "colorDialog1").Color = Color.Yellow);
                // Posted because the swatch opens the colour dialog, which the test then has to
                // find and close.
                Ui.Post(customize, () => Ui.Call(customize, "lblColor_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                Form colours = Ui.WaitFor<Form>(f => f.GetType().Name == "DialogForm");
                // The dialog is closed, not confirmed, and the title still takes the yellow set
                // above, as the next wait requires.
                Ui.Post(colours, () => colours.Close());
                Ui.WaitUntil(() => Ui.On(customize, () => title.ForeColor.ToArgb() == Color.Yellow.ToArgb()));
                Point moved = Ui.On(customize, () =>
                {
                    Point from = title.Location;
                    // Down at (2, 2) and up at (62, 92) on the label move it 60 right and 90 down;
                    // the expected place is worked out from where it started.
                    Ui.Call(customize, "lmenu_MouseDown", title, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                    Ui.Call(customize, "lmenu_MouseMove", title, new MouseEventArgs(MouseButtons.Left, 0, 62, 92, 0));
                    Ui.Call(customize, "lmenu_MouseUp", title, new MouseEventArgs(MouseButtons.Left, 1, 62, 92, 0));
                    return new Point(from.X + 60, from.Y + 90);
                });
                // Next and back with Up go to page 2 and return before OK.
                Ui.Click(customize, "Next_IB_Click");
                Ui.Click(customize, "UP_IB_Click");
                Ui.Click(customize, "OK_IB_Click");
                Ui.WaitUntil(() => !customize.Visible);
                Ui.WaitUntil(() => Ui.On(main, () => main.Enabled), 10);
                // The template still makes two pages.
                Assert.Equal(2, ParamLists.MenuInfo.Count);
                Assert.Equal(image, ParamLists.MenuInfo[0].bgImage);
                // The chosen background is used on page 1 only; page 2 keeps the template's own.
                Assert.Equal("Template/LifeSeries/Menu2/bg.png", ParamLists.MenuInfo[1].bgImage);
                Assert.Equal(image, ParamLists.CustomizeBgPath);
                Assert.Equal(music, ParamLists.musicPath);
                Assert.Equal("My Disc", ParamLists.textInfo[0].Text);
                // The title's place is scaled from the 360 × 288 edit area to 720 × 540: x doubles
                // and y is multiplied by 540 / 288.
                Assert.Equal(new Point(moved.X * 720 / 360, moved.Y * 540 / 288), ParamLists.textInfo[0].TextPoint);
                Assert.Equal(Color.Yellow.ToArgb(), ParamLists.textInfo[0].TextColor.ToArgb());
                // No title was set on page 2, so it has no entry.
                Assert.False(ParamLists.textInfo.ContainsKey(1));

                // Opened again on the same template, the dialog shows the edits; Cancel leaves them.
                ClickTemplate(main, Template(main, 0, 1), true);
                customize = Ui.WaitFor<Customize>();
                // The music path shown in the reopened dialog is the one saved.
                Assert.Equal(music, Ui.On(customize, () => Ui.Field<TextBox>(customize, "MusicFile_Txt").Text));
                // This button is Cancel, and it leaves all stored values as they were.
                Ui.Click(customize, "imageButton2_Click");
                Ui.WaitUntil(() => !customize.Visible);
                Assert.Equal(image, ParamLists.MenuInfo[0].bgImage);
                Assert.Equal(music, ParamLists.musicPath);
                Assert.Equal("My Disc", ParamLists.textInfo[0].Text);

                // The preview shows the local background and the title.
                Ui.Click(main, "Preview_IB_Click");
                Preview preview = Ui.WaitFor<Preview>();
                PictureBox background = Ui.Field<PictureBox>(preview, "picture_BackGround");
                // The red image has almost no green, so a green value under 50 at (5, 5) shows
                // that the chosen background is drawn.
                Ui.WaitUntil(() => Ui.On(preview, () => background.Image != null && ((Bitmap)background.Image).GetPixel(5, 5).G < 50), 10);
                Label shown = Ui.Field<Label>(preview, "lmenu");
                // The answer is 0 unless the title is visible with the saved text, so a missing
                // title fails the comparison.
                Assert.Equal(Color.Yellow.ToArgb(), Ui.On(preview, () => shown.Visible && shown.Text == "My Disc" ? shown.ForeColor.ToArgb() : 0));
                Ui.Click(preview, "btn_cancel_Click");
                Ui.WaitUntil(() => !preview.Visible);

                // So does the built disc's first menu page.
                Assert.Contains("Burn Successfully!", Build.Run(main, "menu", setting => Build.Iso(setting, false)));
                // Backslashes become slashes for the ffprobe movie source. A red frame has a high
                // V (red chroma) average, so frame 5 of the first page's background must score
                // 200–255.
                Assert.InRange(Media.Signal(ParamLists.ConvertPath.Replace('\\', '/') + "menu_01_01_bg.mpg", 5, "VAVG"), 200, 255);
            }
            finally
            {
                // The program is quit here whatever the test's outcome.
                Ui.Quit(main, program);
            }
        }

        /// <summary>
        /// Checks that Customize is not opened over capacity and that the preview is refused
        /// without a menu.
        /// </summary>
        [Fact]
        public void SettingsOverCapacityAndPreviewWithoutMenuAreRefused()
        {
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, ThreeVideos());
            // A disc of one second's worth is far below the 9 seconds of the three videos.
            main.DiscSize = FileItemInfoList.BytesPerSecond;
            ClickTemplate(main, Template(main, 0, 0), true);
            Assert.Contains("exceeds the capacity", Ui.Answer("Confirm"));
            Ui.WaitUntil(() => !Ui.OpenForms().Any(f => f is ShowMessage && f.Visible));
            // The refusal leaves no Customize dialog open.
            Assert.DoesNotContain(Ui.OpenForms(), f => f is Customize && f.Visible);

            // A project saved without a menu leaves none.
            ParamLists.MenuInfo = null;
            Ui.Click(main, "Preview_IB_Click");
            Assert.Contains("Set the Menu,please!", Ui.Answer("Confirm"));
            Ui.WaitUntil(() => !Ui.OpenForms().Any(f => f is ShowMessage && f.Visible));
            Assert.DoesNotContain(Ui.OpenForms(), f => f is Preview);
            // An empty dictionary is put back so later code finds MenuInfo set again.
            ParamLists.MenuInfo = new System.Collections.Generic.Dictionary<int, UtilityHelper.DVDMenuInfo>();
            Ui.Quit(main, program);
        }

        /// <summary>
        /// The frames on the preview background, leaving out the pictures whose names start with
        /// "Btn", which are the buttons.
        /// </summary>
        private static PictureBox[] Thumbnails(Preview preview)
        {
            PictureBox background = Ui.Field<PictureBox>(preview, "picture_BackGround");
            return Ui.On(preview, () => background.Controls.OfType<PictureBox>().Where(p => !p.Name.StartsWith("Btn")).ToArray());
        }

        /// <summary>
        /// Checks preview paging, page bounds, frame painting, and play, pause, resume and back to
        /// menu for a title.
        /// </summary>
        [Fact]
        public void PreviewShowsThePagesAndPlaysATitle()
        {
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            string[] videos = ThreeVideos();
            // The first comes through the + button's file dialog (on the videos' folder); Preview >
            // DVD Project is usable as soon as that import is over.
            typeof(MainForm).GetField("SelectFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, Media.Folder);
            Ui.Post(main, () => Ui.Call(main, "customMenu1_AddFile"));
            ChooseFile(videos[0]);
            // Waits up to 30 for the import to finish, which enables DVD Project.
            Ui.WaitUntil(() => Ui.On(main, () => Ui.Field<ToolStripMenuItem>(main, "dVDProjectToolStripMenuItem").Enabled), 30);
            Ui.Import(main, videos[1], videos[2]);
            // The two-slot template gives a page of 2 frames and a page of 1.
            ClickTemplate(main, Template(main, 0, 1), false);
            Ui.Click(main, "dVDProjectToolStripMenuItem_Click");
            Preview preview = Ui.WaitFor<Preview>();
            Ui.WaitUntil(() => Thumbnails(preview).Length == 2, 10);
            Ui.Click(preview, "Next_IB_Click");
            Ui.WaitUntil(() => Thumbnails(preview).Length == 1, 10);
            // A frame's Tag holds its video's path, so page 2's single frame is the third video.
            Assert.EndsWith(videos[2], (string)Thumbnails(preview)[0].Tag);
            Ui.Click(preview, "Pre_IB_Click");
            Ui.WaitUntil(() => Thumbnails(preview).Length == 2, 10);
            // The template's own next button pressed twice before the page is rebuilt (a quick
            // double click) stops on the last page.
            PictureBox next = Ui.On(preview, () => Ui.Field<PictureBox>(preview, "picture_BackGround").Controls.OfType<PictureBox>().Single(p => p.AccessibleDescription.Contains("nextBtn")));
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // Both presses run in one posted step, so the second lands before the page is rebuilt,
            // like a quick double click.
            Ui.Post(preview, () => { Ui.Call(preview, "picBtn_MouseDown", next, press); Ui.Call(preview, "picBtn_MouseDown", next, press); });
            Ui.WaitUntil(() => Thumbnails(preview).Length == 1, 10);
            // NowFrame 1 is the second and last page; the second press did not go past it or raise
            // a message.
            Assert.Equal(1, Ui.On(preview, () => Ui.Field<int>(preview, "NowFrame")));
            Assert.DoesNotContain(Ui.OpenForms(), f => f is ShowMessage && f.Visible);
            Ui.Click(preview, "Pre_IB_Click");
            Ui.WaitUntil(() => Thumbnails(preview).Length == 2, 10);
            // The frame on page 1 that holds the second video.
            PictureBox second = Thumbnails(preview).Single(p => ((string)p.Tag).EndsWith(videos[1]));

            // The frames cycle through their items' screenshots, painted through the mask (solid
            // white: all of it shows).
            Ui.WaitUntil(() => Ui.On(preview, () => second.Name.Split('|')[1].Contains("FramPic")), 10);
            Color middle = Ui.On(preview, () =>
            {
                // The paint handler is called on an offscreen bitmap, so the drawn pixel can be
                // read back.
                using (Bitmap canvas = new Bitmap(second.Width, second.Height))
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    Ui.Call(preview, "picFrame_Paint", second, new PaintEventArgs(g, new Rectangle(Point.Empty, canvas.Size)));
                    return canvas.GetPixel(canvas.Width / 2, canvas.Height / 2);
                }
            });
            // Full alpha in the middle shows that the white mask lets the whole frame through.
            Assert.Equal(255, middle.A);

            Ui.Post(preview, () => Ui.Call(preview, "picFrame_MouseClick", second, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            // The click is over once the window answers; the play clock may still run from a test before.
            Ui.WaitUntil(() => Ui.On(preview, () => Ui.Field<string>(preview, "NowFilePath")) == videos[1] && NativeMethods.DvdMark_GetCurrentTime() > 0, 10);
            // The click started playback.
            Assert.Equal(ParamLists.PlayerStatus.Runing, ParamLists.Playerstatus);
            Ui.Click(preview, "Pause_IB_Click");
            Ui.WaitUntil(() => ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused);
            // The clock must not move while paused: the value read now is read again after 500 ms.
            long paused = NativeMethods.DvdMark_GetCurrentTime();
            Thread.Sleep(500);
            Assert.Equal(paused, NativeMethods.DvdMark_GetCurrentTime());
            Ui.Click(preview, "Play_IB_Click");
            // Play resumes the clock past the paused value.
            Ui.WaitUntil(() => NativeMethods.DvdMark_GetCurrentTime() > paused, 10);
            // Menu ends playback, hides the player panel and returns to the page with its two
            // frames.
            Ui.Click(preview, "Menu_IB_Click");
            Ui.WaitUntil(() => ParamLists.Playerstatus == ParamLists.PlayerStatus.End);
            Assert.False(Ui.On(preview, () => Ui.Field<Panel>(preview, "Player_Panel").Visible));
            Assert.Equal(2, Thumbnails(preview).Length);
            Ui.Click(preview, "btn_cancel_Click");
            Ui.WaitUntil(() => !preview.Visible);

            // On a single page of four slots, Next plays on while titles are left.
            CustomSideBarSubItem four = Template(main, 0, 0);
            ClickTemplate(main, four, false);
            // As above, the wait makes sure the menu now uses this template.
            Ui.WaitUntil(() => Ui.On(main, () => ParamLists.MenuInfo.Count > 0 && ParamLists.MenuInfo[0].thumImage == four.ThumbnailName), 10);
            Ui.Click(main, "dVDProjectToolStripMenuItem_Click");
            preview = Ui.WaitFor<Preview>();
            Ui.WaitUntil(() => Thumbnails(preview).Length == 3, 10);
            PictureBox first = Thumbnails(preview).Single(p => ((string)p.Tag).EndsWith(videos[0]));
            Ui.Post(preview, () => Ui.Call(preview, "picFrame_MouseClick", first, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Ui.WaitUntil(() => Ui.On(preview, () => Ui.Field<string>(preview, "NowFilePath")) == videos[0], 10);
            // Next is called and Next_IB is read in the same step: while titles remain after the
            // one playing, the button stays enabled even on a single page.
            Assert.True(Ui.On(preview, () =>
            {
                Ui.Call(preview, "Next_IB_Click", null, EventArgs.Empty);
                return Ui.Field<Control>(preview, "Next_IB").Enabled;
            }));
            Ui.Click(preview, "btn_cancel_Click");
            Ui.WaitUntil(() => !preview.Visible);
            Ui.Quit(main, program);
        }
    }
}
