/*
 * Tests four helper libraries: license trial state kept under a per-run registry key, text
 * encryption round trips, a download client run against a shared FTP server fixture, and PayPal
 * helper calls whose output is read from a captured Console. The license test deletes its registry
 * key in a finally block, so no trial state outlives the run. The PayPal tests swap Console.Out
 * and restore it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using FtpLib;
using HelperTools;
using Microsoft.Win32;
using PayPalHelper;
using Xunit;

namespace FtpFriend.Tests
{
    public class HelperToolsTests
    {
        [Fact]
        public void License_GoesFromUnactivatedThroughTrialToExpired()
        {
            // The GUID suffix gives each run its own registry key, so state left by an earlier run
            // cannot decide the first assertions.
            string sAppName = "FtpFriendTest" + Guid.NewGuid().ToString("N");
            int trialDays = 0;
            bool unRegistered = false;
            string sMessage = string.Empty;
            try
            {
                Assert.False(License.IsRegister(sAppName, ref sMessage));
                Assert.NotEqual(string.Empty, sMessage);

                // Before activation the evaluation is valid but reported unregistered, with the
                // full 15 trial days.
                Assert.True(License.ValidateEvaluation(sAppName, ref trialDays, ref unRegistered));
                Assert.True(unRegistered);
                Assert.Equal(15, trialDays);

                License.ActivateNow(sAppName);
                // The reset keeps a true left from the previous call from reaching the next
                // assertion.
                unRegistered = false;
                Assert.True(License.ValidateEvaluation(sAppName, ref trialDays, ref unRegistered));
                Assert.False(unRegistered);
                Assert.Equal(15, trialDays);

                // A start date 16 days back is one day past the 15-day trial, so the evaluation
                // fails and trialDays comes back as -1.
                Registry.CurrentUser.CreateSubKey(@"Software\" + sAppName).SetValue("TrialStart", DateTime.Today.AddDays(-16).ToString("yyyy-MM-dd"));
                Assert.False(License.ValidateEvaluation(sAppName, ref trialDays, ref unRegistered));
                Assert.Equal(-1, trialDays);
            }
            finally
            {
                // With false, no exception is thrown when the key is missing, for example when an
                // assertion failed before the key was created.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + sAppName, false);
            }
        }

        [Fact]
        public void Decoder_EncryptsAndDecryptsThePassword()
        {
            // The non-ASCII character checks that the round trip keeps characters outside ASCII,
            // and DoesNotContain checks that the plain text does not show in the stored form.
            string sStored = Decoder.EncryptText("pass wörd");
            Assert.DoesNotContain("pass", sStored);
            Assert.Equal("pass wörd", Decoder.DecryptText(sStored));
        }
    }

    /// <summary>
    /// The xUnit collection supplies the shared FtpServer fixture through the constructor, and
    /// tests in one collection do not run in parallel.
    /// </summary>
    [Collection("ftp")]
    public class DownloadClientTests
    {
        private readonly FtpServer server;

        public DownloadClientTests(FtpServer server)
        {
            this.server = server;
        }

        [Fact]
        public void Start_DownloadsTheFileThroughTheClient_AndReportsErrors()
        {
            File.WriteAllText(Path.Combine(server.Root, "notes.txt"), "notes");
            // The trailing separator matters because the downloaded file is read at DirName
            // followed directly by FileName.
            string sLocalDir = Helpers.NewTempDir() + Path.DirectorySeparatorChar;
            FileInfoLib file = new FileInfoLib { FileName = "notes.txt", FileSize = 5, DirName = sLocalDir, PathToUpload = "/" };

            FtpClient client = new FtpClient(server.Address, FtpServer.User, FtpServer.Password);
            ManualResetEvent done = new ManualResetEvent(false);
            client.DownloadComplited += (sAddress, sFileName) => done.Set();

            new downloadClientCls(client, file).start();
            // Completion is signalled through the client's event, and the wait gives up after ten
            // seconds.
            Assert.True(done.WaitOne(10000));
            Assert.Equal("notes", File.ReadAllText(sLocalDir + "notes.txt"));

            Exception error = null;
            downloadClientCls broken = new downloadClientCls(new FtpClient("no such host", FtpServer.User, FtpServer.Password), file);
            broken.OnError += (sAddress, sFileName, ex) => error = ex;
            broken.start();
            // The check follows start() directly with no wait, so this test expects the failure on
            // an unreachable host to reach OnError before start() returns.
            Assert.NotNull(error);
        }
    }

    public class PayPalHelperTests
    {
        /// <summary>
        /// Runs the action with Console.Out redirected to a buffer and returns what was written;
        /// finally restores the old writer even when the action throws.
        /// </summary>
        private static string captureConsole(Action action)
        {
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(oldOut); }
            return output.ToString();
        }

        [Fact]
        public void ActivateByEmail_SendsTheMailSeedAndDate()
        {
            string sOutput = captureConsole(() => PayPalBuyNow.ActivateByEmail("user@example.org", "support@example.com"));

            string sSeedAndDate = "Seed=" + CompTools.GetCPUId() + "&Date=" + DateTime.Now.ToShortDateString();
            Assert.Contains("RequestType=Activate&email=user@example.org&" + sSeedAndDate, sOutput);
            Assert.Contains("InternetExplorer.Navigate2: mailto:support@example.com", sOutput);
            // Exactly two PostData lines must carry the seed and date.
            Assert.Equal(2, sOutput.Split('\n').Count(s => s.StartsWith("PostData: ") && s.Contains(sSeedAndDate)));
        }

        [Fact]
        public void SendPayment_PostsTheBuyNowForm()
        {
            PayPalBuyNow oBuyNow = new PayPalBuyNow { Seed = "ABC123", EMail = "user@example.org" };
            // The method group is passed as the Action.
            string sOutput = captureConsole(oBuyNow.SendPayment);

            Assert.Contains("InternetExplorer.Navigate2: https://www.paypal.com/us/cgi-bin/webscr", sOutput);
            Assert.Contains("PostData: cmd=_s-xclick&hosted_button_id=YOUR_HOSTED_BUTTON_ID&on0=Seed&os0=ABC123&on1=e-Mail&os1=user@example.org", sOutput);
        }
    }
}
