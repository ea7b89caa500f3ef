using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using daltavik.client.DVDCreater;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class TemplateTests
    {
        private static readonly string AppDir = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        // Reads a series the way MainForm.GetDVDMenuInfo does.
        private static int Parse(string folder, out List<UtilityHelper.DVDMenuInfo> menus)
        {
            menus = null;
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UtilityHelper.GroupDVDInfo)));
            try
            {
                int result = XmlHelper.praseDVDXMLFolder(folder, ptr);
                if (result == 0)
                {
                    var info = (UtilityHelper.GroupDVDInfo)Marshal.PtrToStructure(ptr, typeof(UtilityHelper.GroupDVDInfo));
                    menus = UtilityHelper.MarshalPtrToStructArray<UtilityHelper.DVDMenuInfo>(info.dvdMenuInfo, info.menuTmpNumber);
                }
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        private static Size ImageSize(string relative)
        {
            Assert.False(relative.Contains(":") || relative.Contains("\\"), relative);
            using (Image image = Image.FromFile(Path.Combine(AppDir, relative)))
            {
                return image.Size;
            }
        }

        [Fact]
        public void ShippedSeriesParseIntoMenusWithExistingImages()
        {
            var expected = new Dictionary<string, int[]>
            {
                { "LifeSeries", new[] { 4, 2 } },
                { "CartoonSeries", new[] { 6 } },
                { "NatureSeries", new[] { 4 } },
            };
            var thumbnails = new HashSet<string>();
            foreach (var series in expected)
            {
                List<UtilityHelper.DVDMenuInfo> menus;
                Assert.Equal(0, Parse(AppDir + "\\Template\\" + series.Key + "\\", out menus));
                Assert.Equal(series.Value.Length, menus.Count);
                for (int m = 0; m < menus.Count; m++)
                {
                    var menu = menus[m];
                    Assert.Equal(new Size(720, 540), ImageSize(menu.bgImage));
                    Assert.Equal(new Size(86, 68), ImageSize(menu.thumImage));
                    Assert.True(thumbnails.Add(menu.thumImage), "thumImage is MainForm's dictionary key");

                    Assert.Equal(series.Value[m], menu.videoNumber);
                    for (int i = 0; i < menu.videoBTItem.Length; i++)
                    {
                        var slot = menu.videoBTItem[i];
                        Assert.Equal(i < menu.videoNumber, !string.IsNullOrEmpty(slot.imageName));
                        if (i < menu.videoNumber)
                        {
                            Assert.Equal(new Size(slot.w, slot.h), ImageSize(slot.imageName));
                            Assert.Equal(new Size(slot.w, slot.h), ImageSize(slot.seleteImage));
                        }
                    }

                    // Setting.cs matches "pre"/"next"/"play", Customize.cs "preBtn"/"nextBtn"/"playBtn".
                    string[] words = { "pre", "next", "play" };
                    for (int i = 0; i < 3; i++)
                    {
                        Assert.Contains(words[i] + "Btn", menu.navBTItem[i].imageName);
                        Assert.DoesNotContain(words[(i + 1) % 3], menu.navBTItem[i].imageName);
                        Assert.DoesNotContain(words[(i + 2) % 3], menu.navBTItem[i].imageName);
                        ImageSize(menu.navBTItem[i].imageName);
                        ImageSize(menu.navBTItem[i].seleteImage);
                    }
                }
            }
        }

        [Fact]
        public void MissingOrEmptyFolderFails()
        {
            List<UtilityHelper.DVDMenuInfo> menus;
            Assert.NotEqual(0, Parse(AppDir + "\\Template\\NoSuchSeries\\", out menus));
            string empty = Path.Combine(Path.GetTempPath(), "dvdtpl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            Assert.NotEqual(0, Parse(empty, out menus));
            Directory.Delete(empty);
        }

        [Fact]
        public void FormAndPropertyResourcesLoad()
        {
            foreach (Type form in new[] { typeof(MainForm), typeof(Clip), typeof(Customize), typeof(Regist), typeof(Setting),
                typeof(ShowMessage), typeof(About), typeof(Edit), typeof(Preview) })
            {
                Assert.IsType<Icon>(new ComponentResourceManager(form).GetObject("$this.Icon"));
            }
            Assert.IsType<Bitmap>(new ComponentResourceManager(typeof(MainForm)).GetObject("progressBar.PlanMidOn"));
            var resources = new ResourceManager("daltavik.client.DVDCreater.Properties.Resources", typeof(MainForm).Assembly);
            Assert.IsType<Icon>(resources.GetObject("DVD_Maker"));
            foreach (string key in new[] { "pd1", "pd2", "pd3", "Question", "right", "warn", "Table" })
            {
                Assert.IsType<Bitmap>(resources.GetObject(key));
            }
            Assert.Equal(1022, ((Bitmap)resources.GetObject("Table")).Width);
        }
    }
}
