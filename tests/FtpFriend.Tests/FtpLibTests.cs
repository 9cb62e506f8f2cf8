/*
 * Checks FtpClient and FileInfoLib against the shared pyftpdlib server of the ftp collection.
 * Before each test the constructor lays out a fixed tree under the server root: "b folder", then
 * "a folder" holding inner.txt, and a 1234-byte "0 first.bin" at the top. Tests add their own
 * files next to these. Downloads and uploads report completion through events after the call
 * returns, so those tests set the current synchronization context first and then wait, with a time
 * limit, on a ManualResetEvent or on Helpers.WaitFor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FtpLib;
using Xunit;

namespace FtpFriend.Tests
{
    [Collection("ftp")]
    public class FtpLibTests
    {
        private readonly FtpServer server;

        public FtpLibTests(FtpServer server)
        {
            this.server = server;
            // The server and its root live for the whole collection, so these calls run again on
            // an existing tree; CreateDirectory accepts a folder that already exists, and the
            // writes overwrite. Creating "b folder" first shows that the listing's order does not
            // come from creation order.
            Directory.CreateDirectory(Path.Combine(server.Root, "b folder"));
            Directory.CreateDirectory(Path.Combine(server.Root, "a folder"));
            File.WriteAllText(Path.Combine(server.Root, "a folder", "inner.txt"), "inner");
            File.WriteAllBytes(Path.Combine(server.Root, "0 first.bin"), new byte[1234]);
        }

        /// <summary>
        /// Every test builds its own client, so no connection state passes between tests. The
        /// optional password lets one test log in wrongly.
        /// </summary>
        private FtpClient newClient(string sPassword = FtpServer.Password)
        {
            return new FtpClient(server.Address, FtpServer.User, sPassword);
        }

        [Fact]
        public void GetFileList_ListsFoldersFirstWithNamesSizesAndTypes()
        {
            string sError;
            List<FileInfoLib> listRoot = newClient().GetFileList("", out sError);

            Assert.Equal(string.Empty, sError);
            // The two folders come first and in name order, ahead of "0 first.bin" even though "0"
            // sorts before "a" as text.
            Assert.Equal(new[] { "a folder", "b folder" }, listRoot.Take(2).Select(o => o.FileName));
            Assert.All(listRoot.Take(2), o => Assert.Equal(FileInfoLib.FileTypeEnum.Directory, o.FileType));
            FileInfoLib file = listRoot.Single(o => o.FileName == "0 first.bin");
            Assert.Equal(FileInfoLib.FileTypeEnum.File, file.FileType);
            Assert.Equal(1234, file.FileSize);
            Assert.Equal(server.Address, file.FtpAddress);

            List<FileInfoLib> listSub = newClient().GetFileList("/a folder", out sError);
            Assert.Equal("inner.txt", listSub.Single().FileName);
            Assert.Equal(5, listSub.Single().FileSize);
            // PathToUpload holds the folder that was listed, exactly as it was passed in.
            Assert.Equal("/a folder", listSub.Single().PathToUpload);
        }

        [Fact]
        public void GetFileList_WithWrongPassword_GivesNullAndTheServersError()
        {
            string sError;
            // A refused login gives null instead of a list, and sError holds the server's reply
            // containing code 530.
            Assert.Null(newClient("wrong").GetFileList("", out sError));
            Assert.Contains("530", sError);
        }

        [Fact]
        public void DownloadFile_BringsTheBytesAndRaisesDownloadComplited_AndOnErrorWhenItFails()
        {
            // Cleared so that a context set by another test on this thread does not apply here.
            SynchronizationContext.SetSynchronizationContext(null);
            // The bytes run 0 to 255 over and over, so the content comparison catches shifted or
            // missing blocks, not just a wrong length.
            byte[] arrData = Enumerable.Range(0, 50000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(server.Root, "data.bin"), arrData);
            string sLocalDir = Helpers.NewTempDir() + Path.DirectorySeparatorChar;
            string sDone = null;
            ManualResetEvent done = new ManualResetEvent(false);

            FtpClient client = newClient();
            client.DownloadComplited += (sAddress, sFileName) => { sDone = sFileName; done.Set(); };
            FileInfoLib file = new FileInfoLib { FileName = "data.bin", FileSize = arrData.Length, DirName = sLocalDir, PathToUpload = "/" };

            // True comes back before the completion event fires, and the test waits up to ten
            // seconds for that event.
            Assert.True(client.DownloadFile(file));
            Assert.True(done.WaitOne(10000));
            Assert.Equal("data.bin", sDone);
            Assert.Equal(arrData, File.ReadAllBytes(sLocalDir + "data.bin"));

            // A folder given without its closing slash, then a file the server doesn't have: an error, not a completion.
            string sError = null;
            // Both handlers set the same event, so after each Reset the wait ends on a completion
            // or an error, whichever comes first.
            client.OnError += (sAddress, sMessage) => { sError = sMessage; done.Set(); };
            done.Reset();
            // "/a folder" has no closing slash, yet the file must still come from "/a
            // folder/inner.txt".
            Assert.True(client.DownloadFile(new FileInfoLib { FileName = "inner.txt", FileSize = 5, DirName = sLocalDir, PathToUpload = "/a folder" }));
            Assert.True(done.WaitOne(10000));
            Assert.Equal("inner.txt", sDone);
            Assert.Equal("inner", File.ReadAllText(sLocalDir + "inner.txt"));

            done.Reset();
            Assert.True(client.DownloadFile(new FileInfoLib { FileName = "missing.bin", FileSize = 5, DirName = sLocalDir, PathToUpload = "/" }));
            Assert.True(done.WaitOne(10000));
            // sDone still names inner.txt, which shows the missing file raised no completion. The
            // error text starts with the file name and a colon.
            Assert.Equal("inner.txt", sDone);
            Assert.StartsWith("missing.bin: ", sError);
        }

        [Fact]
        public void UploadFilesAsinc_PutsTheFilesOnTheServer_ProgressReaching100BeforeComplited()
        {
            // InOrderContext runs each posted progress and completion callback at once, in posting
            // order, so the progress read in the completion handler is the last value reported.
            SynchronizationContext.SetSynchronizationContext(new InOrderContext());
            string sLocalDir = Helpers.NewTempDir() + Path.DirectorySeparatorChar;
            File.WriteAllBytes(sLocalDir + "up1.bin", new byte[300000]);
            File.WriteAllText(sLocalDir + "up2.txt", "two");
            var files = new[] { "up1.bin", "up2.txt" }.Select(s => new FileInfoLib
            {
                FileName = s, DirName = sLocalDir, FileSize = new FileInfo(sLocalDir + s).Length,
                PathToUpload = "/b folder", FtpAddress = server.Address
            }).ToList();
            var progress = new Dictionary<string, int>();
            var progressAtDone = new Dictionary<string, int>();

            FtpClient client = newClient();
            client.UploadProgress += (sAddress, sFileName, iProgress) => { progress[sFileName] = iProgress; };
            // The dictionary indexer needs at least one progress report for a file before that
            // file completes.
            client.UploadComplited += (sAddress, sFileName) => { progressAtDone[sFileName] = progress[sFileName]; };
            // The list is handed over first, and the upload begins only with the separate start
            // call that follows.
            client.UploadFilesAsinc(files);
            client.StartUploadFilesAsinc();

            Assert.True(Helpers.WaitFor(() => progressAtDone.Count == 2));
            // The context is reset as soon as both completions are in, so it does not stay on this
            // thread if an assertion below fails.
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.Equal(100, progressAtDone["up1.bin"]);
            Assert.Equal(100, progressAtDone["up2.txt"]);
            Assert.Equal(300000, new FileInfo(Path.Combine(server.Root, "b folder", "up1.bin")).Length);
            Assert.Equal("two", File.ReadAllText(Path.Combine(server.Root, "b folder", "up2.txt")));
        }

        [Fact]
        public void DeleteFileOnServer_RemovesTheFile()
        {
            string sPath = Path.Combine(server.Root, "gone.txt");
            File.WriteAllText(sPath, "x");

            // The name is relative to the login folder, which pyftpdlib's -d option sets to Root.
            Assert.True(newClient().DeleteFileOnServer("gone.txt"));
            Assert.False(File.Exists(sPath));
        }

        [Fact]
        public void FileInfoLib_ReadsUnixAndDosListLines()
        {
            // Several spaces separate the fields, and each \s+ in the pattern absorbs a run of any
            // length.
            var unixDir = new FileInfoLib("host", "drwxr-xr-x   2 user group     4096 Dec 11 06:25 my folder", "/pub");
            Assert.Equal(FileInfoLib.FileTypeEnum.Directory, unixDir.FileType);
            Assert.Equal("my folder", unixDir.FileName);
            Assert.Equal("/pub", unixDir.PathToUpload);
            Assert.Equal("host", unixDir.FtpAddress);
            Assert.Equal(string.Empty, unixDir.Progress);

            // A year in the time column still matches, because that group takes digits with or
            // without colons, and the name keeps its inner space.
            var unixFile = new FileInfoLib("host", "-rw-r--r-- 1 user group 1234 Jan  3  2025 a b.txt", "");
            Assert.Equal(FileInfoLib.FileTypeEnum.File, unixFile.FileType);
            Assert.Equal("a b.txt", unixFile.FileName);
            Assert.Equal(1234, unixFile.FileSize);

            var dosDir = new FileInfoLib("host", "12-11-26  06:25AM       <DIR>          web site", "");
            Assert.Equal(FileInfoLib.FileTypeEnum.Directory, dosDir.FileType);
            Assert.Equal("web site", dosDir.FileName);

            var dosFile = new FileInfoLib("host", "12-11-26  06:25PM                 5678 index.html", "");
            Assert.Equal(FileInfoLib.FileTypeEnum.File, dosFile.FileType);
            Assert.Equal(5678, dosFile.FileSize);
            Assert.Equal("index.html", dosFile.FileName);

            // A link line matches the Unix pattern but maps to neither File nor Directory.
            var link = new FileInfoLib("host", "lrwxrwxrwx 1 user group 4 Dec 11 06:25 link -> dir", "");
            Assert.Equal(FileInfoLib.FileTypeEnum.Unknown, link.FileType);
        }
    }
}
