// Stand-in for the maker's DVD-authoring / ISO-writing engine DLL (SDvdCreator). The callers
// (CreateDVDFolder.cs, BurnDVDOrISO.cs, Setting.cs) reach it through these entry points; the work
// is done by dvdauthor and spumux (the DVD folder) and genisoimage (the ISO image), run as
// processes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using static PublicUntility.UtilityHelper;

namespace PublicUntility.SDvdCreator
{
    public static partial class NativeMethods
    {
        private static Process _process;
        private static bool _isStop;
        private static int _isoProgress;

        /// <summary>
        /// Writes the DVD-Video image of srcFolder (ANSI string) to isoFile (ANSI string) and blocks
        /// until done. Returns 0 on success; on failure the partial image is removed.
        /// </summary>
        public static int makeISOProc(IntPtr srcFolder, IntPtr isoFile)
        {
            _isStop = false;
            _isoProgress = 0;
            string folder = Marshal.PtrToStringAnsi(srcFolder).Replace('\\', '/');
            string iso = Marshal.PtrToStringAnsi(isoFile).Replace('\\', '/');
            // The volume label is the image's file name, cut to the 32 characters ISO 9660 allows.
            string label = Path.GetFileNameWithoutExtension(iso);
            if (label.Length > 32)
            {
                label = label.Substring(0, 32);
            }
            int ret = Run("genisoimage", "-dvd-video -V " + Quote(label) + " -o " + Quote(iso) + " " + Quote(folder), null, null, null, delegate(string line)
            {
                // genisoimage reports " 45.67% done, estimate finish ..." on stderr.
                Match m = Regex.Match(line, @"([0-9]+)(\.[0-9]+)?% done");
                if (m.Success)
                {
                    _isoProgress = int.Parse(m.Groups[1].Value);
                }
            });
            if (ret != 0)
            {
                Trace.WriteLine("[Error] genisoimage failed, code " + ret + ", iso " + iso + ".");
                if (File.Exists(iso))
                {
                    File.Delete(iso);
                }
                return ret;
            }
            _isoProgress = 100;
            return 0;
        }

        public static int getDVDProgress()
        {
            return _isoProgress;
        }

        public static int stopMakeIso()
        {
            return Kill();
        }

