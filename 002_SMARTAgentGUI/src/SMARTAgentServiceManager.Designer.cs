namespace SMARTAgentGUI
{
    partial class SMARTAgentServiceManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (_remotingClient != null)
            {
                _remotingClient.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMARTAgentServiceManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SMARTAgentNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayIconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tablMainControl = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.grbBxStatus = new System.Windows.Forms.GroupBox();
            this.btnServiceController = new System.Windows.Forms.Button();
            this._lblBytesReceived = new System.Windows.Forms.Label();
            this._lblBytesSent = new System.Windows.Forms.Label();
            this.lblBytesReceived = new System.Windows.Forms.Label();
            this.lblBytesSent = new System.Windows.Forms.Label();
            this._lblZ4HubStatus = new System.Windows.Forms.Label();
            this.lblZ4Status = new System.Windows.Forms.Label();
            this.lblServiceStatus = new System.Windows.Forms.Label();
            this._lblServiceStatus = new System.Windows.Forms.Label();
            this.grbBxConfiguration = new System.Windows.Forms.GroupBox();
            this.txtConnectionTimeout = new System.Windows.Forms.Label();
            this.lblConnectionTimeout = new System.Windows.Forms.Label();
            this.txtUpdateInterval = new System.Windows.Forms.Label();
            this.lblUpdateInterval = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.txtServerAddress = new System.Windows.Forms.TextBox();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.lblServerAddress = new System.Windows.Forms.Label();
            this.tabLogging = new System.Windows.Forms.TabPage();
            this.dgLogViewer = new System.Windows.Forms.DataGridView();
            this.DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statsTimer = new System.Windows.Forms.Timer(this.components);
            this.SmartServiceController = new System.ServiceProcess.ServiceController();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLastUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.serverStartStopBackgroudWorker = new System.ComponentModel.BackgroundWorker();
            this.toolStripTimerLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.trayIconContextMenuStrip.SuspendLayout();
            this.tablMainControl.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grbBxStatus.SuspendLayout();
            this.grbBxConfiguration.SuspendLayout();
            this.tabLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLogViewer)).BeginInit();
            this.contextMenuLog.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // SMARTAgentNotifyIcon
            // 
            this.SMARTAgentNotifyIcon.ContextMenuStrip = this.trayIconContextMenuStrip;
            this.SMARTAgentNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("SMARTAgentNotifyIcon.Icon")));
            this.SMARTAgentNotifyIcon.Text = "JaldaZa SMART Agent";
            this.SMARTAgentNotifyIcon.Visible = true;
            this.SMARTAgentNotifyIcon.DoubleClick += new System.EventHandler(this.OnSmartAgentNotifyIcon_DoubleClick);
            // 
            // trayIconContextMenuStrip
            // 
            this.trayIconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.logViewerToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripSeparator1,
            this.menuItemExit});
            this.trayIconContextMenuStrip.Name = "trayIconContextMenuStrip";
            this.trayIconContextMenuStrip.Size = new System.Drawing.Size(133, 98);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // logViewerToolStripMenuItem
            // 
            this.logViewerToolStripMenuItem.Name = "logViewerToolStripMenuItem";
            this.logViewerToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.logViewerToolStripMenuItem.Text = "&Log Viewer";
            this.logViewerToolStripMenuItem.Click += new System.EventHandler(this.OnLogViewerToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(132, 22);
            this.menuItemExit.Text = "E&xit";
            this.menuItemExit.Click += new System.EventHandler(this.OnMenuItemExit_Click);
            // 
            // tablMainControl
            // 
            this.tablMainControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tablMainControl.Controls.Add(this.tabSettings);
            this.tablMainControl.Controls.Add(this.tabLogging);
            this.tablMainControl.Location = new System.Drawing.Point(0, 0);
            this.tablMainControl.Name = "tablMainControl";
            this.tablMainControl.SelectedIndex = 0;
            this.tablMainControl.Size = new System.Drawing.Size(652, 292);
            this.tablMainControl.TabIndex = 0;
            // 
            // tabSettings
            // 
            this.tabSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSettings.Controls.Add(this.grbBxStatus);
            this.tabSettings.Controls.Add(this.grbBxConfiguration);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(644, 266);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // grbBxStatus
            // 
            this.grbBxStatus.Controls.Add(this.btnServiceController);
            this.grbBxStatus.Controls.Add(this._lblBytesReceived);
            this.grbBxStatus.Controls.Add(this._lblBytesSent);
            this.grbBxStatus.Controls.Add(this.lblBytesReceived);
            this.grbBxStatus.Controls.Add(this.lblBytesSent);
            this.grbBxStatus.Controls.Add(this._lblZ4HubStatus);
            this.grbBxStatus.Controls.Add(this.lblZ4Status);
            this.grbBxStatus.Controls.Add(this.lblServiceStatus);
            this.grbBxStatus.Controls.Add(this._lblServiceStatus);
            this.grbBxStatus.Location = new System.Drawing.Point(310, 11);
            this.grbBxStatus.Name = "grbBxStatus";
            this.grbBxStatus.Size = new System.Drawing.Size(325, 199);
            this.grbBxStatus.TabIndex = 1;
            this.grbBxStatus.TabStop = false;
            this.grbBxStatus.Text = "Status";
            // 
            // btnServiceController
            // 
            this.btnServiceController.Enabled = false;
            this.btnServiceController.Location = new System.Drawing.Point(144, 118);
            this.btnServiceController.Name = "btnServiceController";
            this.btnServiceController.Size = new System.Drawing.Size(117, 23);
            this.btnServiceController.TabIndex = 8;
            this.btnServiceController.Text = "Start Service";
            this.btnServiceController.UseVisualStyleBackColor = true;
            this.btnServiceController.Click += new System.EventHandler(this.btnServiceController_Click);
            // 
            // _lblBytesReceived
            // 
            this._lblBytesReceived.AutoSize = true;
            this._lblBytesReceived.Location = new System.Drawing.Point(141, 92);
            this._lblBytesReceived.Name = "_lblBytesReceived";
            this._lblBytesReceived.Size = new System.Drawing.Size(0, 13);
            this._lblBytesReceived.TabIndex = 7;
            this._lblBytesReceived.Visible = false;
            // 
            // _lblBytesSent
            // 
            this._lblBytesSent.AutoSize = true;
            this._lblBytesSent.Location = new System.Drawing.Point(141, 66);
            this._lblBytesSent.Name = "_lblBytesSent";
            this._lblBytesSent.Size = new System.Drawing.Size(0, 13);
            this._lblBytesSent.TabIndex = 6;
            this._lblBytesSent.Visible = false;
            // 
            // lblBytesReceived
            // 
            this.lblBytesReceived.AutoSize = true;
            this.lblBytesReceived.Location = new System.Drawing.Point(38, 92);
            this.lblBytesReceived.Name = "lblBytesReceived";
            this.lblBytesReceived.Size = new System.Drawing.Size(85, 13);
            this.lblBytesReceived.TabIndex = 5;
            this.lblBytesReceived.Text = "Bytes Received:";
            this.lblBytesReceived.Visible = false;
            // 
            // lblBytesSent
            // 
            this.lblBytesSent.AutoSize = true;
            this.lblBytesSent.Location = new System.Drawing.Point(62, 66);
            this.lblBytesSent.Name = "lblBytesSent";
            this.lblBytesSent.Size = new System.Drawing.Size(61, 13);
            this.lblBytesSent.TabIndex = 4;
            this.lblBytesSent.Text = "Bytes Sent:";
            this.lblBytesSent.Visible = false;
            // 
            // _lblZ4HubStatus
            // 
            this._lblZ4HubStatus.AutoSize = true;
            this._lblZ4HubStatus.Location = new System.Drawing.Point(141, 40);
            this._lblZ4HubStatus.Name = "_lblZ4HubStatus";
            this._lblZ4HubStatus.Size = new System.Drawing.Size(0, 13);
            this._lblZ4HubStatus.TabIndex = 3;
            // 
            // lblZ4Status
            // 
            this.lblZ4Status.AutoSize = true;
            this.lblZ4Status.Location = new System.Drawing.Point(44, 40);
            this.lblZ4Status.Name = "lblZ4Status";
            this.lblZ4Status.Size = new System.Drawing.Size(79, 13);
            this.lblZ4Status.TabIndex = 2;
            this.lblZ4Status.Text = "Z4 Hub Status:";
            // 
            // lblServiceStatus
            // 
            this.lblServiceStatus.AutoSize = true;
            this.lblServiceStatus.Location = new System.Drawing.Point(11, 16);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(112, 13);
            this.lblServiceStatus.TabIndex = 1;
            this.lblServiceStatus.Text = "SMART Agent Status:";
            // 
            // _lblServiceStatus
            // 
            this._lblServiceStatus.AutoSize = true;
            this._lblServiceStatus.Location = new System.Drawing.Point(141, 16);
            this._lblServiceStatus.Name = "_lblServiceStatus";
            this._lblServiceStatus.Size = new System.Drawing.Size(70, 13);
            this._lblServiceStatus.TabIndex = 0;
            this._lblServiceStatus.Text = "Connecting...";
            // 
            // grbBxConfiguration
            // 
            this.grbBxConfiguration.Controls.Add(this.txtConnectionTimeout);
            this.grbBxConfiguration.Controls.Add(this.lblConnectionTimeout);
            this.grbBxConfiguration.Controls.Add(this.txtUpdateInterval);
            this.grbBxConfiguration.Controls.Add(this.lblUpdateInterval);
            this.grbBxConfiguration.Controls.Add(this.txtPassword);
            this.grbBxConfiguration.Controls.Add(this.lblPassword);
            this.grbBxConfiguration.Controls.Add(this.txtUserName);
            this.grbBxConfiguration.Controls.Add(this.lblUserName);
            this.grbBxConfiguration.Controls.Add(this.btnSaveSettings);
            this.grbBxConfiguration.Controls.Add(this.txtServerPort);
            this.grbBxConfiguration.Controls.Add(this.txtServerAddress);
            this.grbBxConfiguration.Controls.Add(this.lblServerPort);
            this.grbBxConfiguration.Controls.Add(this.lblServerAddress);
            this.grbBxConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grbBxConfiguration.Location = new System.Drawing.Point(7, 6);
            this.grbBxConfiguration.Name = "grbBxConfiguration";
            this.grbBxConfiguration.Size = new System.Drawing.Size(297, 204);
            this.grbBxConfiguration.TabIndex = 0;
            this.grbBxConfiguration.TabStop = false;
            this.grbBxConfiguration.Text = "Configuration";
            // 
            // txtConnectionTimeout
            // 
            this.txtConnectionTimeout.AutoSize = true;
            this.txtConnectionTimeout.Location = new System.Drawing.Point(131, 149);
            this.txtConnectionTimeout.Name = "txtConnectionTimeout";
            this.txtConnectionTimeout.Size = new System.Drawing.Size(0, 13);
            this.txtConnectionTimeout.TabIndex = 12;
            // 
            // lblConnectionTimeout
            // 
            this.lblConnectionTimeout.AutoSize = true;
            this.lblConnectionTimeout.Location = new System.Drawing.Point(23, 149);
            this.lblConnectionTimeout.Name = "lblConnectionTimeout";
            this.lblConnectionTimeout.Size = new System.Drawing.Size(105, 13);
            this.lblConnectionTimeout.TabIndex = 11;
            this.lblConnectionTimeout.Text = "Connection Timeout:";
            // 
            // txtUpdateInterval
            // 
            this.txtUpdateInterval.AutoSize = true;
            this.txtUpdateInterval.Location = new System.Drawing.Point(131, 128);
            this.txtUpdateInterval.Name = "txtUpdateInterval";
            this.txtUpdateInterval.Size = new System.Drawing.Size(0, 13);
            this.txtUpdateInterval.TabIndex = 10;
            // 
            // lblUpdateInterval
            // 
            this.lblUpdateInterval.AutoSize = true;
            this.lblUpdateInterval.Location = new System.Drawing.Point(45, 128);
            this.lblUpdateInterval.Name = "lblUpdateInterval";
            this.lblUpdateInterval.Size = new System.Drawing.Size(83, 13);
            this.lblUpdateInterval.TabIndex = 9;
            this.lblUpdateInterval.Text = "Update Interval:";
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Location = new System.Drawing.Point(133, 97);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(137, 20);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.Enter += new System.EventHandler(this.OnTxtPassword_Enter);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(71, 97);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Password:";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Location = new System.Drawing.Point(134, 69);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(137, 20);
            this.txtUserName.TabIndex = 5;
            this.txtUserName.Enter += new System.EventHandler(this.OnTxtUserName_Enter);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(65, 71);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(63, 13);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "User Name:";
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new System.Drawing.Point(133, 165);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(67, 23);
            this.btnSaveSettings.TabIndex = 8;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = false;
            this.btnSaveSettings.Click += new System.EventHandler(this.OnSaveSettings_Click);
            // 
            // txtServerPort
            // 
            this.txtServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerPort.Location = new System.Drawing.Point(134, 43);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(38, 20);
            this.txtServerPort.TabIndex = 3;
            this.txtServerPort.Validated += new System.EventHandler(this.txtServerPort_Validated);
            // 
            // txtServerAddress
            // 
            this.txtServerAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerAddress.Location = new System.Drawing.Point(134, 19);
            this.txtServerAddress.Name = "txtServerAddress";
            this.txtServerAddress.Size = new System.Drawing.Size(137, 20);
            this.txtServerAddress.TabIndex = 1;
            this.txtServerAddress.Validated += new System.EventHandler(this.txtServerAddress_Validated);
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Location = new System.Drawing.Point(9, 45);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(119, 13);
            this.lblServerPort.TabIndex = 2;
            this.lblServerPort.Text = "JaldaZa Server Port:";
            // 
            // lblServerAddress
            // 
            this.lblServerAddress.AutoSize = true;
            this.lblServerAddress.Location = new System.Drawing.Point(40, 21);
            this.lblServerAddress.Name = "lblServerAddress";
            this.lblServerAddress.Size = new System.Drawing.Size(87, 13);
            this.lblServerAddress.TabIndex = 0;
            this.lblServerAddress.Text = "Z4 Hub Address:";
            // 
            // tabLogging
            // 
            this.tabLogging.Controls.Add(this.dgLogViewer);
            this.tabLogging.Location = new System.Drawing.Point(4, 22);
            this.tabLogging.Name = "tabLogging";
            this.tabLogging.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogging.Size = new System.Drawing.Size(644, 266);
            this.tabLogging.TabIndex = 1;
            this.tabLogging.Text = "Log Viewer";
            this.tabLogging.UseVisualStyleBackColor = true;
            // 
            // dgLogViewer
            // 
            this.dgLogViewer.AllowUserToAddRows = false;
            this.dgLogViewer.AllowUserToDeleteRows = false;
            this.dgLogViewer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgLogViewer.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgLogViewer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLogViewer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DateTime,
            this.Category,
            this.Message});
            this.dgLogViewer.ContextMenuStrip = this.contextMenuLog;
            this.dgLogViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLogViewer.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgLogViewer.Location = new System.Drawing.Point(3, 3);
            this.dgLogViewer.Name = "dgLogViewer";
            this.dgLogViewer.ReadOnly = true;
            this.dgLogViewer.RowHeadersVisible = false;
            this.dgLogViewer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLogViewer.Size = new System.Drawing.Size(638, 260);
            this.dgLogViewer.TabIndex = 0;
            this.dgLogViewer.VirtualMode = true;
            // 
            // DateTime
            // 
            this.DateTime.DataPropertyName = "DateTime";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.DateTime.HeaderText = "Date Time";
            this.DateTime.MaxInputLength = 50;
            this.DateTime.MinimumWidth = 25;
            this.DateTime.Name = "DateTime";
            this.DateTime.ReadOnly = true;
            this.DateTime.Width = 81;
            // 
            // Category
            // 
            this.Category.DataPropertyName = "Category";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Category.DefaultCellStyle = dataGridViewCellStyle2;
            this.Category.HeaderText = "Category";
            this.Category.MaxInputLength = 50;
            this.Category.Name = "Category";
            this.Category.ReadOnly = true;
            this.Category.Width = 74;
            // 
            // Message
            // 
            this.Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Message.DataPropertyName = "Message";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Message.DefaultCellStyle = dataGridViewCellStyle3;
            this.Message.HeaderText = "Message";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuLog
            // 
            this.contextMenuLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLogToolStripMenuItem});
            this.contextMenuLog.Name = "contextMenuLog";
            this.contextMenuLog.Size = new System.Drawing.Size(125, 26);
            // 
            // clearLogToolStripMenuItem
            // 
            this.clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
            this.clearLogToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.clearLogToolStripMenuItem.Text = "Clear Log";
            this.clearLogToolStripMenuItem.Click += new System.EventHandler(this.clearLogToolStripMenuItem_Click);
            // 
            // statsTimer
            // 
            this.statsTimer.Enabled = true;
            this.statsTimer.Interval = 1000;
            this.statsTimer.Tick += new System.EventHandler(this.statsTimer_Tick);
            // 
            // SmartServiceController
            // 
            this.SmartServiceController.ServiceName = "JaldaZa SMART Agent Service";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus,
            this.toolStripLastUpdate,
            this.toolStripTimerLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 295);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(652, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Size = new System.Drawing.Size(606, 17);
            this.toolStripStatus.Spring = true;
            this.toolStripStatus.Text = "Connecting JaldaZa SMART Agent...";
            this.toolStripStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLastUpdate
            // 
            this.toolStripLastUpdate.Name = "toolStripLastUpdate";
            this.toolStripLastUpdate.Size = new System.Drawing.Size(0, 17);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // serverStartStopBackgroudWorker
            // 
            this.serverStartStopBackgroudWorker.WorkerReportsProgress = true;
            this.serverStartStopBackgroudWorker.WorkerSupportsCancellation = true;
            this.serverStartStopBackgroudWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.serverStartStopBackgroudWorker_DoWork);
            this.serverStartStopBackgroudWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.serverStartStopBackgroudWorker_RunWorkerCompleted);
            // 
            // toolStripTimerLabel
            // 
            this.toolStripTimerLabel.Name = "toolStripTimerLabel";
            this.toolStripTimerLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // SMARTAgentServiceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 317);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tablMainControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMARTAgentServiceManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JaldaZa SMART Agent";
            this.Load += new System.EventHandler(this.OnSmartAgentServiceManager_Load);
            this.trayIconContextMenuStrip.ResumeLayout(false);
            this.tablMainControl.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.grbBxStatus.ResumeLayout(false);
            this.grbBxStatus.PerformLayout();
            this.grbBxConfiguration.ResumeLayout(false);
            this.grbBxConfiguration.PerformLayout();
            this.tabLogging.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgLogViewer)).EndInit();
            this.contextMenuLog.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NotifyIcon SMARTAgentNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayIconContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.TabControl tablMainControl;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabLogging;
        private System.Windows.Forms.DataGridView dgLogViewer;
        private System.Windows.Forms.ToolStripMenuItem logViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox grbBxConfiguration;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.TextBox txtServerPort;
        private System.Windows.Forms.TextBox txtServerAddress;
        private System.Windows.Forms.Label lblServerPort;
        private System.Windows.Forms.Label lblServerAddress;
        private System.Windows.Forms.Timer statsTimer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.ServiceProcess.ServiceController SmartServiceController;
        private System.Windows.Forms.GroupBox grbBxStatus;
        private System.Windows.Forms.Label lblServiceStatus;
        private System.Windows.Forms.Label _lblServiceStatus;
        private System.Windows.Forms.Label lblZ4Status;
        private System.Windows.Forms.Label _lblZ4HubStatus;
        private System.Windows.Forms.Label lblBytesReceived;
        private System.Windows.Forms.Label lblBytesSent;
        private System.Windows.Forms.Label _lblBytesReceived;
        private System.Windows.Forms.Label _lblBytesSent;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;
        private System.Windows.Forms.Button btnServiceController;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.BackgroundWorker serverStartStopBackgroudWorker;
        private System.Windows.Forms.Label txtUpdateInterval;
        private System.Windows.Forms.Label lblUpdateInterval;
        private System.Windows.Forms.Label txtConnectionTimeout;
        private System.Windows.Forms.Label lblConnectionTimeout;
        private System.Windows.Forms.ContextMenuStrip contextMenuLog;
        private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLastUpdate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripTimerLabel;
    }
}
