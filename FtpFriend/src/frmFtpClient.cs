/*
 * Main window of an FTP client: it connects to one host, shows that host's listing in a host tree,
 * and moves files between the host tree and a local tree by drag and drop, with a grid that tracks
 * each file's progress. Downloads get one thread per file on the shared interactive client; Upload
 * Manager uploads get a new FtpClient and thread per selected host. Client events arrive on those
 * threads and reach the UI through Control.Invoke. The transfer grid's bound List<FileInfoLib> is
 * the shared state: the upload and download paths fill it, and the progress and done handlers find
 * rows in it by file name, or by name and host for uploads. Upload groups and saved connections
 * are kept in two files in the working directory, a line-per-group text file and an XML-serialized
 * FtpClientInfo list, and connecting first passes a registration and trial check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FtpLib;
using System.Threading;
using System.Drawing;
using WinControlsLib;
using System.Linq;

namespace FtpFriend
{
    public partial class frmFtpClient : Form 

    {
        /// <summary>
        /// Interactive connection used by the Manual transfer tab. initiateFtpClient sets it only
        /// while ftpInitiated is false, and closeFtpClient detaches its handlers without clearing
        /// it, so client.FtpAddress stays readable afterwards. Upload Manager hosts use their own
        /// FtpClient instances from startClientThread.
        /// </summary>
        FtpClient client;
        /// <summary>
        /// Only the most recently created download thread is referenced here; threads started
        /// earlier keep running without a field pointing at them.
        /// </summary>
        ThreadStart  downloadJob;
        Thread downloadThread;
        /// <summary>
        /// Set when a transfer batch starts; transferProgress subtracts it from the current time to
        /// show elapsed time in the status bar.
        /// </summary>
        DateTime dtStart;
        DateTime dtEnd;

        /// <summary>
        /// Reassigned on every event before being passed to Invoke, so that handlers raised on
        /// transfer threads can run their UI code on the form's thread.
        /// </summary>
        GeneralTransferProgress invokerTransferProgress;
        GeneralTransferDone invokerTransferDone;
        WriteMessage invokerWriteMessage;

        ThreadStart uploadJob;
        Thread uploadThread;

        /// <summary>
        /// Relative names, so both files are read and written in the process's current working
        /// directory.
        /// </summary>
        private const string sGroupFileName = "GroupList.txt";
        private const string sConnectionsFileName = "ConnectionsList.xml";
        /// <summary>
        /// Read from the SupportMail app setting; used as the recipient of the Support mail link
        /// and passed to the activation helper.
        /// </summary>
        private string sSupportMail = System.Configuration.ConfigurationSettings.AppSettings["SupportMail"];

        /// <summary>
        /// These signatures match transferProgress, transferDone and writeMessage, so those methods
        /// can be wrapped and passed to Control.Invoke with an object[] of arguments.
        /// </summary>
        private delegate void GeneralTransferProgress(string sFtpAddress, string sTransferType, string sFileName, int iProgress);
        private delegate void GeneralTransferDone(string sFtpAddress, string sTransferType, string sFileName);
        private delegate void WriteMessage(string sFtpAddress, string sMessage, string messageType);

        private enum MessageTypeEnum { Error, Context }

        public frmFtpClient() 
        {
            InitializeComponent();
            // loadGroupList returns null when the group file can't be read, as on a first run, and
            // the combo box then starts empty.
            string[] arrGroup = loadGroupList();
            if (arrGroup != null)
            {
                this.cmbGroupNames.Items.AddRange(arrGroup);
            }

            this.toolTip1.SetToolTip(this.cmdStartUpload, "Will start uploading selected files into selected Hosts");
            // The "\r" splits the tooltip into two lines, one for adding a group and one for
            // deleting it.
            this.toolTip1.SetToolTip(this.cmbGroupNames, "To add new group: type name and hit 'Enter'. \rTo delete group: select name and push 'Delete'");
            this.toolTip1.SetToolTip(this.btnAddToUploadGroup, "Will add Connection info to selected group.");
        }

        /// <summary>
        /// Adds one child node for a listing entry and stores the entry in Tag, which later
        /// handlers use to tell folders from files. A folder's ToolTipText is its remote path,
        /// built from the parent's path plus "/" plus its name; resetHostNodes passes this path
        /// back to GetFileList. Example: under the root, whose path is "", folder "www" gets
        /// "/www", and its subfolder "img" gets "/www/img". Entries that are neither file nor
        /// folder are skipped.
        /// </summary>
        private void populateTreeView(FileInfoLib oFile, TreeNode parentNode)
        {
            try 
            {
                TreeNode fileNode = null;
                if (oFile.FileType == FileInfoLib.FileTypeEnum.Directory)
                {
                    fileNode = new TreeNode(oFile.FileName, 1, 1);
                    fileNode.ToolTipText = parentNode.ToolTipText + "/" + oFile.FileName;
                }
                else if (oFile.FileType == FileInfoLib.FileTypeEnum.File)
                {
                    // File nodes get no ToolTipText; runDownload builds the remote path from the
                    // parent node instead.
                    fileNode = new TreeNode(oFile.FileName);
                }
                else
                {
                    return;
                }

                fileNode.Tag = oFile;
                parentNode.Nodes.Add(fileNode);

            }
            catch (UnauthorizedAccessException)
            {
                // The placeholder node has no Tag, unlike real listing nodes.
                parentNode.Nodes.Add("Access denied");
                writeMessage("", parentNode.Nodes[parentNode.Nodes.Count -1].Text, "Error");
            }
        }

        /// <summary>
        /// Builds the download batch from the host tree's selection and starts one thread per file.
        /// sDownloadPath must end with a separator, because the existence check and the target path
        /// are plain concatenations of DirName and FileName. On a name clash the prompt's answers
        /// work like this: Yes-always stops further prompts, No skips only this file, Cancel
        /// abandons the whole batch before any thread starts, and plain Yes keeps the file.
        /// </summary>
        private void runDownload(string sDownloadPath)
        {
            dtStart = DateTime.Now;

            List<FileInfoLib> filesToDownload = new List<FileInfoLib>();

            bool autoOverwrite = false;

            foreach (TreeNode node in trvHost.SelectedNodes)
            {
                FileInfoLib fileinfo = (FileInfoLib)node.Tag;
                // Remote folder of the file: the parent's ToolTipText plus "/". For a file
                // directly under the root this is just "/".
                fileinfo.PathToUpload = node.Parent.ToolTipText + "/";
                fileinfo.DirName = sDownloadPath;

                if (File.Exists(fileinfo.DirName + fileinfo.FileName))
                {
                    if (!autoOverwrite)
                    {
                        var overWrite = WinControlsLib.MessageBoxEx.Show("Attention!!!", "File " + fileinfo.FileName + " already exists.\n Do you want to overwrite this file?", WinControlsLib.MessageBoxEx.MessageBoxExButtons.YesNoCancelalway);
                        if (overWrite == WinControlsLib.MessageBoxEx.MessageBoxExResultEnum.Yesalway) { autoOverwrite = true; }
                        else if (overWrite == WinControlsLib.MessageBoxEx.MessageBoxExResultEnum.no) { continue; }
                        else if (overWrite == WinControlsLib.MessageBoxEx.MessageBoxExResultEnum.Cancel) { return; }
                    }

                }

                filesToDownload.Add(fileinfo);

            }

            // The list must be bound before any thread starts, because transferProgress and
            // transferDone look up rows in the grid's DataSource.
            dgTransfer.DataSource = filesToDownload;

            foreach (FileInfoLib file in filesToDownload)
            {
                // Every download thread shares this.client; each downloadClientCls reports its
                // errors through doclient_OnError.
                downloadClientCls doClient = new downloadClientCls(this.client, file);
                doClient.OnError += new downloadClientCls.ErrorEvent(doclient_OnError);
                downloadJob = new ThreadStart(doClient.start);
                downloadThread = new Thread(downloadJob);
                downloadThread.Start();
            }
        }

        /// <summary>
        /// Builds upload entries for the selected local files and appends them to the list already
        /// bound to the transfer grid. The grid is unbound during the change and rebound at the
        /// end. Local nodes whose ToolTipText is not an existing file, such as folders and drive
        /// roots, are skipped. With a DestinationNode, a name clash in that folder raises the
        /// overwrite prompt, and Cancel returns null, which callers treat as an abandoned upload.
        /// With a null DestinationNode, as Upload Manager calls it, there is no prompt and only
        /// this host's entries are returned.
        /// </summary>
        private List<FileInfoLib> setUploadList(TreeNode DestinationNode
            , string sFtpAddress, string sUploadPath)
        {
            bool autoOverwrite = false;

            dtStart = DateTime.Now;
            List<FileInfoLib> listFiles = (List<FileInfoLib>)dgTransfer.DataSource;
            if (listFiles == null) { listFiles = new List<FileInfoLib>(); }
            dgTransfer.DataSource = null;

            foreach (TreeNode node in trvMyComputer.SelectedNodes)
            {
                FileInfoLib fileinfo = new FileInfoLib();

                // Local tree nodes carry their full path in ToolTipText, and folder paths end with
                // a separator, so FileInfo.Exists is false for them.
                FileInfo localFile = new FileInfo(node.ToolTipText);
                if (!localFile.Exists) { continue; }

                if (DestinationNode != null
                    && TreeViewMSL.Contains(DestinationNode.Nodes, node))
                {
                    if (!autoOverwrite)
                    {
                        var overWrite = WinControlsLib.MessageBoxEx.Show("Attention!!!", "File " + localFile.Name + " already exists.\n Do you want to overwrite this file?", WinControlsLib.MessageBoxEx.MessageBoxExButtons.YesNoCancelalway);
                        if (overWrite == WinControlsLib.MessageBoxEx.MessageBoxExResultEnum.Yesalway) { autoOverwrite = true; }
                        else if (overWrite == WinControlsLib.MessageBoxEx.MessageBoxExResultEnum.no) { continue; }
                        else if (overWrite == WinControlsLib.MessageBoxEx.MessageBoxExResultEnum.Cancel) { return null; }
                    }

                }
                
                fileinfo.FileName = localFile.Name;
                // The trailing separator lets later code append FileName directly to form the
                // local path.
                fileinfo.DirName = localFile.DirectoryName + Path.DirectorySeparatorChar;
                fileinfo.FileSize = localFile.Length;
                fileinfo.FileType = FileInfoLib.FileTypeEnum.File;
                fileinfo.PathToUpload = sUploadPath;
                fileinfo.FtpAddress = sFtpAddress;

                listFiles.Add(fileinfo);

            }

            dgTransfer.DataSource = listFiles;
            if (DestinationNode == null)
            {
                // Upload Manager calls this once per host, so the grid gathers rows for every
                // host. Example: hosts A and B with files x and y: the first call returns A's two
                // rows and the grid holds 2; the second call adds B's rows, the grid holds 4, and
                // the call returns only B's 2.
                return listFiles.Where(oList => oList.FtpAddress == sFtpAddress).ToList();
            }
            // trvHost_DragDrop clears the grid before calling, so here the full list holds only
            // the new files.
            return listFiles;
        }

        /// <summary>
        /// Opens the interactive session and returns the root listing. A failed registration check
        /// returns null. Any other failure, including a non-empty message from GetFileList, is
        /// raised as an exception for btnConnect_Click to show.
        /// </summary>
        private List<FileInfoLib> getConnection(string sFtpAddres, string sUserName, string sPassword)
        {
            try
            {
                if (!initValidRegistration()) { return null; } //Not validate --

                // Does nothing when a client already exists; btnConnect_Click calls closeFtpClient
                // first so that a new client is built from the current text boxes.
                initiateFtpClient(sFtpAddres, sUserName, sPassword);

                string  message = string.Empty;
                List<FileInfoLib> listOfFiles = client.GetFileList("",out  message);

                if (message != string.Empty)
                {
                    throw (new Exception(message));
                }

                invokerWriteMessage = new WriteMessage(this.writeMessage);
                // From a non-UI thread only the log line is written, through Invoke; on the UI
                // thread the host label is updated as well.
                if (txtMessage.InvokeRequired)
                {
                    txtMessage.Invoke(invokerWriteMessage, new object[] {sFtpAddres, "Connected to: " + sFtpAddres,"Context" });
                }
                else
                {
                    lblHost.Text = "Connected to: " + sFtpAddres; 
                    writeMessage(sFtpAddres, "Connected to: " + sFtpAddres,"Context" );
                }


                return listOfFiles;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the host tree from the root listing. The tree is cleared first, so a failed
        /// connection leaves it empty. Returns false only when getConnection returns null, which
        /// happens on a failed registration; connection errors propagate as exceptions.
        /// </summary>
        private bool getHostDirInfo(string sFtpAddres, string sUserName, string sPassword)
        {
            try
            {

                trvHost.Nodes.Clear();
                List<FileInfoLib> listOfDirs = getConnection(sFtpAddres, sUserName, sPassword);
                if (listOfDirs == null)
                {
                    return false;
                }

                // A single root node stands for the remote root. Its empty ToolTipText is the base
                // of every remote path, and trvHost_KeyDown strips its text from FullPath before
                // deleting.
                string parentDir = "..\\";
                TreeNode parentNode = new TreeNode(parentDir, 1, 1);
                parentNode.ToolTipText = "";
                trvHost.Nodes.Add(parentNode);

                foreach (FileInfoLib fi in listOfDirs)
                {
                    populateTreeView(fi, trvHost.Nodes[0]);
                }

                return true;
            }
            catch
            {
                throw;
            }
        }

        private void trvHost_DoubleClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = ((TreeViewMSL)sender).SelectedNode;

            if (selectedNode.IsExpanded)
            {
                selectedNode.Expand();
            }
            else
            {
                selectedNode.Collapse();
            }
        }

        /// <summary>
        /// Runs after a node expands. For each folder child of that node it fetches that folder's
        /// listing and replaces the folder's children, so the tree is loaded one level ahead and
        /// the children show expand boxes. Example: expanding "/www" loads the contents of
        /// "/www/img". A null listing leaves the old children and logs GetFileList's message.
        /// Exceptions are swallowed, and the cursor is restored in finally either way.
        /// </summary>
        private void resetHostNodes(TreeNode parentNode)
        {
            this.Cursor = Cursors.WaitCursor;

            string message;
            FileInfoLib oFile;
            try 
            {
                foreach (TreeNode node in parentNode.Nodes)
                {
                    oFile = (FileInfoLib)node.Tag;
                    if (oFile.FileType == FileInfoLib.FileTypeEnum.Directory)
                    {
                        List<FileInfoLib> incList = client.GetFileList(node.ToolTipText, out message);
                        if (incList != null)
                        {
                            node.Nodes.Clear();
                            foreach (FileInfoLib fi in incList)
                            {
                                populateTreeView(fi, node);
                            }
                        }
                        else
                        {
                            writeMessage(client.FtpAddress, message, "Error");
                        }
                    }
                }
            }
            catch (Exception){}
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void trvHost_AfterExpand(object sender, TreeViewEventArgs e)
        {
            resetHostNodes(e.Node);
        }

        /// <summary>
        /// True between initiateFtpClient and closeFtpClient; it guards both creating and tearing
        /// down the interactive client.
        /// </summary>
        private bool ftpInitiated { get; set; }

        private void initiateFtpClient(string sIpAddress, string sUserName, string sPassword)
        {
            if (ftpInitiated) { return; }
            client = getFtpClient(sIpAddress, sUserName, sPassword);
            ftpInitiated = true;
        }

        /// <summary>
        /// Creates a client and wires all five of its events to this form. Both the interactive
        /// client and each Upload Manager client use it, so events from several hosts reach the
        /// same handlers, which tell them apart by sFtpAddress.
        /// </summary>
        private FtpClient getFtpClient(string sIpAddress, string sUserName, string sPassword)
        {
            var client = new FtpClient(sIpAddress, sUserName, sPassword);
            client.DownloadProgress += new FtpClient.DownloadProgressEvent(downloadProgress);
            client.DownloadComplited += new FtpClient.DownloadComplitedEvent(downloadDone);

            client.UploadProgress +=new FtpClient.UploadProgressEvent(client_UploadProgress);
            client.UploadComplited += new FtpClient.UploadComplitedEvent(uploadDone);
            client.OnError += new FtpClient.ErrorEvent(client_OnError);

            return client;
        }

        /// <summary>
        /// true enables Connect and disables Add to Upload Group; false does the opposite.
        /// </summary>
        private void setConnectButtons(bool closeConnection)
        {
            btnAddToUploadGroup.Enabled = !closeConnection;
            btnConnect.Enabled = closeConnection;
        }

        private void closeFtpClient()
        {
            if (!ftpInitiated) { return; }
            setConnectButtons(true);

            // Removing a new delegate instance works because delegate removal matches on target
            // and method, not on instance.
            client.DownloadProgress -= new FtpClient.DownloadProgressEvent(downloadProgress);
            client.DownloadComplited -= new FtpClient.DownloadComplitedEvent(downloadDone);
            client.UploadProgress -= new FtpClient.UploadProgressEvent(client_UploadProgress);
            client.UploadComplited -= new FtpClient.UploadComplitedEvent(uploadDone);
            client.OnError -= new FtpClient.ErrorEvent(client_OnError);
            ftpInitiated = false;
            lblHost.Text = "Connection Closed to: " + client.FtpAddress; 
            writeMessage(client.FtpAddress, "Connection Closed to: " + client.FtpAddress,"Context" );
        }

        /// <summary>
        /// Appends one log line: an "Error: " prefix when messageType is "Error", then local time,
        /// host and message. Any other type, such as "Context" or "Contents", prints with no
        /// prefix. Example: ("host1", "Connected to: host1", "Context") gives "&lt;time&gt; host1:
        /// Connected to: host1". It touches txtMessage directly, so callers on other threads go
        /// through invokerWriteMessage; its own exceptions only reach the console.
        /// </summary>
        private void writeMessage(string sFtpAddres, string sMessage, string messageType)
        {

            try
            {
                string type = string.Empty;

                if (messageType == "Error")
                {
                    type = "Error: ";
                }
                this.txtMessage.Text += type
                    + DateTime.Now.ToLocalTime().ToString()
                    + " " + sFtpAddres + ": "
                    + sMessage + Environment.NewLine;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Raised on the uploading thread. Invoke blocks that thread until transferProgress has run
        /// on the UI thread.
        /// </summary>
        private void client_UploadProgress(string sFtpAddress, string sFileName, int iProgress)
        {
            invokerTransferProgress = new GeneralTransferProgress(transferProgress);
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(invokerTransferProgress, new object[] { sFtpAddress, "Uploading", sFileName, iProgress });
            }
            else
            {
                transferProgress(sFtpAddress, "Uploading", sFileName, iProgress);
            }
        }

        private void downloadProgress(string sFtpAddress, string sFileName, int iProgress)
        {
            invokerTransferProgress = new GeneralTransferProgress(transferProgress);
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(invokerTransferProgress, new object[] { sFtpAddress, "Downloading", sFileName, iProgress });
            }
            else
            {
                transferProgress(sFtpAddress, "Downloading", sFileName, iProgress);
            }
        }

        /// <summary>
        /// Updates the status bar and the matching grid row. Elapsed time is shown as H:M:S without
        /// zero padding; for example, 65 seconds reads "Duration: 0:1:5". A progress value outside
        /// the bar's range, a missing row or any other exception is caught and logged.
        /// </summary>
        private void transferProgress(string sFtpAddress, string sTransferType, string sFileName, int iProgress)
        {
            try
            {
                dtEnd = DateTime.Now;
                TimeSpan ts = dtEnd - dtStart;
                statLblTime.Text = "Duration: " + ts.Hours.ToString() + ":" + ts.Minutes.ToString() + ":" + ts.Seconds;
                statLblFileName.Text = sTransferType + " - " + sFileName + ": ";
                statPBDownload.Value = iProgress;
                List<FileInfoLib> listFile = (List<FileInfoLib>)dgTransfer.DataSource;
                FileInfoLib file = null;
                // Upload rows also match on host because the same file can be queued for several
                // hosts; download rows match on file name alone.
                if (sTransferType != "Downloading")
                {
                    file = listFile.Find(o => o.FileName == sFileName & o.FtpAddress == sFtpAddress);
                }
                else
                {
                    file = listFile.Find(o => o.FileName == sFileName);
                }

                // A blank Progress means this is the first event for the row, so a "Start" line is
                // logged once per file.
                if (file.Progress.Trim().Length == 0)
                {
                    writeMessage(sFtpAddress, "Start " + sTransferType + " " + sFileName, "Context");
                }

                // Stored as text such as "42%"; transferDone compares it with the exact string
                // "100%".
                file.Progress = iProgress.ToString() + "%";

                // Rebinding the same list and calling Refresh makes the grid repaint the changed
                // Progress cell.
                dgTransfer.DataSource = listFile;
                dgTransfer.Refresh();
            }
            catch (Exception ex)
            {
                writeMessage(sFtpAddress, ex.Message, "Error");
            }
        }

        private void downloadDone(string sFtpAddress, string sFileName)
        {
            invokerTransferDone = new GeneralTransferDone(transferDone);
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(invokerTransferDone, new object[] { sFtpAddress, "Downloaded", sFileName });
            }
            else
            {
                transferDone(sFtpAddress, "Downloaded", sFileName);
            }
        }

        private void uploadDone(string sFtpAddress, string sFileName)
        {
            invokerTransferDone = new GeneralTransferDone(transferDone);
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(invokerTransferDone, new object[] { sFtpAddress, "Uploaded", sFileName });
            }
            else
            {
                transferDone(sFtpAddress, "Uploaded", sFileName);
            }
        }

        /// <summary>
        /// Closes off a finished row. If Progress is already "100%", only the completion is logged.
        /// An upload that had started but stopped short, such as "87%", is taken as failed:
        /// Progress is cleared and a new single-file upload is started for that host with its saved
        /// connection from the group grid. Any other unfinished row, whether a download or an
        /// upload that never reported progress, is marked "100%" and logged as done.
        /// </summary>
        private void transferDone(string sFtpAddress, string sTransferType, string sFileName)
        {
            int count = 0;
            statLblFileName.Text = sTransferType + " - " + sFileName + ": ";
            List<FileInfoLib> listFile = (List<FileInfoLib>)dgTransfer.DataSource;
            FileInfoLib file = null;
            if (sTransferType == "Downloaded")
            {
                file = listFile.Find(o => o.FileName == sFileName);
            }
            else
            {
                file = listFile.Find(o => o.FileName == sFileName & o.FtpAddress == sFtpAddress);
            }

            if (file.Progress != "100%")
            {
                if ((sTransferType == "Uploaded") && (file.Progress.Length > 0 ))
                {
                    writeMessage(sFtpAddress, "Upload fail. Restarting upload for " + file.FileName, "Context");
                    List<FtpClientInfo> listClients = (List<FtpClientInfo>)dgvConnectionInfo.DataSource;
                    // The restart needs the host's saved credentials, taken from whatever list is
                    // bound to dgvConnectionInfo.
                    FtpClientInfo oClient = listClients.Find(o => o.FtpAddress == sFtpAddress);
                    List<FileInfoLib> listSingleFile = new List<FileInfoLib>();
                    file.Progress = string.Empty;
                    listSingleFile.Add(file);
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                    uploadJob = startClientThread(oClient, listSingleFile);
                    uploadThread = new Thread(uploadJob);
                    count++;
                    uploadThread.Name = oClient.FtpAddress + count.ToString();
                    writeMessage(uploadThread.Name, "Reinitiating thread", "Contents");
                    // transferDone runs on the UI thread through Invoke, so this one-second pause
                    // holds the UI before the restart is queued.
                    System.Threading.Thread.Sleep(1000);
                    bw.RunWorkerAsync(uploadThread);
                }
                else
                {
                    file.Progress = "100%";
                }
            }

            if (file.Progress == "100%")
            {
                writeMessage(sFtpAddress, sTransferType + " " + sFileName, "Context");
            }

            dgTransfer.DataSource = listFile;
            dgTransfer.Refresh();
        }

        private void client_OnError(string sFtpAddress, string sMessage)
        {
            invokerWriteMessage = new WriteMessage(this.writeMessage);
            if (txtMessage.InvokeRequired)
            {
                txtMessage.Invoke(invokerWriteMessage, new object[] { sFtpAddress, sMessage, "Error" });
            }
            else
            {
                writeMessage(sFtpAddress, sMessage, "Error");
            }
        }

        /// <summary>
        /// Concatenating the exception uses its ToString, so the log gets the type, message and
        /// stack trace.
        /// </summary>
        private void doclient_OnError(string sFtpAddress, string sFileName, Exception ex)
        {
            writeMessage(sFtpAddress, "File: " + sFileName + " " + ex, "Error");
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            this.trvMyComputer.Dispose();
            this.trvMyComputer = null;
        }

        #region - Event Region -

        /// <summary>
        /// Closes any earlier session, then connects with the current fields. Add to Upload Group
        /// is enabled only if the listing loaded. The success dialog appears only when the button
        /// reads "Test Connection", which is on the Upload Manager tab. Connect is then disabled
        /// until a field changes. When an exception occurs, the disable step is skipped and the
        /// message is shown.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                closeFtpClient();
                btnAddToUploadGroup.Enabled = getHostDirInfo(txtIPAddress.Text, txtUserName.Text, txtPassword.Text);
                if (btnConnect.Text != "Connect" && btnAddToUploadGroup.Enabled)
                {
                    System.Windows.Forms.MessageBox.Show("Connection succeeds");
                }
                btnConnect.Enabled = false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Copies the clicked saved connection into the text boxes and decrypts the stored
        /// password. Those assignments fire TextChanged, which runs validateConnectionInfo again.
        /// Errors such as a missing current row are logged.
        /// </summary>
        private void dgvConnectionInfo_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (((DataGridView)sender).CurrentRow.DataBoundItem == null) { return; }

                var row = ((FtpClientInfo)((DataGridView)sender).CurrentRow.DataBoundItem);
                txtIPAddress.Text = row.FtpAddress;
                txtUserName.Text = row.UserName;
                txtPassword.Text = HelperTools.Decoder.DecryptText(row.UserPassword);
            }
            catch (Exception EX)
            {
                writeMessage("", EX.Message, "Error");
            }

        }
        
         

        /// <summary>
        /// Dropping onto the local tree downloads the host tree's selection. Folders are refused.
        /// The target is the node under the cursor, or that node's parent when the node is a file;
        /// folder and drive paths end with a separator. After runDownload, clones of the dropped
        /// host nodes are added under the target for display.
        /// </summary>
        private void trvMyComputer_DragDrop(object sender, DragEventArgs e)
        {

            List<TreeNode> ListNodes = trvHost.SelectedNodes;
            dgTransfer.DataSource = null;


            if (!validateNodeTransfer(ListNodes))
            {
                System.Windows.Forms.MessageBox.Show("You can't transfer folders. Please open folder and select files individually.");
                return;
            }
         
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode DestinationNode = ((TreeView)sender).GetNodeAt(pt);
            if (DestinationNode == null) { return; }
            // Only folders and drive roots have a ToolTipText ending with the separator, so a drop
            // on a file falls back to its folder.
            if (!DestinationNode.ToolTipText.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                DestinationNode = DestinationNode.Parent;
            }   

            runDownload(DestinationNode.ToolTipText);

            try
            {
                foreach (TreeNode tn in ListNodes)
                {
                    // A clone is added only when the drag carries TreeNode data, the source node
                    // is in the other tree, and the target doesn't already hold it.
                    if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode")
                           && DestinationNode.TreeView != tn.TreeView 
                           && (!TreeViewMSL.Contains(DestinationNode.Nodes, tn)))
                    {
                        DestinationNode.Nodes.Add((TreeNode)tn.Clone());
                        trvMyComputer.ToggleNode(DestinationNode.Nodes[DestinationNode.Nodes.Count - 1], true);
                        trvMyComputer.ToggleNode(tn, false);
                        DestinationNode.Expand();
                    }
                }
            }
            catch (Exception ex)
            {
                writeMessage("", ex.Message, "Error");
            }
        }

        /// <summary>
        /// Returns false when any node is a folder. Nodes without a Tag, the local tree's nodes,
        /// are judged by a trailing separator in ToolTipText; nodes with a FileInfoLib Tag, the
        /// host tree's nodes, are judged by FileType. An empty list returns true.
        /// </summary>
        private bool validateNodeTransfer(List<TreeNode> listNodes )
        {

            foreach (TreeNode node in listNodes)
            {
                if (node.Tag == null)
                {
                    if (node.ToolTipText.EndsWith(Path.DirectorySeparatorChar.ToString())) { return false; } 
                }
                else 
                {
                    if (((FileInfoLib)node.Tag).FileType == FileInfoLib.FileTypeEnum.Directory)
                    {
                        return false;
                    }   
                }
            }
            return true;
        }

        /// <summary>
        /// Delete asks for confirmation and then removes the file on the server. The node is
        /// removed only when the server call returns true, and errors are shown in a message box.
        /// </summary>
        private void trvHost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    TreeNode selectedNode = ((TreeViewMSL)sender).SelectedNode;
                    if (System.Windows.Forms.MessageBox.Show("You are going to delete " + selectedNode.Text + " from the " + client.FtpAddress + ".  Are you sure?","Warning!!!",System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }

                    // FullPath joins node texts with the tree's PathSeparator, a backslash by
                    // default, and starts with the root's text. Removing that prefix leaves a path
                    // relative to the root. Example: "a.txt" inside "www" gives "www\a.txt".
                    if (client.DeleteFileOnServer(selectedNode.FullPath.Replace("..\\\\","")))
                    {
                        selectedNode.Remove();
                    }

                }
                catch (Exception EX)
                {
                    System.Windows.Forms.MessageBox.Show(EX.Message);
                }
            }
        }

        /// <summary>
        /// Returns the node under the drop point, moving from a host file node up to its folder.
        /// Nodes without a Tag, such as the root, are returned as they are, and a drop on empty
        /// space gives null.
        /// </summary>
        private TreeNode getDestinationNode(TreeViewMSL trv, DragEventArgs e)
        {
            Point pt = trv.PointToClient(new Point(e.X, e.Y));
            TreeNode DestinationNode = trv.GetNodeAt(pt);
            if (DestinationNode != null && DestinationNode.Tag != null && ((FileInfoLib)DestinationNode.Tag).FileType != FileInfoLib.FileTypeEnum.Directory)
            {
                DestinationNode = DestinationNode.Parent;
            }

            return DestinationNode;
        }

        /// <summary>
        /// Dropping onto the host tree uploads the local selection through the interactive client
        /// into the folder under the cursor. validateUpload shows its own message on failure. The
        /// folder's ToolTipText becomes the remote upload path, "" for the root. A plain node is
        /// then added per queued file. Exceptions are logged, including the one raised when Connect
        /// was never used and client is null.
        /// </summary>
        private void trvHost_DragDrop(object sender, DragEventArgs e)
        {
            if (!validateUpload())  { return; }

            dgTransfer.DataSource = null;
            TreeNode DestinationNode = getDestinationNode(trvHost,e);
            if (DestinationNode == null) { return; }
            try
            {
                // With an empty group name setClientInfoGrid returns at once, so manual uploads
                // add nothing to the saved connections.
                setClientInfoGrid("");
                List<FileInfoLib> UploadFilelist = setUploadList(DestinationNode, txtIPAddress.Text, DestinationNode.ToolTipText);
                if (UploadFilelist == null) { return; } //Case cancel upload operation
                client.UploadFilesAsinc(UploadFilelist);
                client.StartUploadFilesAsinc();

                foreach (FileInfoLib file in UploadFilelist)
                {
                    TreeNode tn = new TreeNode(file.FileName);
                    if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode")
                           && DestinationNode.TreeView != tn.TreeView
                           && (!TreeViewMSL.Contains(DestinationNode.Nodes, tn)))
                    {
                        DestinationNode.Nodes.Add(tn);
                        trvHost.ToggleNode(DestinationNode.Nodes[DestinationNode.Nodes.Count - 1], true);
                        trvHost.ToggleNode(tn, false);
                        DestinationNode.Expand();
                    }
                }
            }
            catch (Exception ex)
            {
                writeMessage("", ex.Message, "Error");
            }

        }

        /// <summary>
        /// Deletes the selected row's host from the current group in the XML file and rebinds the
        /// grid from the file. The grid itself has AllowUserToDeleteRows off, so this handler is
        /// the only way Delete removes a row.
        /// </summary>
        private void dgvConnectionInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (MessageBox.Show("Do you want delete selected row?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var row = ((FtpClientInfo)((DataGridView)sender).CurrentRow.DataBoundItem);
                    string groupName = cmbGroupNames.Text;
                    string connectName = row.FtpAddress;
                    deleteGroupRelatedConnections(groupName, connectName);
                    dgvConnectionInfo.DataSource = getFtpConnections(groupName);
                }
            }

            return;

        }

        /// <summary>
        /// Enter with a name not in the list adds the name after confirmation, selects it and
        /// appends it to the group file. Delete removes the typed or selected name from the combo
        /// box, rewrites the group file and drops every saved connection of that group.
        /// </summary>
        private void cmbGroupNames_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter )
            {
                if (cmbGroupNames.Items.IndexOf(this.cmbGroupNames.Text) < 0)
                {
                    if (MessageBox.Show("Selected item not in the list. Do you whant to add "
                        + cmbGroupNames.Text + " to the group?", "Attention", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        cmbGroupNames.Items.Add(cmbGroupNames.Text);
                        cmbGroupNames.SelectedItem = cmbGroupNames.Text;
                        saveGroupList(cmbGroupNames.Text);
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (MessageBox.Show("Do you want delete " + cmbGroupNames.Text + " from the group list? All contacts related to this group will be deleted!", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string groupName = cmbGroupNames.Text;
                    cmbGroupNames.Items.Remove(groupName);
                    deleteGroupList(groupName);
                }
            }
        }

        /// <summary>
        /// Requires a selected group, then saves the current connection fields into it.
        /// </summary>
        private void btnAddToUploadGroup_Click(object sender, EventArgs e)
        {
            if (this.cmbGroupNames.SelectedIndex < 0)
            {
                MessageBox.Show("Please select group"); return;
            }

            string groupName = cmbGroupNames.Text;
            setClientInfoGrid(groupName);
        }

        /// <summary>
        /// Saves the connection in the text boxes under sGroupName and shows it in the group grid.
        /// An empty name does nothing. The password is stored encrypted. The new entry is appended
        /// to the grid's list and to the XML file with no duplicate check, so adding the same host
        /// twice stores two entries.
        /// </summary>
        private void setClientInfoGrid(string sGroupName)
        {
            if (sGroupName == "") { return; }

            var connectionInfo = (List<FtpClientInfo>)dgvConnectionInfo.DataSource;
            dgvConnectionInfo.DataSource = null;

            FtpClientInfo oClient = new FtpClientInfo(txtIPAddress.Text, txtUserName.Text
                , HelperTools.Decoder.EncryptText(txtPassword.Text));

            oClient.GroupName = sGroupName;
            if (connectionInfo == null) { connectionInfo = new List<FtpClientInfo>(); }
            connectionInfo.Add(oClient);

            if (sGroupName.Length > 0)
            {
                FtpClientInfoToXml(oClient);
            }

            dgvConnectionInfo.DataSource = connectionInfo;
            dgvConnectionInfo.Refresh();
        }

        /// <summary>
        /// Rebinds the grid to the saved connections of the chosen group. Start Upload is enabled
        /// only when that gives at least one row.
        /// </summary>
        private void cmbGroupNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvConnectionInfo.DataSource = getFtpConnections(cmbGroupNames.Text);

            if (dgvConnectionInfo.RowCount == 0)
            {
                cmdStartUpload.Enabled = false;
            }
            else
            {
                cmdStartUpload.Enabled = true;
            }
        }

        #endregion

        private void tbUpload_Selected(object sender, TabControlEventArgs e)
        {
            // Index 1 is Upload Manager. Relabelling Connect to "Test Connection" is what makes
            // btnConnect_Click show its success dialog.
            if (e.TabPageIndex == 1)
            {
                btnAddToUploadGroup.Visible = true;
                btnConnect.Text = "Test Connection";
            }
            else
            {
                btnAddToUploadGroup.Visible = false;
                btnConnect.Text = "Connect";
            }
        }

        /// <summary>
        /// Each of the three connection fields calls validateConnectionInfo on every edit.
        /// </summary>
        private void txtIPAddress_TextChanged(object sender, EventArgs e)
        {
            validateConnectionInfo();
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            validateConnectionInfo();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            validateConnectionInfo();
        }

        /// <summary>
        /// Address and user name are required; the password may be empty. When both are filled,
        /// Connect is enabled and Add to Upload Group is disabled; otherwise the two are swapped.
        /// </summary>
        private void validateConnectionInfo()
        {
            if (txtIPAddress.Text.Length > 0 && txtUserName.Text.Length > 0)
            {
                setConnectButtons(true);
            }
            else
            {
                setConnectButtons(false);
            }
        }

        /// <summary>
        /// Uploads the local selection to every connection ticked in the group grid, after a
        /// warning that existing files will be overwritten. The transfer grid is cleared first, so
        /// setUploadList starts a new list and then gathers every host's rows. Each host gets its
        /// own client and thread, launched through a BackgroundWorker, with a one-second pause
        /// between hosts. A failure for one host is logged and the loop goes on to the next.
        /// </summary>
        private void cmdStartUpload_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string warning = "Since it automated upload process, all files with same name in uploaded folders will be overwritten with no warning. \nIf you want be in control of uploading process, please select manual transfer. \nDo you want to continue?";
                if (System.Windows.Forms.MessageBox.Show(warning
                    , "Warning!!!", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                dtStart = DateTime.Now;
                dgTransfer.DataSource = null;
                if (!validateUpload()) { return; }

                this.Refresh();
              
                // Only rows whose Selected flag is set are uploaded.
                var listToUpload = ((List<FtpClientInfo>)dgvConnectionInfo.DataSource).Where(clients => clients.Selected).ToList();

                foreach (FtpClientInfo oClient in listToUpload)
                {

                    try
                    {
                        List<FileInfoLib> listFiles = setUploadList(null, oClient.FtpAddress, "");

                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                        uploadJob = startClientThread(oClient, listFiles);
                        uploadThread = new Thread(uploadJob);
                        // The thread is named after the host, and that name appears in the log
                        // line and in bw_DoWork's error output.
                        uploadThread.Name = oClient.FtpAddress;

                        writeMessage(uploadThread.Name,"Initiating thread","Contents");
                        System.Threading.Thread.Sleep(1000);
                        bw.RunWorkerAsync(uploadThread);
                    }
                    catch
                    {

                        writeMessage(oClient.FtpAddress,"Connection to the host failed!","Error");
                    }

                }

                this.Refresh();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on a pool thread. It only starts the upload thread passed as the argument and waits
        /// a second; the upload itself runs on that thread, and a failure to start it goes to the
        /// console.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread oThread = (Thread)e.Argument;
            try
           {
               oThread.Start();
               System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + " " + oThread.Name);
            }
        }

        /// <summary>
        /// Builds a separate client for one host, with the decrypted saved password and its events
        /// wired to this form, and queues the files on it. The returned delegate keeps that client
        /// alive; no field holds it.
        /// </summary>
        private ThreadStart startClientThread(FtpClientInfo oClient, List<FileInfoLib> listFiles)
        {
            FtpClient client = getFtpClient(oClient.FtpAddress, oClient.UserName, HelperTools.Decoder.DecryptText(oClient.UserPassword));
            client.UploadFilesAsinc(listFiles);

            return new ThreadStart(client.StartUploadFilesAsinc);
        }

        #region - File Region -
        //===========================================================================
        //= F I L E  R E G I O N
        //===========================================================================

        private void saveGroupList(string sGroupName)
        {
            // Appends one line, creating the file if it doesn't exist.
            StreamWriter sw = new StreamWriter(sGroupFileName, true);
            sw.WriteLine(sGroupName);
            sw.Flush();
            sw.Close();
            sw = null;
        }

        private void deleteGroupList(string sGroupName)
        {
            // Rewrites the file from the combo box items; the caller removes the group from the
            // combo first, so the deleted name is left out.
            StreamWriter sw = new StreamWriter(sGroupFileName, false);

            foreach (string item in cmbGroupNames.Items)
            {
                sw.WriteLine(item);
            }

            deleteGroupRelatedConnections(sGroupName, "");

            sw.Flush();
            sw.Close();
            sw = null;
        }

        /// <summary>
        /// Keeps every connection of other groups. With sConnect empty, all of sGroupName's
        /// connections are dropped; otherwise only that group's entries with that address go,
        /// duplicates included. Example: group G holds h1 and h2, and sConnect "h1" keeps h2. The
        /// file is rewritten whole and the grid is unbound; if the file can't be read, nothing
        /// changes.
        /// </summary>
        private void deleteGroupRelatedConnections(string sGroupName, string sConnect)
        {
            List<FtpClientInfo> listFtpClients = XmlToClientInfo();
            if (listFtpClients == null) { return; }

            List<FtpClientInfo> listNewFtpClients = new List<FtpClientInfo>();

            foreach (FtpClientInfo client in listFtpClients)
            {
                if (client.GroupName != sGroupName)
                {
                    listNewFtpClients.Add(client);
                }
                else if (sConnect != "" && client.FtpAddress != sConnect)
                {
                    listNewFtpClients.Add(client);
                }
            }

            FtpClientInfoToXml(listNewFtpClients);
            dgvConnectionInfo.DataSource = null;

        }

        private string[] loadGroupList()
        {
            try
            {
                using (StreamReader sr = new StreamReader(sGroupFileName))
                {
                    // Removing CR and then splitting on LF with empty entries dropped reads CRLF
                    // and LF files alike and ignores blank lines.
                    string[] arrString = sr.ReadToEnd().Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    return arrString;
                }
            }
            catch
            {
                // Any read error, such as a missing file, gives null rather than an exception.
                return null;
            }
        }

        /// <summary>
        /// Matches group names exactly and case-sensitively. Returns null when the connection file
        /// can't be read and an empty list when no entry matches.
        /// </summary>
        private List<FtpClientInfo> getFtpConnections(string sGroupName)
        {
            var listAllConnections = XmlToClientInfo();
            var arrListGroup = new List<FtpClientInfo>();
            if (listAllConnections == null) { return null; }

            foreach (var item in listAllConnections)
            {
                if (item.GroupName == sGroupName)
                {
                    arrListGroup.Add(item);
                }
            }

            return arrListGroup;
        }

        #endregion

        #region - XML -

        /// <summary>
        /// Loads the whole connection file and deserializes it as List&lt;FtpClientInfo&gt;, with
        /// DTD processing prohibited. A missing or unparsable file gives null, which every caller
        /// treats as having no saved connections.
        /// </summary>
        public List<FtpClientInfo> XmlToClientInfo()
        {
            StreamReader ConnectionsStreamReader = null;
            StringReader ConnectionsStringReader = null;
            System.Xml.XmlTextReader xmlReader = null;

            try
            {
                ConnectionsStreamReader = File.OpenText(sConnectionsFileName);
                string Connections = ConnectionsStreamReader.ReadToEnd();

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<FtpClientInfo>));


                ConnectionsStringReader = new StringReader(Connections);

                xmlReader = new System.Xml.XmlTextReader(ConnectionsStringReader);
                xmlReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                return (List<FtpClientInfo>)serializer.Deserialize(xmlReader);
            }
            catch
            {
                return null;
            }
            finally
            {
                if (ConnectionsStringReader != null)
                {
                    ConnectionsStringReader.Close();
                }

                if (xmlReader != null)
                {
                    xmlReader.Close();
                }

                if (ConnectionsStreamReader != null)
                { ConnectionsStreamReader.Close(); }

                ConnectionsStreamReader = null;
                ConnectionsStringReader = null;
                xmlReader = null;
            }

        }

        private void FtpClientInfoToXml(List<FtpClientInfo> oClients)
        {

            MemoryStream memoryStream = null;
            TextWriter writer = null;
            // Opening with append false truncates the file at once, so if serialization fails the
            // file is left empty.
            StreamWriter sw = new StreamWriter(sConnectionsFileName, false);

            try
            {
                memoryStream = new MemoryStream();
                writer = new StreamWriter(memoryStream, System.Text.Encoding.UTF8);

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<FtpClientInfo>));

                System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
                // An empty prefix-to-namespace map keeps the serializer from adding its default
                // xsi and xsd namespace declarations to the root element.
                namespaces.Add("", "");

                serializer.Serialize(writer, oClients, namespaces);

                // Copies the serialized bytes out of the memory stream and decodes them as UTF-8
                // before writing them as text.
                int count = (int)memoryStream.Length;
                byte[] arr = new byte[count];
                memoryStream.Seek(0, SeekOrigin.Begin);
                memoryStream.Read(arr, 0, count);

                UTF8Encoding utf = new UTF8Encoding();

                sw.WriteLine(utf.GetString(arr).Trim());
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }

                if (writer != null)
                {
                    writer.Close();
                }

                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }

                sw = null;
            }
        }

        /// <summary>
        /// Read-modify-write of the whole file. An unreadable file starts a new list, so its
        /// previous contents are replaced by this single entry.
        /// </summary>
        private void FtpClientInfoToXml(FtpClientInfo oClient)
        {
            List<FtpClientInfo> arrList = this.XmlToClientInfo();
            if (arrList == null) { arrList = new List<FtpClientInfo>(); }
            arrList.Add(oClient);

            FtpClientInfoToXml(arrList);
        }

        #endregion


        //===========================================================================
        //= UTILS REGION
        //===========================================================================
        private bool validateConnection(string sIpAddress, string sUserName, string sPassword)
        {
            // Uses a one-off client with no event handlers and judges success only by GetFileList
            // leaving the message empty.
            FtpClient client = new FtpClient(sIpAddress, sUserName, sPassword);

            string message;
            
            client.GetFileList("", out message);
            client = null;

            if (message.Length > 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Checks that the local tree has a selection with no folders. On failure it shows the
        /// reason and returns false.
        /// </summary>
        private bool validateUpload()
        {
            try
            {
                List<TreeNode> ListNodes = this.trvMyComputer.SelectedNodes;
                if (ListNodes == null) { throw (new Exception("Please select files for upload")); }
                if (ListNodes.Count == 0) { throw (new Exception("Please select files for upload")); }
                if (!validateNodeTransfer(ListNodes)) { throw (new Exception("You can't transfer folders")); }

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new modeless About window on each click.
            Form aboutForm = new frmAbout(); 
            aboutForm.Show();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            // Errors from opening the help page, such as having no handler for it, are shown in a
            // message box.
            openUrl("http://ftpfriend.example/FtpFriend/FtpFriendPage.htm");
            }

            catch (Exception EX)
            {
                System.Windows.Forms.MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// A registered copy passes at once; otherwise the result depends on the trial check.
        /// </summary>
        private bool initValidRegistration()
        {
            string messageError = string.Empty;
            if (HelperTools.License.IsRegister(frmAbout.AssemblyTitle, ref messageError)) { return true; }
            else
            {
                return validateLicense(); //Check validate Licence
            }
        }

        #region - License Region -
        //==========================================================
        private bool validateLicense()
        {
            // Returns true with no message when ValidateEvaluation succeeds and reports 0 trial
            // days. When unRegistered comes back true, it asks for an activation email, activates,
            // and counts 15 days. A positive day count shows the remaining days, and the method
            // then returns ValidateEvaluation's own result. Zero or fewer days shows "expired" and
            // returns false. Example: a first run sets trialDays to 15 and shows "expires in 15
            // days".
            try
            {
                int trialDays = 0;
                bool unRegistered = false;
                bool retValue;

                retValue = HelperTools.License.ValidateEvaluation(frmAbout.AssemblyTitle, ref trialDays, ref unRegistered);
                if (retValue & trialDays == 0) { return true; }

                if (unRegistered)
                {
                    activateByEmail();
                    HelperTools.License.ActivateNow(frmAbout.AssemblyTitle);
                    trialDays = 15;
                }

                if (trialDays > 0)
                {
                    System.Windows.Forms.MessageBox.Show("This trial expires in " + trialDays + " days");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("This trial expired");
                    return false;
                }

                return retValue;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void activateByEmail()
        {
            try
            {
                string sEmail = string.Empty;
                // If the user gives no address, activation by email is skipped and the caller goes
                // on with ActivateNow.
                if (!frmAbout.getUserMail("Activation.", ref sEmail)) { return; }
                PayPalHelper.PayPalBuyNow.ActivateByEmail(sEmail, sSupportMail);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Opens the URL through the desktop's URL handler; Mono's shell execute does not reach xdg-open.
        /// </summary>
        private void openUrl(string sUrl)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The quotes keep a URL containing spaces or '&' as a single argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + sUrl + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(sUrl);
            }
        }

        private void supportMenuItem_Click(object sender, EventArgs e)
        {
           // The mail subject carries the value from HelperTools.CompTools.GetCPUId. Its spaces
           // are not URL-encoded and pass to openUrl as they are.
           openUrl("mailto:" + sSupportMail + "?Subject=(Do Not Delete#" + HelperTools.CompTools.GetCPUId() + ")");
        }

    }
}