        /// <summary>
        /// Authors tempPath\dvdVideo (VIDEO_TS, AUDIO_TS) from the title VOBs title_NN_00.vob and,
        /// unless the menu is disabled or its files are missing, from the menu pages
        /// menu_01_NN_bg.mpg with the button overlays of CreatePicture. Returns 0 on success.
        /// </summary>
        public static int startCreateDVD(IntPtr option)
        {
            _isStop = false;
            try
            {
                ConverteGroup2DVDUIOption op = (ConverteGroup2DVDUIOption)Marshal.PtrToStructure(option, typeof(ConverteGroup2DVDUIOption));
                string temp = op.tempPath.Replace('\\', '/') + "/";
                string format = op.dvdTVStandard == 1 ? "NTSC" : "PAL";
                int frameHeight = op.dvdTVStandard == 1 ? 480 : 576;
                string dest = temp + "dvdVideo";
                if (Directory.Exists(dest))
                {
                    Directory.Delete(dest, true);
                }

                // Each menu record lists the titles on its page: a non-zero inputFile slot j is
                // video button j and the next title in list order.
                List<ButtonInfo[]> videoButtons = new List<ButtonInfo[]>();
                List<ButtonInfo[]> navButtons = new List<ButtonInfo[]>();
                List<int[]> menuTitles = new List<int[]>();
                int titleCount = 0;
                int recordSize = Marshal.SizeOf(typeof(Converte2DVDUIMenu));
                for (int i = 0; i < op.menuNumber; i++)
                {
                    Converte2DVDUIMenu record = (Converte2DVDUIMenu)Marshal.PtrToStructure(new IntPtr(op.converte2DVDUIMenu.ToInt64() + recordSize * i), typeof(Converte2DVDUIMenu));
                    videoButtons.Add(ReadButtons(record.aDVDMenuInfo, "videoBTItem", DVDMenuInfo.VideoButtonCount));
                    navButtons.Add(ReadButtons(record.aDVDMenuInfo, "navBTItem", DVDMenuInfo.NavButtonCount));
                    int[] titles = new int[DVDMenuInfo.VideoButtonCount];
                    for (int j = 0; j < titles.Length; j++)
                    {
                        if (record.inputFile[j] != IntPtr.Zero)
                        {
                            titles[j] = ++titleCount;
                        }
                    }
                    menuTitles.Add(titles);
                }
                // Without menu records the titles are the VOBs present.
                if (titleCount == 0)
                {
                    while (File.Exists(TitleFile(temp, titleCount + 1)))
                    {
                        titleCount++;
                    }
                }

                bool withMenu = op.disableMenu != 1 && op.menuNumber > 0;
                for (int i = 0; i < op.menuNumber && withMenu; i++)
                {
                    withMenu = File.Exists(MenuFile(temp, i, "_bg.mpg")) && File.Exists(MenuFile(temp, i, "_button.png"))
                        && File.Exists(MenuFile(temp, i, "_hight.png")) && File.Exists(MenuFile(temp, i, "_selete.png"));
                }
                if (op.disableMenu != 1 && !withMenu)
                {
                    Trace.WriteLine("[Warning] Menu files missing, authoring the titles only.");
                }

                string video = "<video format=\"" + format.ToLower() + "\" aspect=\"" + op.dvdAspect + "\"";
                StringBuilder xml = new StringBuilder();
                xml.AppendLine("<dvdauthor dest=\"" + Escape(dest) + "\" jumppad=\"yes\">");
                xml.AppendLine(withMenu ? "  <vmgm><fpc>jump titleset 1 menu;</fpc></vmgm>" : "  <vmgm />");
                xml.AppendLine("  <titleset>");
                if (withMenu)
                {
                    xml.AppendLine("    <menus>");
                    xml.AppendLine("      " + video + (op.dvdAspect == "16:9" ? " widescreen=\"nopanscan\"" : "") + " />");
                    for (int i = 0; i < op.menuNumber; i++)
                    {
                        StringBuilder spu = new StringBuilder();
                        StringBuilder buttons = new StringBuilder();
                        int first = 0;
                        for (int j = 0; j < menuTitles[i].Length; j++)
                        {
                            if (menuTitles[i][j] > 0 && !string.IsNullOrEmpty(videoButtons[i][j].imageName))
                            {
                                first = first == 0 ? menuTitles[i][j] : first;
                                AddButton(spu, buttons, "v" + (j + 1), videoButtons[i][j], frameHeight, "jump title " + menuTitles[i][j] + ";");
                            }
                        }
                        // Navigation slots: 0 previous page, 1 next page, 2 play the page's first title.
                        string[] navNames = { "pre", "next", "play" };
                        string[] navCommands = { "jump menu " + ((i + op.menuNumber - 1) % op.menuNumber + 1) + ";", "jump menu " + ((i + 1) % op.menuNumber + 1) + ";", "jump title " + first + ";" };
                        for (int j = 0; j < navNames.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(navButtons[i][j].imageName) && (j < 2 || first > 0))
                            {
                                AddButton(spu, buttons, navNames[j], navButtons[i][j], frameHeight, navCommands[j]);
                            }
                        }
                        string spuXml = MenuFile(temp, i, ".xml");
                        File.WriteAllText(spuXml, "<subpictures format=\"" + format + "\">\n  <stream>\n    <spu force=\"yes\" start=\"00:00:00.00\" image=\""
                            + Escape(MenuFile(temp, i, "_button.png")) + "\" highlight=\"" + Escape(MenuFile(temp, i, "_hight.png"))
                            + "\" select=\"" + Escape(MenuFile(temp, i, "_selete.png")) + "\">\n" + spu + "    </spu>\n  </stream>\n</subpictures>\n");
                        if (Run("spumux", "-s 0 " + Quote(spuXml), MenuFile(temp, i, "_bg.mpg"), MenuFile(temp, i, ".mpg"), format, null) != 0)
                        {
                            Trace.WriteLine("[Error] spumux failed for menu " + (i + 1) + ".");
                            return -1;
                        }
                        xml.AppendLine("      <pgc" + (i == 0 ? " entry=\"root\"" : "") + ">");
                        xml.Append(buttons);
                        xml.AppendLine("        <vob file=\"" + Escape(MenuFile(temp, i, ".mpg")) + "\" />");
                        xml.AppendLine("        <post>jump cell 1;</post>");
                        xml.AppendLine("      </pgc>");
                    }
                    xml.AppendLine("    </menus>");
                }
                xml.AppendLine("    <titles>");
                xml.AppendLine("      " + video + " />");
                for (int t = 1; t <= titleCount; t++)
                {
                    // After a title: back to its menu page, or on to the next title without menus.
                    string post = "";
                    if (withMenu)
                    {
                        post = "call menu " + (menuTitles.FindIndex(m => Array.IndexOf(m, t) >= 0) + 1) + ";";
                    }
                    else if (t < titleCount)
                    {
                        post = "jump title " + (t + 1) + ";";
                    }
                    xml.AppendLine("      <pgc><vob file=\"" + Escape(TitleFile(temp, t)) + "\" />" + (post.Length > 0 ? "<post>" + post + "</post>" : "") + "</pgc>");
                }
                xml.AppendLine("    </titles>");
                xml.AppendLine("  </titleset>");
                xml.AppendLine("</dvdauthor>");
                File.WriteAllText(temp + "dvdauthor.xml", xml.ToString());
                if (_isStop)
                {
                    return -1;
                }
                int ret = Run("dvdauthor", "-x " + Quote(temp + "dvdauthor.xml"), null, null, format, null);
                Trace.WriteLine("[Info] dvdauthor finished, code " + ret + ", " + titleCount + " titles, menu " + withMenu + ".");
                return ret == 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[Error] Failed to create the dvd folder, error:" + ex.Message);
                return -1;
            }
        }

