using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using PublicUntility;
using PublicUntility.SDvdCreator;
using Xunit;
using static PublicUntility.UtilityHelper;

namespace DVDCreater.Tests
{
    /// <summary>
    /// The DVD-authoring stand-in: DVD folder from the title VOBs (with and without menus) and the
    /// ISO image, fed the way Setting, CreateDVDFolder and BurnDVDOrISO feed it.
    /// </summary>
    public class AuthoringTests : IDisposable
    {
        private readonly string _cache = Path.Combine(Path.GetTempPath(), "authoring_" + Guid.NewGuid().ToString("N"));

        public AuthoringTests()
        {
            Directory.CreateDirectory(_cache);
        }

        public void Dispose()
        {
            if (Directory.Exists(_cache))
            {
                Directory.Delete(_cache, true);
            }
        }

        [Fact]
        public void TitlesOnlyFolderAndIsoImages()
        {
            MakeVideo("title_01_00.vob", true);
            MakeVideo("title_02_00.vob", true);
            FillOption(new[] { 2 }, 1);
            Assert.Equal(0, NativeMethods.startCreateDVD(OptionPointer()));
            Assert.True(File.Exists(_cache + "/dvdVideo/VIDEO_TS/VTS_01_0.IFO"));
            Assert.Equal(2, TitleCount());

            // As BurnDVDOrISO names the images: label.iso, then label(1).iso beside it.
            string root = ParamLists.ConvertPath + "dvdVideo";
            ParamLists.BurnPath = _cache + "/Burn";
            Directory.CreateDirectory(ParamLists.BurnPath);
            string first = ParamLists.BurnPath + "\\" + ParamLists.objDVDUIOption.dvdLabel + ".iso";
            string second = ParamLists.BurnPath + "\\" + ParamLists.objDVDUIOption.dvdLabel + "(1).iso";
            Assert.Equal(0, NativeMethods.makeISOProc(Marshal.StringToHGlobalAnsi(root), Marshal.StringToHGlobalAnsi(first)));
            Assert.Equal(100, NativeMethods.getDVDProgress());
            Assert.Equal(0, NativeMethods.makeISOProc(Marshal.StringToHGlobalAnsi(root), Marshal.StringToHGlobalAnsi(second)));
            Assert.Equal("TestDisc", VolumeLabel(first));
            Assert.Equal("TestDisc(1)", VolumeLabel(second));
        }

        [Fact]
        public void MenuPagesJumpToTheirTitles()
        {
            for (int i = 1; i <= 3; i++)
            {
                MakeVideo("title_0" + i + "_00.vob", true);
            }
            for (int i = 1; i <= 2; i++)
            {
                MakeVideo("menu_01_0" + i + "_bg.mpg", false);
                MakeOverlays(i);
            }
            FillOption(new[] { 2, 1 }, 0);
            Assert.Equal(0, NativeMethods.startCreateDVD(OptionPointer()));
            Assert.Equal(3, TitleCount());
            string xml = File.ReadAllText(_cache + "/dvdauthor.xml");
            Assert.Contains("<button name=\"v1\">jump title 3;</button>", xml);
            Assert.Contains("<button name=\"next\">jump menu 1;</button>", xml);
            Assert.Contains("title_03_00.vob\" /><post>call menu 2;</post>", xml);
        }

        private void MakeVideo(string name, bool withAudio)
        {
            string args = "-y -v error -f lavfi -i testsrc=duration=2:size=720x576:rate=25 "
                + (withAudio ? "-f lavfi -i sine=duration=2 -shortest " : "-an ") + "-target pal-dvd -aspect 4:3 " + Path.Combine(_cache, name);
            Process p = Process.Start(new ProcessStartInfo("ffmpeg", args) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        // As CreatePicture draws them: a clear canvas, then a dark layer with lighter buttons.
        private void MakeOverlays(int menu)
        {
            string prefix = _cache + "/menu_01_0" + menu;
            using (Bitmap bm = new Bitmap(720, 576, PixelFormat.Format32bppArgb))
            {
                bm.Save(prefix + "_button.png", ImageFormat.Png);
                using (Graphics g = Graphics.FromImage(bm))
                {
                    g.Clear(Color.FromArgb(153, 0, 0, 0));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(160, 20, 20, 20)), 60, 106, 180, 144);
                }
                bm.Save(prefix + "_hight.png", ImageFormat.Png);
                bm.Save(prefix + "_selete.png", ImageFormat.Png);
            }
        }

        // As Setting.cs fills it: one record per menu page, video buttons padded to 12, navigation
        // slots 0 pre / 1 next / 2 play, one ANSI file name per filled video button.
        private void FillOption(int[] titlesPerMenu, int disableMenu)
        {
            int length = Marshal.SizeOf(typeof(Converte2DVDUIMenu));
            IntPtr records = Marshal.AllocHGlobal(length * titlesPerMenu.Length);
            for (int i = 0; i < titlesPerMenu.Length; i++)
            {
                DVDMenuInfo info = new DVDMenuInfo();
                info.videoBTItem = new ButtonInfo[12];
                info.navBTItem = new ButtonInfo[3];
                Converte2DVDUIMenu data = new Converte2DVDUIMenu();
                data.inputFile = new IntPtr[32];
                for (int j = 0; j < titlesPerMenu[i]; j++)
                {
                    info.videoBTItem[j] = new ButtonInfo { x = 60 + 240 * j, y = 100, w = 180, h = 135, imageName = "thumb.png" };
                    data.inputFile[j] = Marshal.StringToHGlobalAnsi("video" + j + ".mp4");
                }
                info.navBTItem[1] = new ButtonInfo { x = 600, y = 470, w = 61, h = 31, imageName = "next.png" };
                data.aDVDMenuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DVDMenuInfo)));
                Marshal.StructureToPtr(info, data.aDVDMenuInfo, false);
                data.inputfileNumber = titlesPerMenu[i];
                Marshal.StructureToPtr(data, new IntPtr(records.ToInt64() + length * i), false);
            }
            ParamLists.ConvertPath = _cache + "\\";
            ParamLists.objDVDUIOption = new ConverteGroup2DVDUIOption
            {
                converte2DVDUIMenu = records, dvdLabel = "TestDisc", dvdAspect = "4:3", burnType = 3, dvdTVStandard = 2,
                menuNumber = titlesPerMenu.Length, disableMenu = disableMenu, tempPath = _cache
            };
        }

        // As CreateDVDFolder.cs:60 passes it: fDeleteOld = true into memory that is not zeroed.
        private static IntPtr OptionPointer()
        {
            int size = Marshal.SizeOf(typeof(ConverteGroup2DVDUIOption));
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(Enumerable.Repeat((byte)1, size).ToArray(), 0, p, size);
            Marshal.StructureToPtr(ParamLists.objDVDUIOption, p, true);
            return p;
        }

        // VIDEO_TS.IFO: the title table's sector is at 0xC4; its first two bytes count the titles.
        private int TitleCount()
        {
            byte[] ifo = File.ReadAllBytes(_cache + "/dvdVideo/VIDEO_TS/VIDEO_TS.IFO");
            int sector = ifo[0xC4] << 24 | ifo[0xC5] << 16 | ifo[0xC6] << 8 | ifo[0xC7];
            return ifo[sector * 2048] << 8 | ifo[sector * 2048 + 1];
        }

        // The primary volume descriptor (sector 16) holds the volume label at byte 40.
        private static string VolumeLabel(string iso)
        {
            return Encoding.ASCII.GetString(File.ReadAllBytes(iso), 16 * 2048 + 40, 32).TrimEnd(' ');
        }
    }
}
