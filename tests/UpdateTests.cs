/*
 * Tests the program's update check from start-up to the Update menu. An xUnit class fixture starts
 * one UpdateServer.exe process over a temp folder for the whole class and removes both on dispose.
 * Publish writes an update file and a release.txt naming its version, file name and MD5. The test
 * plants a damaged download and a partial .tmp, starts the program through Ui, and waits for the
 * published file to replace them. It then answers the Update menu twice: once for a newer version
 * and once after republishing the program's own version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using daltavik.client.DVDCreater;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    /// <summary>
    /// The update check against the stand-in update server (UpdateServer.exe) on 127.0.0.1:8731,
    /// where ReleaseInfo.ReleaseURL points.
    /// </summary>
    public class UpdateTests : IClassFixture<UpdateTests.Server>
    {
        /// <summary>
        /// Shared by the fixture and Publish: the fixture creates the folder before any test runs
        /// and deletes it recursively on dispose.
        /// </summary>
        private static readonly string Served = Path.Combine(Path.GetTempPath(), "DVDCreater.UpdateServer");

        /// <summary>
        /// The server, started once for the class on the folder that Publish fills.
        /// </summary>
        public class Server : IDisposable
        {
            private readonly Process process;

            public Server()
            {
                Directory.CreateDirectory(Served);
                // The served folder and port 8731 go to the server as arguments; the working
                // directory is the test base directory, so the relative exe name resolves there.
                process = Process.Start(new ProcessStartInfo("mono", "UpdateServer.exe \"" + Served + "\" 8731")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
                });
                // Blocks on the first output line, so tests begin only once the server reports it
                // is listening.
                Assert.StartsWith("Listening on", process.StandardOutput.ReadLine());
            }

            public void Dispose()
            {
                process.Kill();
                Directory.Delete(Served, true);
            }
        }

        /// <summary>
        /// Publishes the version and an update file.
        /// </summary>
        private static void Publish(string version, string fileName)
        {
            File.WriteAllText(Path.Combine(Served, fileName), "update " + version);
            // The MD5 is computed from the file written just above, so that file must exist before
            // release.txt is written.
            File.WriteAllText(Path.Combine(Served, "release.txt"), "Version=" + version + "\nFileName=" + fileName + "\nMD5=" + ParamLists.GetMD5(Path.Combine(Served, fileName)) + "\n");
        }

        [Fact]
        public void ANewerVersionReplacesABadDownloadThroughTheUpdaterAndIsOfferedTheSameSaysLatest()
        {
            string downloaded = Path.Combine(SysUp.tempUpdatePath, "DVDMakerUpdate.exe");
            Directory.CreateDirectory(SysUp.tempUpdatePath);
            File.WriteAllText(downloaded, "damaged");
            File.WriteAllText(downloaded + ".tmp", "partial");
            Publish("99.0.0.0", "DVDMakerUpdate.exe");
            try
            {
                string md5 = ParamLists.GetMD5(Path.Combine(Served, "DVDMakerUpdate.exe"));
                Thread program;
                MainForm main = Ui.StartTrial(out program);
                // The check at start deletes the damaged file and its .tmp, then DRM.Update.exe
                // downloads the published one.
                Ui.WaitUntil(() => File.Exists(downloaded) && ParamLists.GetMD5(downloaded) == md5, 30);
                // After a good download the leftover .tmp must be gone, and SysUp holds the name
                // and MD5 that release.txt gave.
                Assert.False(File.Exists(downloaded + ".tmp"));
                Assert.Equal("DVDMakerUpdate.exe", SysUp.UpdateFile);
                Assert.Equal(md5, SysUp.UpdateMD5);

                Ui.Click(main, "updateProductToolStripMenuItem_Click");
                Assert.Contains("Your current version is not the latest, Update now?", Ui.Answer("No"));
                Ui.WaitUntil(() => !Ui.OpenForms().OfType<ShowMessage>().Any(f => f.Visible));
                // Republishing the program's own version makes the next check report that it is
                // already the latest.
                Publish(ProjectInfoManager.ReleaseInfo.Version, "DVDMakerUpdate.exe");
                Ui.Click(main, "updateProductToolStripMenuItem_Click");
                Assert.Contains("Your current version is already the latest", Ui.Answer("Confirm"));
                Ui.WaitUntil(() => !Ui.OpenForms().OfType<ShowMessage>().Any(f => f.Visible));
                Ui.Quit(main, program);
            }
            finally
            {
                // Runs even when a step fails, so the next run starts without a downloaded update.
                Directory.Delete(SysUp.tempUpdatePath, true);
            }
        }
    }
}
