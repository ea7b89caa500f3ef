/*
 * Runs a burn against a recorder made from a bind mount, and checks that burning is refused
 * without a drive and for a project larger than the disc. xUnit builds the class anew for each
 * test, so each test gets its own mount and settings from the constructor and loses them in
 * Dispose. Build.Run opens the build dialog for the disc target, lets the callback fill its
 * settings and returns the resulting message.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    /// <summary>
    /// Burning to a disc with the stand-in recorder, which is present when RecorderDrive names a
    /// logical drive: a bind mount at /mnt/dvdrec makes one.
    /// </summary>
    public class RecorderTests : IDisposable
    {
        private const string Drive = "/mnt/dvdrec";

        public RecorderTests()
        {
            Directory.CreateDirectory("/srv/dvdrec");
            Directory.CreateDirectory(Drive);
            Media.Run("mount", "--bind /srv/dvdrec " + Drive);
            // Pointing RecorderDrive at the mounted folder makes the recorder available; what it
            // writes lands in RecorderDiscFolder.
            Interface.RecorderDrive = Drive;
            Interface.RecorderDiscFolder = BuildTests.Output();
        }

        public void Dispose()
        {
            // Clearing the drive before unmounting keeps later tests from seeing a recorder.
            Interface.RecorderDrive = "";
            Media.Run("umount", Drive);
        }

        [Fact]
        public void OneVideoIsWrittenToTheBlankDisc()
        {
            string video = Media.Video("recorder-a.mp4", 2);
            Thread program;
            MainForm main = Build.Start(out program);
            try
            {
                Ui.Import(main, video);
                Assert.Contains("Burn Successfully!", Build.Run(main, "disc", setting =>
                {
                    // The drive list must show the recorder before the DVD settings are chosen.
                    Assert.Equal("/mSTAND-IN DVD-RW Recorder", Ui.Field<ComboBox>(setting, "cbDriverList").Text);
                    Build.Dvd(setting, true);
                }));
                // A written disc has VIDEO_TS/VIDEO_TS.IFO in the disc folder.
                Assert.True(File.Exists(Path.Combine(Interface.RecorderDiscFolder, "VIDEO_TS", "VIDEO_TS.IFO")));
            }
            finally
            {
                Ui.Quit(main, program);
            }
        }

        [Fact]
        public void DvdModeIsRefusedWithoutARecorderAndForAProjectLargerThanTheDisc()
        {
            // An hour and a half: more than a single-layer disc holds.
            string video = Path.Combine(Media.Folder, "recorder-long.mkv");
            if (!File.Exists(video))
            {
                // 5700 seconds is 95 minutes; 32x32 frames at one per second with silent 8 kHz
                // mono audio keep the file small and quick to make, and it is kept for later runs.
                Media.Run("ffmpeg", "-y -v error -f lavfi -i color=size=32x32:rate=1:duration=5700 -f lavfi -i anullsrc=r=8000:cl=mono -t 5700 -pix_fmt yuv420p -c:a libmp3lame \"" + video + "\"");
            }
            Thread program;
            MainForm main = Build.Start(out program);
            try
            {
                // DiscSize is set before the import so the capacity check compares the project
                // against it.
                main.DiscSize = 8507991552L;
                Ui.Import(main, video);

                // With no drive named, the build must stop at the drive prompt.
                Interface.RecorderDrive = "";
                Assert.Contains("Please select a DVD drive.", Build.Run(main, "disc", setting => Build.Dvd(setting, true), true));
                Interface.RecorderDrive = Drive;
                Assert.Contains("exceeds the capacity of inserted DVD disc", Build.Run(main, "disc", setting => Build.Dvd(setting, true)));
                // No dvdVideo folder under ConvertPath shows the refusal came before any DVD was
                // built.
                Assert.False(Directory.Exists(ParamLists.ConvertPath + "dvdVideo"));
            }
            finally
            {
                Ui.Quit(main, program);
            }
        }
    }
}