        public static int stopCreateDVD()
        {
            return Kill();
        }

        /// <summary>
        /// Reads one button array of a marshalled DVDMenuInfo. Only the video and navigation slots
        /// are read: Setting pads those two, while the text and broadband arrays may be short or
        /// null and leave their part of the block unset.
        /// </summary>
        private static ButtonInfo[] ReadButtons(IntPtr menu, string field, int count)
        {
            ButtonInfo[] buttons = new ButtonInfo[count];
            long start = menu.ToInt64() + Marshal.OffsetOf(typeof(DVDMenuInfo), field).ToInt64();
            for (int i = 0; i < count; i++)
            {
                buttons[i] = (ButtonInfo)Marshal.PtrToStructure(new IntPtr(start + i * Marshal.SizeOf(typeof(ButtonInfo))), typeof(ButtonInfo));
            }
            return buttons;
        }

        private static string TitleFile(string temp, int title)
        {
            return temp + "title_" + title.ToString("00") + "_00.vob";
        }

        private static string MenuFile(string temp, int menu, string suffix)
        {
            return temp + "menu_01_" + (menu + 1).ToString("00") + suffix;
        }

        /// <summary>
        /// Adds one spumux button and its dvdauthor command. The rectangle is scaled from the
        /// 720x540 template grid to the frame and its edges are made even.
        /// </summary>
        private static void AddButton(StringBuilder spu, StringBuilder buttons, string name, ButtonInfo b, int frameHeight, string command)
        {
            int x0 = b.x & ~1;
            int y0 = (b.y * frameHeight / ParamLists.DefaultHeight) & ~1;
            int x1 = Math.Min(720, (b.x + b.w + 1) & ~1);
            int y1 = Math.Min(frameHeight, ((b.y + b.h) * frameHeight / ParamLists.DefaultHeight + 1) & ~1);
            spu.AppendLine("      <button name=\"" + name + "\" x0=\"" + x0 + "\" y0=\"" + y0 + "\" x1=\"" + x1 + "\" y1=\"" + y1 + "\" />");
            buttons.AppendLine("        <button name=\"" + name + "\">" + command + "</button>");
        }

