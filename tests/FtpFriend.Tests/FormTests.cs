/*
 * Drives frmFtpClient through its non-public fields and methods by reflection, against the shared
 * pyftpdlib server. For each test the process working directory is switched to a fresh temporary
 * folder. The constructor writes GroupList.txt there before it creates the form, and the first
 * test expects those two group names in the form. Files the form writes, such as
 * ConnectionsList.xml, land in the same folder, so every test starts without earlier connections.
 * Dispose disposes the form before restoring the old directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FtpLib;
using Microsoft.Win32;
using WinControlsLib;
using Xunit;

namespace FtpFriend.Tests
{
    /// <summary>
    /// The main window's jobs, run through frmFtpClient in a temporary working folder.
    /// </summary>
    [Collection("ftp")]
    public class FormTests : IDisposable
    {
        private readonly FtpServer server;
        private readonly string sOldDir = Environment.CurrentDirectory;
        private readonly string sWorkDir = Helpers.NewTempDir();
        private readonly frmFtpClient form;

        public FormTests(FtpServer server)
        {
            this.server = server;
            // This must come before the file is written and before the form is built, because both
            // go by relative paths.
            Environment.CurrentDirectory = sWorkDir;
            File.WriteAllText("GroupList.txt", "web" + Environment.NewLine + "mirrors" + Environment.NewLine);
            form = new frmFtpClient();
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.CurrentDirectory = sOldDir;
        }

        /// <summary>
        /// These are parameter-type lists for Helpers.Call, which needs them to pick the right
        /// overload: one, two or three strings.
        /// </summary>
        private static readonly Type[] str = { typeof(string) };
        private static readonly Type[] str2 = { typeof(string), typeof(string) };
        private static readonly Type[] str3 = { typeof(string), typeof(string), typeof(string) };

        [Fact]
        public void Start_FillsGroupsAndShowsThisMachinesFolders()
        {
            Assert.Equal(new object[] { "web", "mirrors" }, Helpers.Field<ComboBox>(form, "cmbGroupNames").Items.Cast<object>());
            TreeViewMSL trvMyComputer = Helpers.Field<TreeViewMSL>(form, "trvMyComputer");
            TreeNode root = trvMyComputer.Nodes[0];
            // The root node is labelled with the first logical drive and carries that path in
            // ToolTipText, which the next line lists.
            Assert.Equal(Environment.GetLogicalDrives()[0], root.Text);
            string sFolder = Directory.GetDirectories(root.ToolTipText).OrderBy(s => Path.GetFileName(s)).First();
            // The first child must be the subfolder that sorts first by name, and its ToolTipText
            // ends in a separator, the same mark the validation test uses for a local folder.
            Assert.Equal(sFolder + Path.DirectorySeparatorChar, root.Nodes[0].ToolTipText);
        }

        [Fact]
        public void Connect_ListsTheHostRootAfterTheTrialCheck_AndBrowseListsSubfolders()
        {
            Directory.CreateDirectory(Path.Combine(server.Root, "site", "images"));
            File.WriteAllText(Path.Combine(server.Root, "site", "index.html"), "<html/>");
            File.WriteAllText(Path.Combine(server.Root, "readme.txt"), "hi");

            // The trial on its last day passes without a question; the state before is put back after.
            string sAppKey = @"Software\" + frmAbout.AssemblyTitle;
            // The old value is read first and is null when absent, so the finally block either
            // deletes the value or puts it back.
            object oldStart = Registry.CurrentUser.CreateSubKey(sAppKey).GetValue("TrialStart");
            Registry.CurrentUser.CreateSubKey(sAppKey).SetValue("TrialStart", DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd"));
            try
            {
                Assert.True((bool)Helpers.Call(form, "getHostDirInfo", str3, server.Address, FtpServer.User, FtpServer.Password));
                // A second form takes the failed login so that the state of form, inspected below,
                // is untouched. 530 is the FTP reply code for a refused login.
                Exception ex = Assert.ThrowsAny<Exception>(() => Helpers.Call(new frmFtpClient(), "getHostDirInfo", str3, server.Address, FtpServer.User, "wrong"));
                Assert.Contains("530", ex.Message);
            }
            finally
            {
                RegistryKey oKey = Registry.CurrentUser.CreateSubKey(sAppKey);
                if (oldStart == null) { oKey.DeleteValue("TrialStart"); } else { oKey.SetValue("TrialStart", oldStart); }
            }

            TreeNode root = Helpers.Field<TreeViewMSL>(form, "trvHost").Nodes[0];
            Assert.Equal("Connected to: " + server.Address, Helpers.Field<Label>(form, "lblHost").Text);
            Assert.Contains("Connected to: " + server.Address, Helpers.Field<TextBox>(form, "txtMessage").Text);
            List<string> names = root.Nodes.Cast<TreeNode>().Select(o => o.Text).ToList();
            // Folders come before files, so site is listed ahead of readme.txt.
            Assert.True(names.IndexOf("site") < names.IndexOf("readme.txt"));

            // After resetHostNodes runs on the root, the site node must hold its folder images
            // ahead of its file index.html.
            Helpers.Call(form, "resetHostNodes", new[] { typeof(TreeNode) }, root);
            TreeNode site = root.Nodes.Cast<TreeNode>().Single(o => o.Text == "site");
            Assert.Equal(new[] { "images", "index.html" }, site.Nodes.Cast<TreeNode>().Select(o => o.Text));
        }

        [Fact]
        public void UploadGroups_StoreConnectionsWithEncryptedPasswords_AndDeleteByHostOrGroup()
        {
            Helpers.Field<TextBox>(form, "txtIPAddress").Text = "127.0.0.1:1";
            Helpers.Field<TextBox>(form, "txtUserName").Text = "first";
            Helpers.Field<TextBox>(form, "txtPassword").Text = "secret1";
            Helpers.Call(form, "setClientInfoGrid", str, "web");
            Helpers.Field<TextBox>(form, "txtIPAddress").Text = "127.0.0.1:2";
            Helpers.Call(form, "setClientInfoGrid", str, "web");
            Helpers.Call(form, "setClientInfoGrid", str, "mirrors");

            // The password must not appear as plain text in the file; the stored value turns back
            // into it only through HelperTools.Decoder.
            Assert.DoesNotContain("secret1", File.ReadAllText("ConnectionsList.xml"));
            var listWeb = (List<FtpClientInfo>)Helpers.Call(form, "getFtpConnections", str, "web");
            Assert.Equal(new[] { "127.0.0.1:1", "127.0.0.1:2" }, listWeb.Select(o => o.FtpAddress));
            Assert.Equal("secret1", HelperTools.Decoder.DecryptText(listWeb[0].UserPassword));

            // Given a host, only that host's entry in the group is removed. Given an empty host,
            // every entry of the group is removed, which leaves the mirrors entry as the only one
            // in the whole list.
            Helpers.Call(form, "deleteGroupRelatedConnections", str2, "web", "127.0.0.1:1");
            Assert.Equal(new[] { "127.0.0.1:2" }, ((List<FtpClientInfo>)Helpers.Call(form, "getFtpConnections", str, "web")).Select(o => o.FtpAddress));

            Helpers.Call(form, "deleteGroupRelatedConnections", str2, "web", "");
            Assert.Empty((List<FtpClientInfo>)Helpers.Call(form, "getFtpConnections", str, "web"));
            Assert.Single(form.XmlToClientInfo());
        }

        [Fact]
        public void AutomatedUpload_ClientThreadPutsTheFilesOnTheHost()
        {
            string sLocalDir = Helpers.NewTempDir() + Path.DirectorySeparatorChar;
            File.WriteAllBytes(sLocalDir + "auto.bin", new byte[100000]);
            var file = new FileInfoLib { FileName = "auto.bin", DirName = sLocalDir, FileSize = 100000, PathToUpload = "", FtpAddress = server.Address };
            var oClient = new FtpClientInfo(server.Address, FtpServer.User, HelperTools.Decoder.EncryptText(FtpServer.Password));

            // startClientThread hands back the job as a ThreadStart without running it. The test
            // runs the job on its own thread with InOrderContext, so the callbacks the job posts
            // run at once instead of waiting for a message loop.
            var job = (ThreadStart)Helpers.Call(form, "startClientThread", new[] { typeof(FtpClientInfo), typeof(List<FileInfoLib>) },
                oClient, new List<FileInfoLib> { file });
            // The grid is bound to the same FileInfoLib object whose Progress the wait below
            // reads.
            Helpers.Field<DataGridView>(form, "dgTransfer").DataSource = new List<FileInfoLib> { file };
            // Each host's worker starts the thread it is handed, whatever thread was made after it.
            var thread = new Thread(() => { SynchronizationContext.SetSynchronizationContext(new InOrderContext()); job(); });
            // The empty thread here would do nothing if it were started, so no upload would happen
            // and the wait below would time out.
            typeof(frmFtpClient).GetField("uploadThread", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new Thread(() => { }));
            Helpers.Call(form, "bw_DoWork", new[] { typeof(object), typeof(DoWorkEventArgs) }, null, new DoWorkEventArgs(thread));

            Assert.Null(Helpers.Field<FtpClient>(form, "client")); // the manual connection is not replaced

            TextBox txtMessage = Helpers.Field<TextBox>(form, "txtMessage");
            // WaitFor polls for about ten seconds, and the upload must both reach 100% and be
            // reported in txtMessage.
            Assert.True(Helpers.WaitFor(() => file.Progress == "100%" && txtMessage.Text.Contains("Uploaded auto.bin")));
            Assert.Equal(100000, new FileInfo(Path.Combine(server.Root, "auto.bin")).Length);
        }

        [Fact]
        public void DropsBesideTheNodesOfEitherTree_DoNothing()
        {
            TreeViewMSL trvHost = Helpers.Field<TreeViewMSL>(form, "trvHost");
            TreeViewMSL trvMyComputer = Helpers.Field<TreeViewMSL>(form, "trvMyComputer");
            var hostFile = new TreeNode("readme.txt") { Tag = new FileInfoLib { FileName = "readme.txt", FileType = FileInfoLib.FileTypeEnum.File } };
            // The host root node "..\" holds the single file node, and both drops below must leave
            // exactly that one child.
            trvHost.Nodes.Add(new TreeNode("..\\", new[] { hostFile }) { ToolTipText = "" });
            trvHost.ToggleNode(hostFile, true);
            var localFile = new TreeNode("GroupList.txt") { ToolTipText = Path.Combine(sWorkDir, "GroupList.txt") };
            trvMyComputer.ToggleNode(localFile, true);
            // Collapsing the local root keeps its nodes near the top, so the drop point near the
            // bottom edge falls on empty space.
            trvMyComputer.Nodes[0].Collapse();

            Type[] drop = { typeof(object), typeof(DragEventArgs) };
            Func<TreeView, TreeNode, DragEventArgs> besideTheNodes = (trv, node) =>
            {
                // The drop point is at mid-width, 10 pixels above the tree's bottom edge,
                // converted to screen coordinates because DragEventArgs carries screen positions.
                System.Drawing.Point pt = trv.PointToScreen(new System.Drawing.Point(trv.Width / 2, trv.Height - 10));
                return new DragEventArgs(new DataObject(node), 0, pt.X, pt.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            };
            Helpers.Call(form, "trvMyComputer_DragDrop", drop, trvMyComputer, besideTheNodes(trvMyComputer, hostFile));
            Helpers.Call(form, "trvHost_DragDrop", drop, trvHost, besideTheNodes(trvHost, localFile));

            Assert.Single(trvHost.Nodes[0].Nodes);
            // Nothing is reported for these drops either, so txtMessage stays empty.
            Assert.Equal(string.Empty, Helpers.Field<TextBox>(form, "txtMessage").Text);
        }

        [Fact]
        public void ValidateNodeTransfer_RefusesALocalFolderAndTakesAFile()
        {
            Type[] nodes = { typeof(List<TreeNode>) };
            // A ToolTipText ending in a separator marks a local folder. A list mixing a file and a
            // folder is refused as a whole.
            var folder = new TreeNode("dir") { ToolTipText = sWorkDir + Path.DirectorySeparatorChar };
            var file = new TreeNode("GroupList.txt") { ToolTipText = Path.Combine(sWorkDir, "GroupList.txt") };
            var hostFolder = new TreeNode("site") { Tag = new FileInfoLib { FileType = FileInfoLib.FileTypeEnum.Directory } };

            Assert.False((bool)Helpers.Call(form, "validateNodeTransfer", nodes, new List<TreeNode> { file, folder }));
            // Host nodes carry a FileInfoLib in Tag, and an entry of type Directory is refused as
            // well.
            Assert.False((bool)Helpers.Call(form, "validateNodeTransfer", nodes, new List<TreeNode> { hostFolder }));
            Assert.True((bool)Helpers.Call(form, "validateNodeTransfer", nodes, new List<TreeNode> { file }));
        }
    }
}
