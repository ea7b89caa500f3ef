using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    /// <summary>
    /// Burn: Setting's choices, the registration dialog, then the build stages to an ISO image or
    /// a DVD folder, and the result message.
    /// </summary>
    public class BuildTests
    {
        [Fact]
        public void TrimmedAndEditedVideosBuildToIsoImagesThatAreNeverOverwritten()
        {
            string first = Media.Video("build-a.mp4", 3);
            string second = Media.Video("build-b.mp4", 2);
            Thread program;
            MainForm main = Build.Start(out program);
            Ui.Import(main, first, second);
            // As Clip keeps 1 s..3 s of the first, and Edit turns both grey, the first in red/blue 3D.
            Change(first, 1000000, Effects.Gray, Effects_3D.Redblue);
            Change(second, 0, Effects.Gray, Effects_3D.None);

            Assert.Contains("Please name your disc.", Build.Run(main, "", setting => Build.Iso(setting, true), true));
            Assert.Contains("Burn Successfully!", Build.Run(main, "label", setting => Build.Iso(setting, true)));
            string iso = Path.Combine(ParamLists.BurnPath, "label.iso");
            DateTime written = File.GetLastWriteTimeUtc(iso);
            string vob = ParamLists.ConvertPath.Replace('\\', '/') + "title_01_00.vob";
            Assert.InRange(Media.Duration(vob), 1.8, 2.3);
            Assert.InRange(Saturation(vob), 10, 255);
            Assert.Equal(0, Saturation(ParamLists.ConvertPath.Replace('\\', '/') + "title_02_00.vob"), 0);
            Assert.Contains("Burn Successfully!", Build.Run(main, "label", setting => Build.Iso(setting, true)));
            Assert.True(File.Exists(Path.Combine(ParamLists.BurnPath, "label(1).iso")));
            Assert.Equal(written, File.GetLastWriteTimeUtc(iso));
            // An output folder that has gone: the image cannot be written and the stage says so.
            string output = ParamLists.BurnPath;
            ParamLists.BurnPath = Path.Combine(output, "gone");
            Assert.False(new BurnDVDOrISO(false).StartBurn());
            ParamLists.BurnPath = output;
            // Cancel after an OK starts no build.
            Setting again = Build.Open(main);
            Ui.Click(again, "Cancel_IB_Click");
            Ui.WaitUntil(() => !again.Visible);
            Thread.Sleep(2000);
            Assert.DoesNotContain(Ui.OpenForms(), f => f.Visible && (f is Regist || f is Burn));
            Ui.Quit(main, program);
        }

        [Fact]
        public void MenuPagesHoldTheTemplateSlotsAndRunForTheMenuLength()
        {
            Thread program;
            MainForm main = Build.Start(out program);
            string third = Media.Video("menu-c.mp4", 2);
            Ui.Import(main, Media.Video("menu-a.mp4", 2), Media.Video("menu-b.mp4", 2), third);
            // The side bar's template of two slots a page: three videos take two pages.
            string template = ParamLists.dicDVDMenuInfo.Keys.First(key => key.Replace('\\', '/').Contains("LifeSeries/Menu2/"));
            Ui.On(main, () => Ui.Call(main, "subItem_ItemClick", template));
            Assert.Equal(2, ParamLists.MenuInfo.Count);
            try
            {
                Assert.Contains("Burn Successfully!", Build.Run(main, "menu", setting => Build.Iso(setting, false)));
                string cache = ParamLists.ConvertPath.Replace('\\', '/');
                XDocument authored = XDocument.Load(cache + "dvdauthor.xml");
                // Page 1: its two titles, next and play; page 2: its title, previous and play.
                Assert.Equal(new[] { "v1 v2 next play", "v1 pre play" }, authored.Descendants("menus").Elements("pgc")
                    .Select(pgc => string.Join(" ", pgc.Elements("button").Select(b => (string)b.Attribute("name")))));
                Assert.InRange(Media.Duration(cache + "menu_01_01_bg.mpg"), 29.5, 30.5);

                // As a project opens when its third video has gone: the saved menus still list it.
                // OK shows the error and keeps the settings open; no build starts.
                ParamLists.ListFileInfo.DeleteByFileName(third);
                Setting settings = Build.Open(main);
                Ui.On(settings, () => { Ui.Field<TextBox>(settings, "txtDiscLabel").Text = "menu"; Build.Iso(settings, false); return 0; });
                Ui.Click(settings, "OK_IB_Click");
                Form error = Ui.WaitFor<Form>(f => f.GetType().Name == "MessageBoxForm" && Ui.Field<string>(f, "msgbox_text").Contains("ndex"));
                Ui.Post(error, error.Close);
                Thread.Sleep(2000);
                Assert.True(settings.Visible);
                Assert.DoesNotContain(Ui.OpenForms(), f => f.Visible && (f is Regist || f is Burn));
                Ui.Click(settings, "Cancel_IB_Click");
                Ui.WaitUntil(() => !settings.Visible);
            }
            finally
            {
                Ui.Quit(main, program);
            }
        }

        internal static string Output()
        {
            string folder = Path.Combine(Media.Folder, "burn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void Change(string file, long start, Effects effect, Effects_3D effect3D)
        {
            FileItemInfo info = ParamLists.ListFileInfo[file];
            MediaItem item = info.MediaItem;
            item.MediaStartPos = start;
            item.EffectID = effect;
            item.EffectID_3d = effect3D;
            item.PEffectArgs_3D = new EffectsArgs() { arg1 = 10, arg6 = (int)effect3D };
            info.MediaItem = item;
            ParamLists.ListFileInfo.calcFileSize();
        }

        // The mean saturation of the middle frame.
        private static double Saturation(string file)
        {
            return Media.Signal(file, 25, "SATAVG");
        }
    }

    /// <summary>
    /// The Burn button as a user goes through it.
    /// </summary>
    internal static class Build
    {
        /// <summary>
        /// Starts the program with an output and a cache folder of the test's own, as the folder
        /// buttons of Setting leave them.
        /// </summary>
        public static MainForm Start(out Thread program)
        {
            MainForm main = Ui.StartTrial(out program);
            ParamLists.BurnPath = BuildTests.Output();
            ParamLists.ConvertPath = BuildTests.Output() + "\\";
            ParamLists.TempBurnPath = BuildTests.Output();
            return main;
        }

        /// <summary>
        /// Burn: closes the no-writer notice if shown, names the disc, lets choose set the rest and
        /// presses OK, takes the Free Trial and returns the message the program ends with.
        /// </summary>
        public static string Run(MainForm main, string label, Action<Setting> choose, bool staysOpen = false)
        {
            Setting setting = Open(main);
            Ui.On(setting, () =>
            {
                Ui.Field<TextBox>(setting, "txtDiscLabel").Text = label;
                choose(setting);
                return 0;
            });
            Ui.Click(setting, "OK_IB_Click");
            Form next = Ui.WaitFor<Form>(f => f is Regist || f is ShowMessage);
            if (next is Regist)
            {
                Ui.Click(next, "FreeTrail_Btn_Click");
                Ui.WaitFor<ShowMessage>(null, 300);
            }
            string text = Ui.Answer("Confirm");
            if (staysOpen)
            {
                Ui.Click(setting, "Cancel_IB_Click");
            }
            Ui.WaitUntil(() => !setting.Visible);
            return text;
        }

        /// <summary>
        /// Burn: closes the no-writer notice if shown and returns the settings once loaded.
        /// </summary>
        public static Setting Open(MainForm main)
        {
            Ui.Click(main, "Burn_IB_Click");
            if (Interface.RecorderDrive.Length < 2)
            {
                Form notice = Ui.WaitFor<Form>(f => f.GetType().Name == "MessageBoxForm");
                Assert.Equal("No Writer-Device Available.", Ui.Field<string>(notice, "msgbox_text"));
                Ui.Post(notice, notice.Close);
            }
            Setting setting = Ui.WaitFor<Setting>();
            // Under Mono the dialog is visible before its Load has listed the writers.
            Ui.WaitUntil(() => Interface.RecorderDrive.Length < 2 || Ui.On(setting, () => Ui.Field<ComboBox>(setting, "cbDriverList").Items.Count > 0));
            return setting;
        }

        public static void Iso(Setting setting, bool disableMenu)
        {
            Dvd(setting, disableMenu);
            Ui.Field<RadioButton>(setting, "iso_radio").Checked = true;
        }

        public static void Dvd(Setting setting, bool disableMenu)
        {
            Ui.Field<RadioButton>(setting, "DVD_radio").Checked = true;
            Ui.Field<RadioButton>(setting, "PAL_radio").Checked = true;
            Ui.Field<RadioButton>(setting, "aspect43_radio").Checked = true;
            Ui.Field<CheckBox>(setting, "ckb_disableMenu").Checked = disableMenu;
        }
    }
}
