namespace FtpFriend
{
    partial class frmFtpClient
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFtpClient));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("BackUP", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Config.Msi", 1, 1);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Documents and Settings", 1, 1);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Games", 1, 1);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Inetpub", 1, 1);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("MSOCache", 1, 1);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Program Files", 1, 1);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Recovery", 1, 1);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("RECYCLER", 1, 1);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("System Volume Information", 1, 1);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Temp", 1, 1);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Test", 1, 1);
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("WINDOWS", 1, 1);
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("SampleResume.htm", 0, 0);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("AUTOEXEC.BAT", 0, 0);
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("CONFIG.SYS", 0, 0);
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Copy of Test.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("DSC_0050.jpg", 0, 0);
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Eye16 copy.jpg", 0, 0);
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("file.php", 0, 0);
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("form_handler.php", 0, 0);
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("frmActivate.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("frmActivateNew.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("FtpFriend_TemporaryKey.pfx", 0, 0);
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("GetDirInfoWindowsSample.txt", 0, 0);
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("google0000000000000000.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("index.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("NTDClient.log", 0, 0);
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("PayPal_IPN.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("POSTDATA.ATT", 0, 0);
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("POSTDATA1.ATT", 0, 0);
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("POSTDATA2.ATT", 0, 0);
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("robots.txt", 0, 0);
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("RTHDCPL_Dump.txt", 0, 0);
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Service1.cs", 0, 0);
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("SiteMap.xml", 0, 0);
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("Styles.css", 0, 0);
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Supported Features.htm", 0, 0);
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Test.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("TransactionCancelled.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("TransactionDone.html", 0, 0);
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("_DSC9027.jpg", 0, 0);
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("C:\\", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42});
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("BackUp", 1, 1);
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("Development", 1, 1);
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("DocumentAndSettingUser", 1, 1);
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("Download", 1, 1);
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("DownloadOld", 1, 1);
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("LookingForJob", 1, 1);
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("MyLookingForJobSite", 1, 1);
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("MyPix", 1, 1);
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("MyWorks", 1, 1);
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("RECYCLER", 1, 1);
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("SalePhotos", 1, 1);
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("System Volume Information", 1, 1);
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("Tests", 1, 1);
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("Windows", 1, 1);
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("needotnoshenia.txt", 0, 0);
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("Picture.jpg", 0, 0);
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("D:\\", new System.Windows.Forms.TreeNode[] {
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55,
            treeNode56,
            treeNode57,
            treeNode58,
            treeNode59});
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("E:\\");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("F:\\");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("Photos", 1, 1);
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("RECYCLER", 1, 1);
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("System Volume Information", 1, 1);
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("G:\\", new System.Windows.Forms.TreeNode[] {
            treeNode63,
            treeNode64,
            treeNode65});
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statLblFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.statPBDownload = new System.Windows.Forms.ToolStripProgressBar();
            this.statLblTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgTransfer = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTransfer = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddToUploadGroup = new System.Windows.Forms.Button();
            this.tbUpload = new System.Windows.Forms.TabControl();
            this.tbpUpload = new System.Windows.Forms.TabPage();
            this.trvHost = new WinControlsLib.TreeViewMSL();
            this.lblHost = new System.Windows.Forms.Label();
            this.tbpAutoUpload = new System.Windows.Forms.TabPage();
            this.cmdStartUpload = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbGroupNames = new System.Windows.Forms.ComboBox();
            this.dgvConnectionInfo = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trvMyComputer = new WinControlsLib.TreeViewMSL();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTransfer)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tbUpload.SuspendLayout();
            this.tbpUpload.SuspendLayout();
            this.tbpAutoUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnectionInfo)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.Enabled = false;
            this.btnConnect.Font = new System.Drawing.Font("Verdana", 8F);
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.Location = new System.Drawing.Point(10, 83);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(96, 20);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(93, 13);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(203, 20);
            this.txtIPAddress.TabIndex = 0;
            this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Ftp Address:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "UserName:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(93, 35);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(203, 20);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(7, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(93, 57);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(203, 20);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statLblFileName,
            this.statPBDownload,
            this.statLblTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 547);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(838, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statLblFileName
            // 
            this.statLblFileName.Name = "statLblFileName";
            this.statLblFileName.Size = new System.Drawing.Size(61, 17);
            this.statLblFileName.Text = "Status bar:";
            // 
            // statPBDownload
            // 
            this.statPBDownload.Name = "statPBDownload";
            this.statPBDownload.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.statPBDownload.Size = new System.Drawing.Size(100, 16);
            // 
            // statLblTime
            // 
            this.statLblTime.Name = "statLblTime";
            this.statLblTime.Size = new System.Drawing.Size(0, 17);
            // 
            // dgTransfer
            // 
            this.dgTransfer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTransfer.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgTransfer.Location = new System.Drawing.Point(5, 365);
            this.dgTransfer.Name = "dgTransfer";
            this.dgTransfer.Size = new System.Drawing.Size(412, 177);
            this.dgTransfer.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(2, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "My Computer";
            // 
            // lblTransfer
            // 
            this.lblTransfer.AutoSize = true;
            this.lblTransfer.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblTransfer.ForeColor = System.Drawing.Color.Black;
            this.lblTransfer.Location = new System.Drawing.Point(2, 349);
            this.lblTransfer.Name = "lblTransfer";
            this.lblTransfer.Size = new System.Drawing.Size(109, 13);
            this.lblTransfer.TabIndex = 19;
            this.lblTransfer.Text = "Transfer Progress";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAddToUploadGroup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtIPAddress);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8F);
            this.groupBox1.Location = new System.Drawing.Point(5, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(307, 112);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection Info";
            // 
            // btnAddToUploadGroup
            // 
            this.btnAddToUploadGroup.Enabled = false;
            this.btnAddToUploadGroup.Font = new System.Drawing.Font("Verdana", 8F);
            this.btnAddToUploadGroup.ForeColor = System.Drawing.Color.Black;
            this.btnAddToUploadGroup.Location = new System.Drawing.Point(112, 83);
            this.btnAddToUploadGroup.Name = "btnAddToUploadGroup";
            this.btnAddToUploadGroup.Size = new System.Drawing.Size(152, 20);
            this.btnAddToUploadGroup.TabIndex = 8;
            this.btnAddToUploadGroup.Text = "Add to Upload Group";
            this.btnAddToUploadGroup.UseVisualStyleBackColor = true;
            this.btnAddToUploadGroup.Visible = false;
            this.btnAddToUploadGroup.Click += new System.EventHandler(this.btnAddToUploadGroup_Click);
            // 
            // tbUpload
            // 
            this.tbUpload.Controls.Add(this.tbpUpload);
            this.tbUpload.Controls.Add(this.tbpAutoUpload);
            this.tbUpload.Font = new System.Drawing.Font("Verdana", 8F);
            this.tbUpload.Location = new System.Drawing.Point(421, 28);
            this.tbUpload.Name = "tbUpload";
            this.tbUpload.SelectedIndex = 0;
            this.tbUpload.Size = new System.Drawing.Size(405, 325);
            this.tbUpload.TabIndex = 25;
            this.tbUpload.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbUpload_Selected);
            // 
            // tbpUpload
            // 
            this.tbpUpload.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbpUpload.Controls.Add(this.trvHost);
            this.tbpUpload.Controls.Add(this.lblHost);
            this.tbpUpload.Location = new System.Drawing.Point(4, 22);
            this.tbpUpload.Name = "tbpUpload";
            this.tbpUpload.Padding = new System.Windows.Forms.Padding(3);
            this.tbpUpload.Size = new System.Drawing.Size(397, 299);
            this.tbpUpload.TabIndex = 0;
            this.tbpUpload.Text = "Manual transfer";
            // 
            // trvHost
            // 
            this.trvHost.AllowDrop = true;
            this.trvHost.DefaultDir = null;
            this.trvHost.ImageIndex = 0;
            this.trvHost.Location = new System.Drawing.Point(6, 108);
            this.trvHost.Name = "trvHost";
            this.trvHost.SelectedImageIndex = 0;
            this.trvHost.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("trvHost.SelectedNodes")));
            this.trvHost.Size = new System.Drawing.Size(385, 187);
            this.trvHost.TabIndex = 22;
            this.trvHost.TreeViewType = WinControlsLib.TreeViewMSL.TreeViewTypeEnum.Host;
            this.trvHost.DoubleClick += new System.EventHandler(this.trvHost_DoubleClick);
            this.trvHost.DragDrop += new System.Windows.Forms.DragEventHandler(this.trvHost_DragDrop);
            this.trvHost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvHost_KeyDown);
            this.trvHost.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvHost_AfterExpand);
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHost.ForeColor = System.Drawing.Color.Black;
            this.lblHost.Location = new System.Drawing.Point(6, 79);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(29, 13);
            this.lblHost.TabIndex = 21;
            this.lblHost.Text = "Host";
            // 
            // tbpAutoUpload
            // 
            this.tbpAutoUpload.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbpAutoUpload.Controls.Add(this.cmdStartUpload);
            this.tbpAutoUpload.Controls.Add(this.label6);
            this.tbpAutoUpload.Controls.Add(this.label5);
            this.tbpAutoUpload.Controls.Add(this.cmbGroupNames);
            this.tbpAutoUpload.Controls.Add(this.dgvConnectionInfo);
            this.tbpAutoUpload.Location = new System.Drawing.Point(4, 22);
            this.tbpAutoUpload.Name = "tbpAutoUpload";
            this.tbpAutoUpload.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAutoUpload.Size = new System.Drawing.Size(397, 319);
            this.tbpAutoUpload.TabIndex = 1;
            this.tbpAutoUpload.Text = "Upload Manager";
            // 
            // cmdStartUpload
            // 
            this.cmdStartUpload.Enabled = false;
            this.cmdStartUpload.Font = new System.Drawing.Font("Verdana", 8F);
            this.cmdStartUpload.ForeColor = System.Drawing.Color.Black;
            this.cmdStartUpload.Location = new System.Drawing.Point(284, 22);
            this.cmdStartUpload.Name = "cmdStartUpload";
            this.cmdStartUpload.Size = new System.Drawing.Size(96, 21);
            this.cmdStartUpload.TabIndex = 21;
            this.cmdStartUpload.Text = "Start Upload";
            this.cmdStartUpload.UseVisualStyleBackColor = true;
            this.cmdStartUpload.Click += new System.EventHandler(this.cmdStartUpload_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "List of Hosts:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(109, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Select/Manage Upload Groups:";
            // 
            // cmbGroupNames
            // 
            this.cmbGroupNames.Font = new System.Drawing.Font("Verdana", 8F);
            this.cmbGroupNames.FormattingEnabled = true;
            this.cmbGroupNames.Location = new System.Drawing.Point(112, 22);
            this.cmbGroupNames.Name = "cmbGroupNames";
            this.cmbGroupNames.Size = new System.Drawing.Size(166, 21);
            this.cmbGroupNames.TabIndex = 18;
            this.cmbGroupNames.SelectedIndexChanged += new System.EventHandler(this.cmbGroupNames_SelectedIndexChanged);
            this.cmbGroupNames.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGroupNames_KeyDown);
            // 
            // dgvConnectionInfo
            // 
            this.dgvConnectionInfo.AllowUserToDeleteRows = false;
            this.dgvConnectionInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConnectionInfo.Location = new System.Drawing.Point(6, 59);
            this.dgvConnectionInfo.Name = "dgvConnectionInfo";
            this.dgvConnectionInfo.Size = new System.Drawing.Size(385, 254);
            this.dgvConnectionInfo.TabIndex = 17;
            this.dgvConnectionInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvConnectionInfo_MouseClick);
            this.dgvConnectionInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvConnectionInfo_KeyDown);
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.txtMessage.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.txtMessage.Location = new System.Drawing.Point(431, 365);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(395, 176);
            this.txtMessage.TabIndex = 26;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(838, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(102, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.quitToolStripMenuItem.Text = "&Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.supportMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 8F);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Name = "supportMenuItem";
            this.supportMenuItem.Size = new System.Drawing.Size(136, 22);
            this.supportMenuItem.Text = "&Support";
            this.supportMenuItem.Click += new System.EventHandler(this.supportMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // trvMyComputer
            // 
            this.trvMyComputer.AllowDrop = true;
            this.trvMyComputer.DefaultDir = null;
            this.trvMyComputer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvMyComputer.ImageIndex = 0;
            this.trvMyComputer.Location = new System.Drawing.Point(5, 158);
            this.trvMyComputer.Name = "trvMyComputer";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "BackUP";
            treeNode1.ToolTipText = "C:\\BackUP\\";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "";
            treeNode2.SelectedImageIndex = 1;
            treeNode2.Text = "Config.Msi";
            treeNode2.ToolTipText = "C:\\Config.Msi\\";
            treeNode3.ImageIndex = 1;
            treeNode3.Name = "";
            treeNode3.SelectedImageIndex = 1;
            treeNode3.Text = "Documents and Settings";
            treeNode3.ToolTipText = "C:\\Documents and Settings\\";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "Games";
            treeNode4.ToolTipText = "C:\\Games\\";
            treeNode5.ImageIndex = 1;
            treeNode5.Name = "";
            treeNode5.SelectedImageIndex = 1;
            treeNode5.Text = "Inetpub";
            treeNode5.ToolTipText = "C:\\Inetpub\\";
            treeNode6.ImageIndex = 1;
            treeNode6.Name = "";
            treeNode6.SelectedImageIndex = 1;
            treeNode6.Text = "MSOCache";
            treeNode6.ToolTipText = "C:\\MSOCache\\";
            treeNode7.ImageIndex = 1;
            treeNode7.Name = "";
            treeNode7.SelectedImageIndex = 1;
            treeNode7.Text = "Program Files";
            treeNode7.ToolTipText = "C:\\Program Files\\";
            treeNode8.ImageIndex = 1;
            treeNode8.Name = "";
            treeNode8.SelectedImageIndex = 1;
            treeNode8.Text = "Recovery";
            treeNode8.ToolTipText = "C:\\Recovery\\";
            treeNode9.ImageIndex = 1;
            treeNode9.Name = "";
            treeNode9.SelectedImageIndex = 1;
            treeNode9.Text = "RECYCLER";
            treeNode9.ToolTipText = "C:\\RECYCLER\\";
            treeNode10.ImageIndex = 1;
            treeNode10.Name = "";
            treeNode10.SelectedImageIndex = 1;
            treeNode10.Text = "System Volume Information";
            treeNode10.ToolTipText = "C:\\System Volume Information\\";
            treeNode11.ImageIndex = 1;
            treeNode11.Name = "";
            treeNode11.SelectedImageIndex = 1;
            treeNode11.Text = "Temp";
            treeNode11.ToolTipText = "C:\\Temp\\";
            treeNode12.ImageIndex = 1;
            treeNode12.Name = "";
            treeNode12.SelectedImageIndex = 1;
            treeNode12.Text = "Test";
            treeNode12.ToolTipText = "C:\\Test\\";
            treeNode13.ImageIndex = 1;
            treeNode13.Name = "";
            treeNode13.SelectedImageIndex = 1;
            treeNode13.Text = "WINDOWS";
            treeNode13.ToolTipText = "C:\\WINDOWS\\";
            treeNode14.ImageIndex = 0;
            treeNode14.Name = "";
            treeNode14.SelectedImageIndex = 0;
            treeNode14.Text = "SampleResume.htm";
            treeNode14.ToolTipText = "C:\\SampleResume.htm";
            treeNode15.ImageIndex = 0;
            treeNode15.Name = "";
            treeNode15.SelectedImageIndex = 0;
            treeNode15.Text = "AUTOEXEC.BAT";
            treeNode15.ToolTipText = "C:\\AUTOEXEC.BAT";
            treeNode16.ImageIndex = 0;
            treeNode16.Name = "";
            treeNode16.SelectedImageIndex = 0;
            treeNode16.Text = "CONFIG.SYS";
            treeNode16.ToolTipText = "C:\\CONFIG.SYS";
            treeNode17.ImageIndex = 0;
            treeNode17.Name = "";
            treeNode17.SelectedImageIndex = 0;
            treeNode17.Text = "Copy of Test.html";
            treeNode17.ToolTipText = "C:\\Copy of Test.html";
            treeNode18.ImageIndex = 0;
            treeNode18.Name = "";
            treeNode18.SelectedImageIndex = 0;
            treeNode18.Text = "DSC_0050.jpg";
            treeNode18.ToolTipText = "C:\\DSC_0050.jpg";
            treeNode19.ImageIndex = 0;
            treeNode19.Name = "";
            treeNode19.SelectedImageIndex = 0;
            treeNode19.Text = "Eye16 copy.jpg";
            treeNode19.ToolTipText = "C:\\Eye16 copy.jpg";
            treeNode20.ImageIndex = 0;
            treeNode20.Name = "";
            treeNode20.SelectedImageIndex = 0;
            treeNode20.Text = "file.php";
            treeNode20.ToolTipText = "C:\\file.php";
            treeNode21.ImageIndex = 0;
            treeNode21.Name = "";
            treeNode21.SelectedImageIndex = 0;
            treeNode21.Text = "form_handler.php";
            treeNode21.ToolTipText = "C:\\form_handler.php";
            treeNode22.ImageIndex = 0;
            treeNode22.Name = "";
            treeNode22.SelectedImageIndex = 0;
            treeNode22.Text = "frmActivate.html";
            treeNode22.ToolTipText = "C:\\frmActivate.html";
            treeNode23.ImageIndex = 0;
            treeNode23.Name = "";
            treeNode23.SelectedImageIndex = 0;
            treeNode23.Text = "frmActivateNew.html";
            treeNode23.ToolTipText = "C:\\frmActivateNew.html";
            treeNode24.ImageIndex = 0;
            treeNode24.Name = "";
            treeNode24.SelectedImageIndex = 0;
            treeNode24.Text = "FtpFriend_TemporaryKey.pfx";
            treeNode24.ToolTipText = "C:\\FtpFriend_TemporaryKey.pfx";
            treeNode25.ImageIndex = 0;
            treeNode25.Name = "";
            treeNode25.SelectedImageIndex = 0;
            treeNode25.Text = "GetDirInfoWindowsSample.txt";
            treeNode25.ToolTipText = "C:\\GetDirInfoWindowsSample.txt";
            treeNode26.ImageIndex = 0;
            treeNode26.Name = "";
            treeNode26.SelectedImageIndex = 0;
            treeNode26.Text = "google0000000000000000.html";
            treeNode26.ToolTipText = "C:\\google0000000000000000.html";
            treeNode27.ImageIndex = 0;
            treeNode27.Name = "";
            treeNode27.SelectedImageIndex = 0;
            treeNode27.Text = "index.html";
            treeNode27.ToolTipText = "C:\\index.html";
            treeNode28.ImageIndex = 0;
            treeNode28.Name = "";
            treeNode28.SelectedImageIndex = 0;
            treeNode28.Text = "NTDClient.log";
            treeNode28.ToolTipText = "C:\\NTDClient.log";
            treeNode29.ImageIndex = 0;
            treeNode29.Name = "";
            treeNode29.SelectedImageIndex = 0;
            treeNode29.Text = "PayPal_IPN.html";
            treeNode29.ToolTipText = "C:\\PayPal_IPN.html";
            treeNode30.ImageIndex = 0;
            treeNode30.Name = "";
            treeNode30.SelectedImageIndex = 0;
            treeNode30.Text = "POSTDATA.ATT";
            treeNode30.ToolTipText = "C:\\POSTDATA.ATT";
            treeNode31.ImageIndex = 0;
            treeNode31.Name = "";
            treeNode31.SelectedImageIndex = 0;
            treeNode31.Text = "POSTDATA1.ATT";
            treeNode31.ToolTipText = "C:\\POSTDATA1.ATT";
            treeNode32.ImageIndex = 0;
            treeNode32.Name = "";
            treeNode32.SelectedImageIndex = 0;
            treeNode32.Text = "POSTDATA2.ATT";
            treeNode32.ToolTipText = "C:\\POSTDATA2.ATT";
            treeNode33.ImageIndex = 0;
            treeNode33.Name = "";
            treeNode33.SelectedImageIndex = 0;
            treeNode33.Text = "robots.txt";
            treeNode33.ToolTipText = "C:\\robots.txt";
            treeNode34.ImageIndex = 0;
            treeNode34.Name = "";
            treeNode34.SelectedImageIndex = 0;
            treeNode34.Text = "RTHDCPL_Dump.txt";
            treeNode34.ToolTipText = "C:\\RTHDCPL_Dump.txt";
            treeNode35.ImageIndex = 0;
            treeNode35.Name = "";
            treeNode35.SelectedImageIndex = 0;
            treeNode35.Text = "Service1.cs";
            treeNode35.ToolTipText = "C:\\Service1.cs";
            treeNode36.ImageIndex = 0;
            treeNode36.Name = "";
            treeNode36.SelectedImageIndex = 0;
            treeNode36.Text = "SiteMap.xml";
            treeNode36.ToolTipText = "C:\\SiteMap.xml";
            treeNode37.ImageIndex = 0;
            treeNode37.Name = "";
            treeNode37.SelectedImageIndex = 0;
            treeNode37.Text = "Styles.css";
            treeNode37.ToolTipText = "C:\\Styles.css";
            treeNode38.ImageIndex = 0;
            treeNode38.Name = "";
            treeNode38.SelectedImageIndex = 0;
            treeNode38.Text = "Supported Features.htm";
            treeNode38.ToolTipText = "C:\\Supported Features.htm";
            treeNode39.ImageIndex = 0;
            treeNode39.Name = "";
            treeNode39.SelectedImageIndex = 0;
            treeNode39.Text = "Test.html";
            treeNode39.ToolTipText = "C:\\Test.html";
            treeNode40.ImageIndex = 0;
            treeNode40.Name = "";
            treeNode40.SelectedImageIndex = 0;
            treeNode40.Text = "TransactionCancelled.html";
            treeNode40.ToolTipText = "C:\\TransactionCancelled.html";
            treeNode41.ImageIndex = 0;
            treeNode41.Name = "";
            treeNode41.SelectedImageIndex = 0;
            treeNode41.Text = "TransactionDone.html";
            treeNode41.ToolTipText = "C:\\TransactionDone.html";
            treeNode42.ImageIndex = 0;
            treeNode42.Name = "";
            treeNode42.SelectedImageIndex = 0;
            treeNode42.Text = "_DSC9027.jpg";
            treeNode42.ToolTipText = "C:\\_DSC9027.jpg";
            treeNode43.ImageIndex = 3;
            treeNode43.Name = "C:\\";
            treeNode43.Text = "C:\\";
            treeNode43.ToolTipText = "C:\\";
            treeNode44.ImageIndex = 1;
            treeNode44.Name = "";
            treeNode44.SelectedImageIndex = 1;
            treeNode44.Text = "BackUp";
            treeNode44.ToolTipText = "D:\\BackUp\\";
            treeNode45.ImageIndex = 1;
            treeNode45.Name = "";
            treeNode45.SelectedImageIndex = 1;
            treeNode45.Text = "Development";
            treeNode45.ToolTipText = "D:\\Development\\";
            treeNode46.ImageIndex = 1;
            treeNode46.Name = "";
            treeNode46.SelectedImageIndex = 1;
            treeNode46.Text = "DocumentAndSettingUser";
            treeNode46.ToolTipText = "D:\\DocumentAndSettingUser\\";
            treeNode47.ImageIndex = 1;
            treeNode47.Name = "";
            treeNode47.SelectedImageIndex = 1;
            treeNode47.Text = "Download";
            treeNode47.ToolTipText = "D:\\Download\\";
            treeNode48.ImageIndex = 1;
            treeNode48.Name = "";
            treeNode48.SelectedImageIndex = 1;
            treeNode48.Text = "DownloadOld";
            treeNode48.ToolTipText = "D:\\DownloadOld\\";
            treeNode49.ImageIndex = 1;
            treeNode49.Name = "";
            treeNode49.SelectedImageIndex = 1;
            treeNode49.Text = "LookingForJob";
            treeNode49.ToolTipText = "D:\\LookingForJob\\";
            treeNode50.ImageIndex = 1;
            treeNode50.Name = "";
            treeNode50.SelectedImageIndex = 1;
            treeNode50.Text = "MyLookingForJobSite";
            treeNode50.ToolTipText = "D:\\MyLookingForJobSite\\";
            treeNode51.ImageIndex = 1;
            treeNode51.Name = "";
            treeNode51.SelectedImageIndex = 1;
            treeNode51.Text = "MyPix";
            treeNode51.ToolTipText = "D:\\MyPix\\";
            treeNode52.ImageIndex = 1;
            treeNode52.Name = "";
            treeNode52.SelectedImageIndex = 1;
            treeNode52.Text = "MyWorks";
            treeNode52.ToolTipText = "D:\\MyWorks\\";
            treeNode53.ImageIndex = 1;
            treeNode53.Name = "";
            treeNode53.SelectedImageIndex = 1;
            treeNode53.Text = "RECYCLER";
            treeNode53.ToolTipText = "D:\\RECYCLER\\";
            treeNode54.ImageIndex = 1;
            treeNode54.Name = "";
            treeNode54.SelectedImageIndex = 1;
            treeNode54.Text = "SalePhotos";
            treeNode54.ToolTipText = "D:\\SalePhotos\\";
            treeNode55.ImageIndex = 1;
            treeNode55.Name = "";
            treeNode55.SelectedImageIndex = 1;
            treeNode55.Text = "System Volume Information";
            treeNode55.ToolTipText = "D:\\System Volume Information\\";
            treeNode56.ImageIndex = 1;
            treeNode56.Name = "";
            treeNode56.SelectedImageIndex = 1;
            treeNode56.Text = "Tests";
            treeNode56.ToolTipText = "D:\\Tests\\";
            treeNode57.ImageIndex = 1;
            treeNode57.Name = "";
            treeNode57.SelectedImageIndex = 1;
            treeNode57.Text = "Windows";
            treeNode57.ToolTipText = "D:\\Windows\\";
            treeNode58.ImageIndex = 0;
            treeNode58.Name = "";
            treeNode58.SelectedImageIndex = 0;
            treeNode58.Text = "needotnoshenia.txt";
            treeNode58.ToolTipText = "D:\\needotnoshenia.txt";
            treeNode59.ImageIndex = 0;
            treeNode59.Name = "";
            treeNode59.SelectedImageIndex = 0;
            treeNode59.Text = "Picture.jpg";
            treeNode59.ToolTipText = "D:\\Picture.jpg";
            treeNode60.ImageIndex = 3;
            treeNode60.Name = "D:\\";
            treeNode60.Text = "D:\\";
            treeNode60.ToolTipText = "D:\\";
            treeNode61.ImageIndex = 4;
            treeNode61.Name = "E:\\";
            treeNode61.Text = "E:\\";
            treeNode61.ToolTipText = "E:\\";
            treeNode62.ImageIndex = 3;
            treeNode62.Name = "F:\\";
            treeNode62.Text = "F:\\";
            treeNode62.ToolTipText = "F:\\";
            treeNode63.ImageIndex = 1;
            treeNode63.Name = "";
            treeNode63.SelectedImageIndex = 1;
            treeNode63.Text = "Photos";
            treeNode63.ToolTipText = "G:\\Photos\\";
            treeNode64.ImageIndex = 1;
            treeNode64.Name = "";
            treeNode64.SelectedImageIndex = 1;
            treeNode64.Text = "RECYCLER";
            treeNode64.ToolTipText = "G:\\RECYCLER\\";
            treeNode65.ImageIndex = 1;
            treeNode65.Name = "";
            treeNode65.SelectedImageIndex = 1;
            treeNode65.Text = "System Volume Information";
            treeNode65.ToolTipText = "G:\\System Volume Information\\";
            treeNode66.ImageIndex = 3;
            treeNode66.Name = "G:\\";
            treeNode66.Text = "G:\\";
            treeNode66.ToolTipText = "G:\\";
            this.trvMyComputer.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode43,
            treeNode60,
            treeNode61,
            treeNode62,
            treeNode66});
            this.trvMyComputer.SelectedImageIndex = 0;
            this.trvMyComputer.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("trvMyComputer.SelectedNodes")));
            this.trvMyComputer.Size = new System.Drawing.Size(410, 187);
            this.trvMyComputer.TabIndex = 21;
            this.trvMyComputer.TreeViewType = WinControlsLib.TreeViewMSL.TreeViewTypeEnum.MyComputer;
            this.trvMyComputer.DragDrop += new System.Windows.Forms.DragEventHandler(this.trvMyComputer_DragDrop);
            // 
            // frmFtpClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.ClientSize = new System.Drawing.Size(838, 569);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.tbUpload);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.trvMyComputer);
            this.Controls.Add(this.lblTransfer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgTransfer);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmFtpClient";
            this.Text = "Ftp Friend";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTransfer)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbUpload.ResumeLayout(false);
            this.tbpUpload.ResumeLayout(false);
            this.tbpUpload.PerformLayout();
            this.tbpAutoUpload.ResumeLayout(false);
            this.tbpAutoUpload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnectionInfo)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statLblFileName;
        private System.Windows.Forms.ToolStripProgressBar statPBDownload;
        private System.Windows.Forms.DataGridView dgTransfer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTransfer;
        private WinControlsLib.TreeViewMSL trvMyComputer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAddToUploadGroup;
        private System.Windows.Forms.TabControl tbUpload;
        private System.Windows.Forms.TabPage tbpUpload;
        private WinControlsLib.TreeViewMSL trvHost;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TabPage tbpAutoUpload;
        private System.Windows.Forms.DataGridView dgvConnectionInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbGroupNames;
        private System.Windows.Forms.ToolStripStatusLabel statLblTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdStartUpload;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
    }
}
