// Stand-in for the maker's media engine DLL (ffcombPlayer): media information, the player and the
// converters. The work is handed to Debian's ffmpeg / ffprobe; the player is a renderer and draws
// nothing, it keeps the play clock of the item it was given.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class ffPlayer
    {
        public static class NativeMethods
        {
            /// <summary>
            /// Sent to the window given to Dvdmark_SetMessageHwind when the play clock reaches the end.
            /// </summary>
            private const int MSG_RENDER_END = 0x07EA;

            /// <summary>
            /// The longest screenshot run and its frame rate: the menu video is 300 frames of 1/10 s
            /// (CreateMenu), and each frame N takes screenshot N.
            /// </summary>
            internal const long ScreenshotLength = 30000000L;
            internal const int ScreenshotRate = 10;

            private static readonly object _clockLock = new object();
            private static readonly Stopwatch _clockWatch = new Stopwatch();
            private static System.Threading.Timer _clockTimer;
            private static bool _rendering;
            private static long _clockBase;      // file time (us) when the watch was last started or stopped
            private static long _clockEnd;       // file time (us) where rendering ends
            private static long _clockDuration;  // the whole file (us)
            private static IntPtr _messageHwnd;

            /// <summary>
            /// One converter object: the ffmpeg process it runs and how far it got.
            /// </summary>
            internal class Converter
            {
                public Process Process;
                public long DoneTime;
                public bool Aborted;
            }

            #region Converters

            public static IntPtr VideoConverter_CreateConverterObj()
            {
                return GCHandle.ToIntPtr(GCHandle.Alloc(new Converter()));
            }

            public static int VideoConverter_AbortObj(IntPtr converter)
            {
                Converter conv = ToConverter(converter);
                lock (conv)
                {
                    conv.Aborted = true;
                    if (conv.Process != null && !conv.Process.HasExited)
                    {
                        conv.Process.Kill();
                    }
                }
                return 0;
            }

            public static int VideoConverter_DestoryObj(IntPtr converter)
            {
                GCHandle.FromIntPtr(converter).Free();
                return 0;
            }

            /// <summary>
            /// Writes the items, one after another, as one DVD MPEG-2 program stream (option.outfile).
            /// </summary>
            public static int VideoConverter_ConvertOnCurThread(IntPtr converter, IntPtr mediaItems, int count, IntPtr option, IntPtr callback, int a, int b, IntPtr user)
            {
                ConvertOption opt = (ConvertOption)Marshal.PtrToStructure(option, typeof(ConvertOption));
                string rate;
                string target = Target(ref opt, out rate);
                StringBuilder inputs = new StringBuilder();
                StringBuilder graph = new StringBuilder();
                StringBuilder concat = new StringBuilder();
                for (int i = 0; i < count; i++)
                {
                    MediaItem item = (MediaItem)Marshal.PtrToStructure(mediaItems + i * Marshal.SizeOf(typeof(MediaItem)), typeof(MediaItem));
                    long length = EndOf(item) - item.MediaStartPos;
                    inputs.Append(" -ss " + Seconds(item.MediaStartPos) + " -t " + Seconds(length) + " -i " + Quote(ToolPath(item.FileName)));
                    if (item.VideoDisable == 0 && item.Info.m_bVideoStream != 0)
                    {
                        graph.Append(PictureFilter(item, i, opt.width, opt.height, opt.aspect) + ",fps=" + rate + ",format=yuv420p[v" + i + "];");
                    }
                    else
                    {
                        graph.Append("color=c=black:s=" + opt.width + "x" + opt.height + ":r=" + rate + ":d=" + Seconds(length) + ",setsar=" + Sar(opt) + ",format=yuv420p[v" + i + "];");
                    }
                    if (item.AudioDisable == 0 && opt.audio_disable == 0 && item.Info.m_AudioStreamCount > 0)
                    {
                        int stream = item.AudioStreamIndex >= 0 && item.AudioStreamIndex < item.Info.m_AudioStreamCount ? item.AudioStreamIndex : item.Info.m_defaultAudioStream;
                        graph.Append("[" + i + ":a:" + stream + "]" + AudioFilter(item, length) + "[a" + i + "];");
                    }
                    else
                    {
                        graph.Append("anullsrc=r=48000:cl=stereo,atrim=duration=" + Seconds(length) + ",aformat=sample_rates=48000:channel_layouts=stereo[a" + i + "];");
                    }
                    concat.Append("[v" + i + "][a" + i + "]");
                }
                graph.Append(concat + "concat=n=" + count + ":v=1:a=1[v][a]");

                string arguments = "-nostdin -y -v error" + inputs + " -filter_complex " + Quote(graph.ToString())
                    + " -map [v] -map [a]" + target + " -progress pipe:1 -nostats " + Quote(ToolPath(opt.outfile));
                return RunConverter(converter, arguments);
            }

            /// <summary>
            /// Turns the numbered menu frames into the menu MPEG, with the music (looped when
            /// m_isLoop is set, cut at the menu's end) or a silent track.
            /// </summary>
            public static int Dvdmark_ConvertFromImageOnCurThread(IntPtr converter, ImageItem item, IntPtr option, IntPtr callback, int a, int b, IntPtr user)
            {
                ConvertOption opt = (ConvertOption)Marshal.PtrToStructure(option, typeof(ConvertOption));
                string rate;
                string target = Target(ref opt, out rate);
                // One frame lasts m_FrameRateNum / m_FrameRateDen seconds (1/10 from CreateMenu).
                long length = item.m_ImageCount * 1000000L * item.m_FrameRateNum / item.m_FrameRateDen;

                string arguments = "-nostdin -y -v error -framerate " + item.m_FrameRateDen + "/" + item.m_FrameRateNum
                    + " -start_number " + item.m_ImageStartPos + " -i " + Quote(ToolPath(item.m_FileName));
                MediaItem music = item.m_audioItem;
                if (!string.IsNullOrEmpty(music.FileName) && music.AudioDisable == 0 && opt.audio_disable == 0 && music.Info.m_AudioStreamCount > 0)
                {
                    arguments += (item.m_isLoop != 0 ? " -stream_loop -1" : "") + " -ss " + Seconds(music.MediaStartPos) + " -i " + Quote(ToolPath(music.FileName))
                        + " -map 0:v -map 1:a:" + music.AudioStreamIndex;
                }
                else
                {
                    arguments += " -f lavfi -i anullsrc=r=48000:cl=stereo -map 0:v -map 1:a";
                }
                arguments += " -t " + Seconds(length) + " -vf " + Quote("scale=" + opt.width + ":" + opt.height + ",setsar=" + Sar(opt) + ",format=yuv420p")
                    + target + " -progress pipe:1 -nostats " + Quote(ToolPath(opt.outfile));
                return RunConverter(converter, arguments);
            }

            /// <summary>
            /// Microseconds the converter has written so far.
            /// </summary>
            public static long DvdMark_GetCurrentTime(IntPtr converter)
            {
                return ToConverter(converter).DoneTime;
            }

            #endregion

            #region Player

            /// <summary>
            /// Starts the play clock at the item's start; it ends at MediaEndPos (or the whole file).
            /// Times are file times in microseconds.
            /// </summary>
            public static int VideoConverter_Render(IntPtr mediaItem, IntPtr hwnd, int width, int height, int a, IntPtr b, int w2, int h2)
            {
                MediaItem item = (MediaItem)Marshal.PtrToStructure(mediaItem, typeof(MediaItem));
                if (!File.Exists(item.FileName))
                {
                    return (int)ResultCode.FILE_NOT_FOUND;
                }
                lock (_clockLock)
                {
                    _clockDuration = item.Info.m_Duration;
                    _clockEnd = EndOf(item);
                    _clockBase = item.MediaStartPos;
                    _clockWatch.Restart();
                    _rendering = true;
                    if (_clockTimer == null)
                    {
                        _clockTimer = new System.Threading.Timer(ClockTick, null, 100, 100);
                    }
                }
                return (int)ResultCode.SUCCESS;
            }

            public static long DvdMark_GetCurrentTime()
            {
                lock (_clockLock)
                {
                    return _rendering ? Math.Min(ClockNow(), _clockEnd) : 0;
                }
            }

            public static long DvdMark_GetDuration()
            {
                return _clockDuration;
            }

            public static int DvdMark_Pause()
            {
                lock (_clockLock)
                {
                    _clockBase = Math.Min(ClockNow(), _clockEnd);
                    _clockWatch.Reset();
                }
                return 0;
            }

            public static int DvdMark_Resume()
            {
                lock (_clockLock)
                {
                    if (_rendering && !_clockWatch.IsRunning)
                    {
                        _clockWatch.Start();
                    }
                }
                return 0;
            }

            public static int DvdMark_Abort()
            {
                lock (_clockLock)
                {
                    _rendering = false;
                    _clockWatch.Reset();
                    _clockBase = 0;
                }
                return 0;
            }

            public static int Dvdmark_RenderSeek(long time)
            {
                lock (_clockLock)
                {
                    _clockBase = Math.Max(0, Math.Min(time, Math.Max(_clockDuration, _clockEnd)));
                    if (_clockWatch.IsRunning)
                    {
                        _clockWatch.Restart();
                    }
                }
                return 0;
            }

            public static int Dvdmark_SetMessageHwind(IntPtr hwnd)
            {
                _messageHwnd = hwnd;
                return 0;
            }

            public static int DecoderPause(IntPtr decoder)
            {
                return 0;
            }

            public static int DecoderDestroy(IntPtr decoder)
            {
                return 0;
            }

            private static long ClockNow()
            {
                return _clockBase + _clockWatch.Elapsed.Ticks / 10;
            }

            /// <summary>
            /// At the end the clock stops there and the message window gets MSG_RENDER_END, handed to
            /// its WndProc on its own thread (there is no PostMessage under Mono).
            /// </summary>
            private static void ClockTick(object state)
            {
                IntPtr hwnd;
                lock (_clockLock)
                {
                    if (!_rendering || !_clockWatch.IsRunning || ClockNow() < _clockEnd)
                    {
                        return;
                    }
                    _clockBase = _clockEnd;
                    _clockWatch.Reset();
                    hwnd = _messageHwnd;
                }
                Control control = hwnd == IntPtr.Zero ? null : Control.FromHandle(hwnd);
                if (control == null)
                {
                    return;
                }
                try
                {
                    control.BeginInvoke(new Action(delegate
                    {
                        object[] args = { Message.Create(hwnd, MSG_RENDER_END, IntPtr.Zero, IntPtr.Zero) };
                        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
                    }));
                }
                catch (InvalidOperationException e)
                {
                    Trace.WriteLine("[Warning] Render end not delivered, the window is gone: " + e.Message);
                }
            }

            #endregion

            #region Media information

            /// <summary>
            /// Probes the file into a DECODER_INFO allocated here; for a file with video (flag 0) also
            /// writes its thumbnail bitmap.
            /// </summary>
            public static int GetMediaInfo(IntPtr path, IntPtr thumbnailPath, out IntPtr decoderInfo, int flag)
            {
                decoderInfo = IntPtr.Zero;
                string file = Marshal.PtrToStringUni(path);
                StringBuilder output = new StringBuilder();
                if (!File.Exists(file) || RunTool("ffprobe", "-v error -show_entries format=duration:stream=codec_type,width,height:stream_disposition=default,attached_pic -of flat " + Quote(ToolPath(file)), output, null) != 0)
                {
                    return (int)DecoderError.XDERR_OPEN;
                }
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (Match m in Regex.Matches(output.ToString(), "^([^=\\r\\n]+)=\"?([^\"\\r\\n]*)\"?", RegexOptions.Multiline))
                {
                    values[m.Groups[1].Value] = m.Groups[2].Value;
                }

                DECODER_INFO info = new DECODER_INFO();
                info.m_AudioStreamInfo = new AUDIO_STREAM_INFO[DECODER_INFO.MaxAudioStreams];
                bool defaultFound = false;
                string type;
                for (int i = 0; values.TryGetValue("streams.stream." + i + ".codec_type", out type); i++)
                {
                    string key = "streams.stream." + i + ".";
                    if (type == "video" && info.m_bVideoStream == 0 && values[key + "disposition.attached_pic"] == "0")
                    {
                        info.m_bVideoStream = 1;
                        info.m_Width = int.Parse(values[key + "width"], CultureInfo.InvariantCulture);
                        info.m_Height = int.Parse(values[key + "height"], CultureInfo.InvariantCulture);
                    }
                    else if (type == "audio" && info.m_AudioStreamCount < DECODER_INFO.MaxAudioStreams)
                    {
                        if (!defaultFound && values[key + "disposition.default"] == "1")
                        {
                            info.m_defaultAudioStream = info.m_AudioStreamCount;
                            defaultFound = true;
                        }
                        info.m_AudioStreamInfo[info.m_AudioStreamCount++].m_bAudioStream = 1;
                    }
                }
                if (info.m_bVideoStream == 0 && info.m_AudioStreamCount == 0)
                {
                    return (int)DecoderError.XDERR_NO_STREAM;
                }
                double seconds;
                if (values.ContainsKey("format.duration") && double.TryParse(values["format.duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    info.m_Duration = (long)(seconds * 1000000);
                }

                if (flag == 0 && info.m_bVideoStream != 0 && thumbnailPath != IntPtr.Zero)
                {
                    info.m_Thumbnail = Marshal.PtrToStringUni(thumbnailPath);
                    if (WriteFrame(file, Math.Min(1000000L, info.m_Duration / 2), info.m_Thumbnail) != 0)
                    {
                        return (int)DecoderError.XDERR_OPEN;
                    }
                }

                decoderInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DECODER_INFO)));
                Marshal.StructureToPtr(info, decoderInfo, false);
                return (int)DecoderError.XDERR_NONE;
            }

            /// <summary>
            /// Writes the frame at position (us) as a bitmap 160 pixels wide.
            /// </summary>
            internal static int WriteFrame(string fileName, long position, string bitmapPath)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ToolPath(bitmapPath)));
                return RunTool("ffmpeg", "-nostdin -y -v error -ss " + Seconds(position) + " -i " + Quote(ToolPath(fileName))
                    + " -frames:v 1 -vf scale=160:-2 " + Quote(ToolPath(bitmapPath)), null, null);
            }

            #endregion

            public static void CreateLogFile()
            {
                Trace.WriteLine("[Info] Media engine: ffmpeg and ffprobe, started " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ".");
            }

            /// <summary>
            /// user32 is not there under Mono; the form has already been moved by SetBoundsCore.
            /// </summary>
            public static bool SetWindowPos(HandleRef hWnd, HandleRef hWndInsertAfter, int x, int y, int cx, int cy, int flags)
            {
                // Unlike user32's SetWindowPos, which applies the flags to the window's position,
                // size and Z order, this ignores every argument (including the insert-after handle
                // and the flags) and reports success, so no Z-order or show/hide change is ever
                // made.
                return true;
            }

            #region Filters and tools

            /// <summary>
            /// The picture of one item (input number input): effect and colour, watermark (in source
            /// frame coordinates, drawn after the colour so it keeps its own), crop, rotation and
            /// flips, then fitted and padded into a width x height frame of display aspect aspect
            /// ("4:3", "16:9"), or, with aspect null, scaled to width. The last chain is left open.
            /// </summary>
            internal static string PictureFilter(MediaItem item, int input, int width, int height, string aspect)
            {
                string graph = "";
                string chain = "[" + input + ":v]";
                switch (item.EffectID)
                {
                    case Effects.Gray: chain += "hue=s=0,"; break;
                    case Effects.Sepia: chain += "colorchannelmixer=.393:.769:.189:0:.349:.686:.168:0:.272:.534:.131,"; break;
                    case Effects.Negative: chain += "negate,"; break;
                    case Effects.Blur: chain += "boxblur=2:1,"; break;
                    case Effects.Sharpen: chain += "unsharp=5:5:1.0,"; break;
                }
                // Brightness, contrast and saturation run -200..200 with 0 for no change.
                if (item.Brightness != 0 || item.Contrast != 0 || item.Satruation != 0)
                {
                    chain += "eq=brightness=" + Number(item.Brightness / 200.0) + ":contrast=" + Number(1 + item.Contrast / 200.0)
                        + ":saturation=" + Number(1 + item.Satruation / 200.0) + ",";
                }
                // A 3D effect is the anaglyph of the picture (left eye) and a copy of it moved right by
                // twice the depth (arg1, -20..20) in pixels (right eye).
                if (item.EffectID_3d != Effects_3D.None)
                {
                    int depth = item.PEffectArgs_3D.arg1;
                    int shift = 2 * Math.Abs(depth);
                    string left = "[left" + input + "]", right = "[right" + input + "]", moved = "[moved" + input + "]";
                    chain += "split" + left + right + ";" + right + "crop=iw-" + shift + ":ih:" + (depth < 0 ? shift : 0) + ":0,pad=iw+" + shift
                        + ":ih:" + (depth < 0 ? 0 : shift) + ":0" + moved + ";" + left + moved + "hstack,stereo3d=sbsl:"
                        + (item.EffectID_3d == Effects_3D.Redblue ? "arcc" : item.EffectID_3d == Effects_3D.Greenred ? "agmc" : "aybc") + ",";
                }

                // Transparency runs 0 (opaque) to 255.
                WatermarkInfo mark = item.WaterMarkInfo;
                string alpha = Number((255 - mark.transparency) / 255.0);
                if (mark.watermartType == Water_Type.Image && !string.IsNullOrEmpty(mark.imagePath))
                {
                    graph = "movie=" + FilterValue(ToolPath(mark.imagePath)) + (mark.water_W > 0 && mark.water_H > 0 ? ",scale=" + mark.water_W + ":" + mark.water_H : "")
                        + ",format=rgba,colorchannelmixer=aa=" + alpha + "[mark" + input + "];";
                    chain += "null[picture" + input + "];[picture" + input + "][mark" + input + "]overlay=" + mark.water_X + ":" + mark.water_Y + ",";
                }
                else if (mark.watermartType == Water_Type.Text && !string.IsNullOrEmpty(mark.waterText))
                {
                    chain += "drawtext=expansion=none:text=" + FilterValue(mark.waterText) + ":x=" + mark.water_X + ":y=" + mark.water_Y
                        + ":fontsize=" + (mark.fontInfo.fontSize > 0 ? mark.fontInfo.fontSize : 24)
                        + ":fontcolor=0x" + (mark.fontInfo.fontColor & 0xFFFFFF).ToString("X6") + "@" + alpha
                        + (string.IsNullOrEmpty(mark.fontInfo.fontName) ? "" : ":font=" + FilterValue(mark.fontInfo.fontName)) + ",";
                }

                int w = item.Info.m_Width;
                int h = item.Info.m_Height;
                if (item.CropW > 0 && item.CropH > 0)
                {
                    chain += "crop=" + item.CropW + ":" + item.CropH + ":" + item.CropX + ":" + item.CropY + ",";
                    w = item.CropW;
                    h = item.CropH;
                }
                // 90 turns anticlockwise, 270 clockwise (Edit.cs).
                int angle = (int)item.RotateAngle;
                chain += angle == 90 ? "transpose=2," : angle == 180 ? "hflip,vflip," : angle == 270 ? "transpose=1," : "";
                chain += (item.RotateFlip_X != 0 ? "hflip," : "") + (item.RotateFlip_Y != 0 ? "vflip," : "");

                if (aspect == null)
                {
                    return graph + chain + "scale=" + width + ":-2";
                }
                string[] dar = aspect.Split(':');
                double frameAspect = double.Parse(dar[0], CultureInfo.InvariantCulture) / double.Parse(dar[1], CultureInfo.InvariantCulture);
                double pictureAspect = angle == 90 || angle == 270 ? (double)h / w : (double)w / h;
                int fitW = pictureAspect > frameAspect ? width : (int)(width * pictureAspect / frameAspect);
                int fitH = pictureAspect > frameAspect ? (int)(height * frameAspect / pictureAspect) : height;
                return graph + chain + "scale=" + (fitW / 2 * 2) + ":" + (fitH / 2 * 2) + ",pad=" + width + ":" + height
                    + ":(ow-iw)/2:(oh-ih)/2,setsar=" + int.Parse(dar[0]) * height + "/" + int.Parse(dar[1]) * width;
            }

            /// <summary>
            /// Volume is a factor (1 = 100 %), the fades are whole seconds (Edit.cs).
            /// </summary>
            private static string AudioFilter(MediaItem item, long length)
            {
                string chain = item.Volume != 1f ? "volume=" + Number(item.Volume) + "," : "";
                if (item.FadeIn_length > 0)
                {
                    chain += "afade=t=in:d=" + item.FadeIn_length + ",";
                }
                if (item.FadeOut_length > 0)
                {
                    chain += "afade=t=out:st=" + Number(length / 1000000.0 - item.FadeOut_length) + ":d=" + item.FadeOut_length + ",";
                }
                return chain + "aformat=sample_rates=48000:channel_layouts=stereo";
            }

            /// <summary>
            /// The DVD output options. What the option leaves 0 or null comes from the target: PAL
            /// 720x576 at 25 fps unless the height is 480 (NTSC, 29.97 fps), aspect 4:3.
            /// </summary>
            private static string Target(ref ConvertOption opt, out string rate)
            {
                bool ntsc = opt.height == 480;
                opt.width = opt.width > 0 ? opt.width : 720;
                opt.height = opt.height > 0 ? opt.height : 576;
                opt.aspect = opt.aspect ?? "4:3";
                rate = opt.frame_rate_num > 0 && opt.frame_rate_den > 0 ? opt.frame_rate_num + "/" + opt.frame_rate_den : (ntsc ? "30000/1001" : "25");
                return " -target " + (ntsc ? "ntsc-dvd" : "pal-dvd") + " -s " + opt.width + "x" + opt.height + " -r " + rate + " -aspect " + opt.aspect;
            }

            /// <summary>
            /// The pixel aspect that gives the option's frame its display aspect.
            /// </summary>
            private static string Sar(ConvertOption opt)
            {
                string[] dar = opt.aspect.Split(':');
                return int.Parse(dar[0]) * opt.height + "/" + int.Parse(dar[1]) * opt.width;
            }

            private static long EndOf(MediaItem item)
            {
                return item.MediaEndPos > 0 ? item.MediaEndPos : item.Info.m_Duration;
            }

            private static int RunConverter(IntPtr converter, string arguments)
            {
                Converter conv = ToConverter(converter);
                int result = RunTool("ffmpeg", arguments, null, conv);
                return conv != null && conv.Aborted ? (int)ResultCode.ABORTED : result;
            }

            private static Converter ToConverter(IntPtr converter)
            {
                return converter == IntPtr.Zero ? null : (Converter)GCHandle.FromIntPtr(converter).Target;
            }

            /// <summary>
            /// Runs ffmpeg or ffprobe and waits. Standard output goes to output (if given) and, for a
            /// converter, its -progress lines to DoneTime; returns the exit code.
            /// </summary>
            internal static int RunTool(string tool, string arguments, StringBuilder output, Converter converter)
            {
                ProcessStartInfo start = new ProcessStartInfo(tool, arguments);
                start.UseShellExecute = false;
                start.CreateNoWindow = true;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                StringBuilder errors = new StringBuilder();
                using (Process process = new Process())
                {
                    process.StartInfo = start;
                    process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e)
                    {
                        lock (errors)
                        {
                            errors.AppendLine(e.Data);
                        }
                    };
                    process.Start();
                    process.BeginErrorReadLine();
                    if (converter != null)
                    {
                        lock (converter)
                        {
                            converter.Process = process;
                            if (converter.Aborted)
                            {
                                process.Kill();
                            }
                        }
                    }
                    string line;
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        if (output != null)
                        {
                            output.AppendLine(line);
                        }
                        if (converter != null && line.StartsWith("out_time_us="))
                        {
                            long.TryParse(line.Substring(12), out converter.DoneTime);
                        }
                    }
                    process.WaitForExit();
                    if (converter != null)
                    {
                        lock (converter)
                        {
                            converter.Process = null;
                        }
                    }
                    if (process.ExitCode != 0)
                    {
                        Trace.WriteLine("[Error] " + tool + " " + arguments + "\nexit code " + process.ExitCode + ":\n" + errors);
                    }
                    return process.ExitCode;
                }
            }

            /// <summary>
            /// The tools take '/' paths.
            /// </summary>
            internal static string ToolPath(string path)
            {
                return path.Replace('\\', '/');
            }

            /// <summary>
            /// One command-line argument as Mono splits them: double quotes, with '\' and '"' escaped.
            /// </summary>
            internal static string Quote(string argument)
            {
                return "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            }

            /// <summary>
            /// A filter option value escaped for both levels of a filter graph.
            /// </summary>
            private static string FilterValue(string value)
            {
                return Regex.Replace("'" + value.Replace("'", "'\\''") + "'", "[\\\\'\\[\\],;]", "\\$0");
            }

            internal static string Seconds(long microseconds)
            {
                return Number(microseconds / 1000000.0);
            }

            private static string Number(double value)
            {
                return value.ToString("0.######", CultureInfo.InvariantCulture);
            }

            #endregion
        }
    }
}