        private static string Quote(string path)
        {
            return "\"" + path.Replace('\\', '/') + "\"";
        }

        private static string Escape(string path)
        {
            return SecurityElement.Escape(path.Replace('\\', '/'));
        }

        private static int Kill()
        {
            _isStop = true;
            Process p = _process;
            try
            {
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[Warning] Failed to stop the tool, error:" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Runs a tool to its end and returns its exit code. stdinFile/stdoutFile, when given, are
        /// piped to and from the tool; VIDEO_FORMAT is set when format is given; each stderr line
        /// goes to onError and the tail of stderr is logged on failure.
        /// </summary>
        private static int Run(string tool, string args, string stdinFile, string stdoutFile, string format, Action<string> onError)
        {
            if (_isStop)
            {
                return -1;
            }
            ProcessStartInfo info = new ProcessStartInfo(tool, args);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardInput = stdinFile != null;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            if (format != null)
            {
                info.EnvironmentVariables["VIDEO_FORMAT"] = format;
            }
            StringBuilder err = new StringBuilder();
            Trace.WriteLine("[Info] Run " + tool + " " + args);
            using (Process p = new Process())
            {
                p.StartInfo = info;
                p.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e)
                {
                    if (e.Data == null)
                    {
                        return;
                    }
                    lock (err)
                    {
                        err.AppendLine(e.Data);
                    }
                    if (onError != null)
                    {
                        onError(e.Data);
                    }
                };
                p.Start();
                _process = p;
                p.BeginErrorReadLine();
                Thread feeder = null;
                if (stdinFile != null)
                {
                    feeder = new Thread(delegate()
                    {
                        try
                        {
                            using (FileStream input = File.OpenRead(stdinFile.Replace('\\', '/')))
                            {
                                input.CopyTo(p.StandardInput.BaseStream);
                            }
                            p.StandardInput.Close();
                        }
                        catch (IOException)
                        {
                            // The tool stopped reading (it failed or was killed).
                        }
                    });
                    feeder.Start();
                }
                if (stdoutFile != null)
                {
                    using (FileStream output = File.Create(stdoutFile.Replace('\\', '/')))
                    {
                        p.StandardOutput.BaseStream.CopyTo(output);
                    }
                }
                else
                {
                    p.StandardOutput.ReadToEnd();
                }
                p.WaitForExit();
                if (feeder != null)
                {
                    feeder.Join();
                }
                _process = null;
                if (p.ExitCode != 0)
                {
                    string text = err.ToString();
                    Trace.WriteLine("[Error] " + tool + " exited with " + p.ExitCode + ":\n" + text.Substring(Math.Max(0, text.Length - 2000)));
                }
                return p.ExitCode;
            }
        }
    }

    // The strings are stored inline in the block that CreateDVDFolder marshals.
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public partial struct ConverteGroup2DVDUIOption
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string dvdLabel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string burnPath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string tempPath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string dvdAspect;
        public int burnType;
        public int dvdTVStandard;
        public int menuNumber;
        public int disableMenu;
        public IntPtr converte2DVDUIMenu;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public partial struct Converte2DVDUIMenu
    {
        public IntPtr aDVDMenuInfo;
        public int inputfileNumber;
        public int isMovieMenu;
        public int menuStartTime;
        public int menuEndTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public IntPtr[] inputFile;
    }
}
