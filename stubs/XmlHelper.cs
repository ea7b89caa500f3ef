// Stand-in for the maker's native template parser. It reads the template XML files of one series
// folder and hands the menus back in unmanaged memory, laid out the way MainForm.GetDVDMenuInfo
// reads them (a GroupDVDInfo header pointing at DVDMenuInfo records placed back to back).
//
// Template format (one menu.xml per template folder; positions on the 720x540 grid; image paths
// relative to the folder that holds Template, with '/'):
//   <menu background="Template/S/M/bg.png" thumbnail="Template/S/M/thumb.png">
//     <video x="150" y="110" w="160" h="120" image="..." selected="..." />   (up to 12)
//     <nav x="200" y="450" w="48" h="48" image=".../preBtn.png" selected="..." /> (pre, next, play)
//   </menu>
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace PublicUntility
{
    public static partial class XmlHelper
    {
        /// <summary>
        /// Parses every template XML under the series folder, ordered by path, and writes a
        /// GroupDVDInfo to groupDvdInfo. Returns 0 on success, 1 when the folder is missing or holds
        /// no template. The menu block is never freed, as the native parser's was not.
        /// </summary>
        public static int praseDVDXMLFolder(string folder, IntPtr groupDvdInfo)
        {
            folder = folder.Replace('\\', '/');
            if (!Directory.Exists(folder))
            {
                Trace.WriteLine("[Warning] Template folder not found: " + folder);
                return 1;
            }
            string[] files = Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories);
            if (files.Length == 0)
            {
                Trace.WriteLine("[Warning] No template in folder: " + folder);
                return 1;
            }
            Array.Sort(files, StringComparer.Ordinal);

            int size = Marshal.SizeOf(typeof(UtilityHelper.DVDMenuInfo));
            IntPtr block = Marshal.AllocHGlobal(size * files.Length);
            for (int i = 0; i < files.Length; i++)
            {
                Marshal.StructureToPtr(ReadMenu(files[i]), new IntPtr(block.ToInt64() + (long)size * i), false);
            }

            UtilityHelper.GroupDVDInfo group = new UtilityHelper.GroupDVDInfo();
            group.menuTmpNumber = files.Length;
            group.dvdMenuInfo = block;
            Marshal.StructureToPtr(group, groupDvdInfo, false);
            return 0;
        }

        private static UtilityHelper.DVDMenuInfo ReadMenu(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;

            UtilityHelper.DVDMenuInfo info = new UtilityHelper.DVDMenuInfo();
            info.bgImage = root.GetAttribute("background");
            info.thumImage = root.GetAttribute("thumbnail");
            info.videoNumber = root.SelectNodes("video").Count;
            info.videoBTItem = ReadButtons(root.SelectNodes("video"), UtilityHelper.DVDMenuInfo.VideoButtonCount);
            info.navBTItem = ReadButtons(root.SelectNodes("nav"), UtilityHelper.DVDMenuInfo.NavButtonCount);
            info.textBTItem = new UtilityHelper.ButtonInfo[UtilityHelper.DVDMenuInfo.TextButtonCount];
            info.videoBTItemBroadband = (UtilityHelper.ButtonInfo[])info.videoBTItem.Clone();
            info.navBTItemBroadband = (UtilityHelper.ButtonInfo[])info.navBTItem.Clone();
            info.textBTItemBroadband = (UtilityHelper.ButtonInfo[])info.textBTItem.Clone();
            return info;
        }

        private static UtilityHelper.ButtonInfo[] ReadButtons(XmlNodeList nodes, int count)
        {
            UtilityHelper.ButtonInfo[] items = new UtilityHelper.ButtonInfo[count];
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlElement node = (XmlElement)nodes[i];
                items[i].x = int.Parse(node.GetAttribute("x"));
                items[i].y = int.Parse(node.GetAttribute("y"));
                items[i].w = int.Parse(node.GetAttribute("w"));
                items[i].h = int.Parse(node.GetAttribute("h"));
                items[i].imageName = node.GetAttribute("image");
                items[i].seleteImage = node.GetAttribute("selected");
            }
            return items;
        }
    }
}
