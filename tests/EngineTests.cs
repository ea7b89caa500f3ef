using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using daltavik.Controls;
using Xunit;
using Engine = daltavik.Controls.ffPlayer.NativeMethods;

namespace DVDCreater.Tests
{
    /// <summary>
    /// The media engine stand-in on media made here with ffmpeg: a 3 s 320x240 clip with a tone
    /// and one without audio.
    /// </summary>
    public class EngineTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")) + "/";

        public EngineTests()
        {
            Directory.CreateDirectory(_dir);
            Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=3:size=320x240:rate=25 -f lavfi -i sine=duration=3 -shortest " + _dir + "tone.mp4");
            Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=3:size=320x240:rate=25 " + _dir + "mute.mp4");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void GetMediaInfoProbesStreamsWritesThumbnailAndRejectsOtherFiles()
        {
            DECODER_INFO tone = Probe("tone.mp4", "thumb.bmp");
            Assert.InRange(tone.m_Duration, 2900000L, 3100000L);
            Assert.Equal(new[] { 1, 320, 240, 1, 1 }, new[] { tone.m_bVideoStream, tone.m_Width, tone.m_Height, tone.m_AudioStreamCount, tone.m_AudioStreamInfo[tone.m_defaultAudioStream].m_bAudioStream });
            using (Bitmap thumbnail = new Bitmap(tone.m_Thumbnail))
            {
                Assert.Equal(160, thumbnail.Width);
            }
            Assert.Equal(0, Probe("mute.mp4", "thumb2.bmp").m_AudioStreamCount);

            File.WriteAllText(_dir + "notes.txt", "not a video");
            IntPtr info;
            Assert.NotEqual(0, Engine.GetMediaInfo(Marshal.StringToHGlobalUni(_dir + "notes.txt"), Marshal.StringToHGlobalUni(_dir + "t.bmp"), out info, 0));
        }

        [Fact]
        public void ConverterWritesDvdStreamsWithTheEditsTrimAndSilenceForNoAudio()
        {
            MediaItem item = MediaItem.CreateMediaItem(_dir + "tone.mp4", Probe("tone.mp4", "t.bmp"));
            item.MediaStartPos = 1000000;
            item.MediaEndPos = 2500000;
            item.CropW = 200;
            item.RotateAngle = RotateAngles.Angle_90;
            item.EffectID = Effects.Sepia;
            item.Brightness = 40;
            item.Volume = 1.5f;
            item.FadeOut_length = 1;
            ffPlayer.WatermarkInfo mark = item.WaterMarkInfo;
            mark.watermartType = ffPlayer.Water_Type.Text;
            mark.waterText = "it's 100%: [a,b]";
            item.WaterMarkInfo = mark;
            Assert.Equal("1.5 mpeg2video 720 576 ac3", Convert(item, "title.vob"));

            MediaItem mute = MediaItem.CreateMediaItem(_dir + "mute.mp4", Probe("mute.mp4", "t.bmp"));
            mark = mute.WaterMarkInfo;
            mark.watermartType = ffPlayer.Water_Type.Image;
            mark.imagePath = _dir + "t.bmp";
            mark.water_W = 80;
            mark.water_H = 60;
            mark.transparency = 100;
            mute.WaterMarkInfo = mark;
            Assert.Equal("3 mpeg2video 720 576 ac3", Convert(mute, "mute.vob"));
        }

        [Fact]
        public void MenuFramesBecomeALoopedMenuVideoWithMusic()
        {
            Run("ffmpeg", "-v error -f lavfi -i testsrc=size=720x576:rate=10 -frames:v 50 -start_number 1 " + _dir + "%d.bmp");
            ImageItem frames = new ImageItem();
            frames.m_FileName = _dir.Replace('/', '\\') + "%d.bmp";
            frames.m_ImageStartPos = 1;
            frames.m_ImageCount = 50;
            frames.m_FrameRateNum = 1;
            frames.m_FrameRateDen = 10;
            frames.m_isLoop = 1;
            frames.m_audioItem = MediaItem.CreateMediaItem(_dir + "tone.mp4", Probe("tone.mp4", "t.bmp"));
            ConvertOption option = new ConvertOption { outfile = _dir + "menu_01_01_bg.mpg", width = 720, height = 576 };
            IntPtr converter = Engine.VideoConverter_CreateConverterObj();
            Assert.Equal(0, Engine.Dvdmark_ConvertFromImageOnCurThread(converter, frames, ToPtr(option), IntPtr.Zero, 0, 0, IntPtr.Zero));
            Assert.InRange(Engine.DvdMark_GetCurrentTime(converter), 4000000L, 5100000L);
            Assert.Equal("5 mpeg2video 720 576 ac3", Describe(option.outfile));
        }

        [Fact]
        public void RenderClockRunsToTheItemsEndAndTellsTheWindow()
        {
            using (EndForm form = new EndForm())
            {
                MediaItem item = MediaItem.CreateMediaItem(_dir + "mute.mp4", Probe("mute.mp4", "t.bmp"));
                item.MediaStartPos = 1000000;
                item.MediaEndPos = 1300000;
                Assert.Equal(0, Engine.VideoConverter_Render(ToPtr(item), form.Handle, 100, 100, 1, IntPtr.Zero, 100, 100));
                Engine.Dvdmark_SetMessageHwind(form.Handle);
                Stopwatch watch = Stopwatch.StartNew();
                while (!form.Ended && watch.ElapsedMilliseconds < 3000)
                {
                    Application.DoEvents();
                }
                Assert.True(form.Ended);
                Assert.Equal(1300000L, Engine.DvdMark_GetCurrentTime());
                Assert.InRange(Engine.DvdMark_GetDuration(), 2900000L, 3100000L);
                Engine.DvdMark_Abort();
            }
        }

        private class EndForm : Form
        {
            public bool Ended;

            protected override void DefWndProc(ref Message m)
            {
                Ended |= m.Msg == 0x07EA;
                base.DefWndProc(ref m);
            }
        }

        private DECODER_INFO Probe(string name, string thumbnail)
        {
            IntPtr info;
            Assert.Equal(0, Engine.GetMediaInfo(Marshal.StringToHGlobalUni(_dir + name), Marshal.StringToHGlobalUni(_dir + thumbnail), out info, 0));
            return (DECODER_INFO)Marshal.PtrToStructure(info, typeof(DECODER_INFO));
        }

        private string Convert(MediaItem item, string output)
        {
            ConvertOption option = new ConvertOption { outfile = _dir + output };
            IntPtr converter = Engine.VideoConverter_CreateConverterObj();
            Assert.Equal(0, Engine.VideoConverter_ConvertOnCurThread(converter, ToPtr(item), 1, ToPtr(option), IntPtr.Zero, 0, 0, IntPtr.Zero));
            Engine.VideoConverter_DestoryObj(converter);
            return Describe(option.outfile);
        }

        /// <summary>
        /// "duration(s, one decimal) video-codec width height audio-codec" of an MPEG program stream.
        /// </summary>
        private static string Describe(string file)
        {
            string[] v = Run("ffprobe", "-v error -show_entries format=format_name,duration:stream=codec_name,width,height -of default=nw=1:nk=1 " + file).Replace("dvd_nav_packet\n", "").Split('\n');
            Assert.Equal("mpeg", v[4]);
            return Math.Round(double.Parse(v[5], System.Globalization.CultureInfo.InvariantCulture), 1) + " " + v[0] + " " + v[1] + " " + v[2] + " " + v[3];
        }

        private static IntPtr ToPtr(object structure)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
            Marshal.StructureToPtr(structure, ptr, false);
            return ptr;
        }

        private static string Run(string tool, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }
    }
}
