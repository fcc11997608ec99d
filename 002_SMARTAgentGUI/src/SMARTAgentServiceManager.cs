/*
 * Runs a tray-resident form that watches and controls the SMART Agent Windows service and edits
 * its settings through a RemotingClient. A one-second UI timer refreshes the ServiceController,
 * updates the labels, tray icon and start/stop button, and while the service is running or
 * starting, creates the remoting client if needed and reads its settings and hub connection state.
 * Start and stop requests run on a BackgroundWorker that polls the service status, and its
 * completion handler updates the UI and closes the progress form. Closing the window only hides
 * it, unless Exit was chosen or Windows is ending the session. Trace output goes to the log grid
 * through a DataGridViewTraceListener registered in the constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using SeldeTor.Logging;
using SMARTAgentGUI.Properties;
using SeldeTor.Utility;
using System.Security.Permissions;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;

namespace SMARTAgentGUI
{
    public partial class SMARTAgentServiceManager : Form
    {
        /// <summary>
        /// Placeholder shown in the password box when a user name is already stored. On Save, if
        /// this text is left unchanged, the username-only SetCredentials overload is called, so the
        /// stored password is not replaced by this string.
        /// </summary>
        public static readonly String PasswordConstant = "no password here";
        /// <summary>
        /// Windows sends this message when the session is ending. WndProc watches for it so that
        /// OnClosing lets the form really close instead of hiding it in the tray.
        /// </summary>
        const int WM_QUERYENDSESSION = 0x0011;
        /// <summary>
        /// Created lazily by RetrieveValuesFromService once the service reports Running or
        /// StartPending. It is disposed and set to null after any communication failure, so a later
        /// timer tick builds a fresh client.
        /// </summary>
        RemotingClient _remotingClient;
        /// <summary>
        /// While false, closing the window only hides it. Exit and WM_QUERYENDSESSION set it to
        /// true.
        /// </summary>
        private bool _exitApplication = false;
        /// <summary>
        /// True until the first timer tick completes. If the service is already running at that
        /// point, the form hides itself, so the application starts in the tray.
        /// </summary>
        private bool _firstRun = true;
        /// <summary>
        /// Set only by txtServerAddress_Validated. It starts false, so Save does nothing until
        /// validation has accepted the address.
        /// </summary>
        private bool _isServerAddressValid;
        /// <summary>
        /// Set only by txtServerPort_Validated. Both flags must be true before Save writes anything
        /// to the client.
        /// </summary>
        private bool _isServerPortValid;
        /// <summary>
        /// Progress window shown while a start or stop runs. RunWorkerCompleted closes it.
        /// </summary>
        private StartingServiceForm _startForm;

        public SMARTAgentServiceManager()
        {
            InitializeComponent();
            // From here on, every Trace write in the process also appears in dgLogViewer.
            // clearLogToolStripMenuItem_Click finds this listener again by type.
            DataGridViewTraceListener dataGridViewTraceListener = new DataGridViewTraceListener(this, dgLogViewer);
            Trace.Listeners.Add(dataGridViewTraceListener);
        }

        private void OnSmartAgentServiceManager_Load(object sender, EventArgs e)
        {
            // Configuration stays locked, and the button stays disabled, until the first timer
            // tick reads the service status and decides whether the button says Start or Stop.
            DisableConfigurationGui();
            btnServiceController.Enabled = false;
        }

        /// <summary>
        /// Used whenever the service or the remoting link is unavailable, so Save cannot run
        /// without a usable client.
        /// </summary>
        private void DisableConfigurationGui()
        {
            txtPassword.Enabled = false;
            txtUserName.Enabled = false;
            txtServerAddress.Enabled = false;
            txtServerPort.Enabled = false;
            btnSaveSettings.Enabled = false;
        }

        /// <summary>
        /// Used when the service is running or starting, and again after the remoting channel check
        /// succeeds.
        /// </summary>
        private void EnableConfigurationGui()
        {
            txtPassword.Enabled = true;
            txtUserName.Enabled = true;
            txtServerAddress.Enabled = true;
            txtServerPort.Enabled = true;
            btnSaveSettings.Enabled = true;
        }

        #region Overridden Methods
        /// <summary>
        /// We want to disable the cancel (X) button and go
        /// to the system tray becuase this is a tray application
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_exitApplication)
            {
                // Real shutdown path, reached through Exit or session end.
                e.Cancel = false;
                return;
            }
            //go to the system tray
            e.Cancel = true;
            // Hiding instead of closing keeps the process, the status timer and the tray icon
            // alive.
            this.Visible = false;
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_QUERYENDSESSION)
            {
                // The flag is set before base processing, so a close that follows the session-end
                // query is not cancelled into the tray.
                _exitApplication = true;
            }
            base.WndProc(ref m);
        }
        #endregion Overridden Methods

        #region Events
        private void OnSmartAgentNotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // Restores the hidden form from the tray and gives it focus.
            this.Visible = true;
            this.BringToFront();
            Activate();
        }

        private void OnMenuItemExit_Click(object sender, EventArgs e)
        {
            if (_remotingClient != null)
            {
                _remotingClient.Dispose();
            }
            //turn the app off here
            _exitApplication = true;
            // The flag must be set before Application.Exit; otherwise the resulting close would be
            // cancelled by OnClosing.
            Application.Exit();
        }

        private void OnSaveSettings_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises Validated on the child controls, which refreshes both
            // validity flags before they are checked. For example, a port of "abc" leaves
            // _isServerPortValid false, so nothing is saved and the error icon appears.
            this.ValidateChildren();
            if (_isServerAddressValid && _isServerPortValid)
            {
                _remotingClient.ServerAddress = txtServerAddress.Text;
                // Relies on ValidatePort having accepted this text just before.
                _remotingClient.ServerPort = int.Parse(txtServerPort.Text);
                if (txtPassword.Text.Equals(PasswordConstant))
                {
                    _remotingClient.SetCredentials(txtUserName.Text);
                }
                else
                {
                    _remotingClient.SetCredentials(txtUserName.Text, txtPassword.Text);
                    // After a new password is sent, the box shows the placeholder again, so a
                    // later Save without edits does not send the password a second time.
                    txtPassword.Text = PasswordConstant;
                }
                _remotingClient.Save();
            }
        }

        private void OnTxtUserName_Enter(object sender, EventArgs e)
        {
            txtUserName.SelectAll();
        }

        private void OnTxtPassword_Enter(object sender, EventArgs e)
        {
            txtPassword.SelectAll();
        }

        private void OnLogViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = true;
            Activate();
            // The tab is looked up by the Name assigned in the designer, so renaming the page
            // breaks this lookup.
            tablMainControl.SelectedTab = tablMainControl.TabPages["tabLogging"];
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = true;
            Activate();
            tablMainControl.SelectedTab = tablMainControl.TabPages["tabSettings"];
        }
        #endregion Events

        private void statsTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the tick and re-enabled in finally, which restarts the
            // countdown with whatever Interval this tick chose.
            statsTimer.Enabled = false;
            try
            {
                try
                {
                    SmartServiceController.Refresh();
                    bool connected = false;
                    // Running and StartPending both count as connected and unlock the
                    // configuration. Any other status is shown as Stopped and locks it.
                    switch (SmartServiceController.Status)
                    {
                        case ServiceControllerStatus.Running:
                            _lblServiceStatus.Text = SmartServiceController.Status.ToString();
                            toolStripStatus.Text = "Connected to JaldaZa SMART Agent Service.";
                            btnServiceController.Enabled = true;
                            btnServiceController.Text = "Stop Service";
                            connected = true;
                            EnableConfigurationGui();
                            if (_firstRun)
                            {
                                // Only on the very first tick: a service that is already running
                                // sends the app straight to the tray.
                                this.Visible = false;
                            }
                            break;
                        case ServiceControllerStatus.StartPending:
                            _lblServiceStatus.Text = "Starting...";
                            toolStripStatus.Text = "Connected to JaldaZa SMART Agent Service.";
                            SMARTAgentNotifyIcon.Icon = Resources.QuestionMark;
                            connected = true;
                            btnServiceController.Enabled = true;
                            btnServiceController.Text = "Stop Service";
                            EnableConfigurationGui();
                            break;
                        default:
                            _lblServiceStatus.Text = "Stopped";
                            SMARTAgentNotifyIcon.Icon = Resources.Cancel;
                            toolStripStatus.Text = "Disconnected.";
                            _lblZ4HubStatus.Text = "Disconnected.";
                            btnServiceController.Enabled = true;
                            btnServiceController.Text = "Start Service";
                            SMARTAgentNotifyIcon.Text = _lblZ4HubStatus.Text;
                            connected = false;
                            DisableConfigurationGui();
                            break;
                    }
                    _firstRun = false;
                    if (connected)
                    {
                        // Remote values are read only while the service is up, which also creates
                        // the remoting client on first use.
                        RetrieveValuesFromService();
                    }
                    // A healthy tick polls every second. The catch blocks below back off to 5000
                    // ms.
                    statsTimer.Interval = 1000;
                }
                catch (SocketException ex)
                {
                    _lblZ4HubStatus.Text = "Unknown";
                    SMARTAgentNotifyIcon.Icon = Resources.Cancel;
                    LogWriter.Instance.WriteEntry(ex.Message, LogType.Error);
                    DisableConfigurationGui();
                    statsTimer.Interval = 5000;
                }
                catch (IOException ex)
                {
                    _lblZ4HubStatus.Text = "Unknown";
                    SMARTAgentNotifyIcon.Icon = Resources.Cancel;
                    LogWriter.Instance.WriteEntry(ex.Message, LogType.Error);
                    DisableConfigurationGui();
                    statsTimer.Interval = 5000;
                }
                catch (InvalidOperationException ex)
                {
                    _lblServiceStatus.Text = "Error querying service.";
                    toolStripStatus.Text = "Unknown.";
                    // The status is unknown, so neither Start nor Stop is offered until a later
                    // tick succeeds.
                    btnServiceController.Enabled = false;
                    _lblZ4HubStatus.Text = String.Empty;
                    DisableConfigurationGui();
                    SMARTAgentNotifyIcon.Icon = Resources.QuestionMark;
                    LogWriter.Instance.WriteEntry(ex.Message, LogType.Error);
                    statsTimer.Interval = 5000;
                }
            }
            finally
            {
                statsTimer.Enabled = true;
            }
        }

        private void RetrieveValuesFromService()
        {
            try
            {
                // First contact: start the client, register the logging delegate, then copy its
                // settings into the form. The password box gets the placeholder only if a user
                // name exists; otherwise it is left blank.
                if (_remotingClient == null)
                {
                    _remotingClient = new RemotingClient();
                    _remotingClient.Start();
                    _remotingClient.AddLoggingDelegate();
                    LogWriter.Instance.IsDebug = _remotingClient.IsDebug;
                    txtServerAddress.Text = _remotingClient.ServerAddress;
                    txtServerPort.Text = _remotingClient.ServerPort.ToString();
                    String userName = _remotingClient.UserName;
                    txtUserName.Text = userName;
                    if (String.IsNullOrEmpty(userName))
                    {
                        txtPassword.Text = String.Empty;
                    }
                    else
                    {
                        txtPassword.Text = PasswordConstant;
                    }
                }
                // If the remoting channel is not established, try adding 
                // logging delegate one more time.
                if (!_remotingClient.IsRemotingChannelEstablished && !_remotingClient.AddLoggingDelegate())
                {
                    // Reached only when the channel is down and the retry of AddLoggingDelegate
                    // also failed. The client is dropped, so the next tick starts over with a new
                    // one.
                    this.SMARTAgentNotifyIcon.Icon = Resources.QuestionMark;
                    LogWriter.Instance.WriteEntry("Unable to communicate with JaldaZa SMART Agent service.  Restart the JaldaZa SMART Agent Service.", LogType.Error);
                    DisableConfigurationGui();
                    _remotingClient.Dispose();
                    _remotingClient = null;
                    return;
                }

                EnableConfigurationGui();
                // Uses only the Minutes and Seconds components. For example, 2 min 5 s shows as
                // "Last update was 02m 05s ago.", and 1 h 2 min 5 s would show the same text.
                this.toolStripLastUpdate.Text = String.Format("Last update was {0:00}m {1:00}s ago.", _remotingClient.CurrentUpdateInterval.Minutes, _remotingClient.CurrentUpdateInterval.Seconds);

                bool isConnected = _remotingClient.IsConnected;
                if (isConnected)
                {
                    SMARTAgentNotifyIcon.Icon = Resources.CheckMark;
                }
                else
                {
                    SMARTAgentNotifyIcon.Icon = Resources.Cancel;
                }

                string newText = isConnected ? "Connected." : "Disconnected.";
                // Read-only values reported by the service, shown with a seconds suffix.
                this.txtUpdateInterval.Text = _remotingClient.UpdateInterval.ToString() + " seconds.";
                this.txtConnectionTimeout.Text = _remotingClient.ConnectionTimeout.ToString() + " seconds.";
                _lblZ4HubStatus.Text = newText;
                SMARTAgentNotifyIcon.Text = newText;
            }
            catch (IOException)
            {
                // Each failure path below resets the same way: lock the settings, log the error,
                // and discard the client so it is recreated on the next connected tick.
                DisableConfigurationGui();
                LogWriter.Instance.WriteEntry("Make sure the JaldaZa SMART Agent Service is running.", LogType.Error);
                _remotingClient.Dispose();
                _remotingClient = null;
            }
            catch (SocketException)
            {
                DisableConfigurationGui();
                LogWriter.Instance.WriteEntry("Make sure the JaldaZa SMART Agent Service is running.", LogType.Error);
                _remotingClient.Dispose();
                _remotingClient = null;
            }
            catch (RemotingException ex)
            {
                DisableConfigurationGui();
                LogWriter.Instance.WriteEntry("Unable to connect to remoting log: " + ex.Message, LogType.Error);
                _remotingClient.Dispose();
                _remotingClient = null;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutJaldaZaClientBox mybox = new AboutJaldaZaClientBox();
            mybox.ShowDialog();
        }

        private void btnServiceController_Click(object sender, EventArgs e)
        {
            // The button stays disabled until RunWorkerCompleted, or until the next timer tick
            // re-enables it when no action was taken.
            btnServiceController.Enabled = false;
            SmartServiceController.Refresh();

            // The intent comes from the button caption, not from the status. "Stop Service" means
            // stop, and any other caption means start. If the freshly refreshed status does not
            // match the intent, nothing is started or stopped.
            bool startService = !btnServiceController.Text.Equals("Stop Service");
            try
            {
                switch (SmartServiceController.Status)
                {
                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.Running:
                        if (startService == false)
                        {
                            // A service that refuses stop requests is left alone.
                            if (SmartServiceController.CanStop == true)
                            {
                                _startForm = new StartingServiceForm();
                                _startForm.Status = ServiceControllerStatus.Running;
                                _startForm.Show();
                                _startForm.BringToFront();
                                // Passing false tells DoWork to stop the service.
                                this.serverStartStopBackgroudWorker.RunWorkerAsync(startService);
                            }
                        }
                        break;
                    case ServiceControllerStatus.Stopped:
                    case ServiceControllerStatus.StopPending:
                        if (startService == true)
                        {
                            _startForm = new StartingServiceForm();
                            _startForm.Status = ServiceControllerStatus.Stopped;
                            _startForm.Show();
                            _startForm.BringToFront();
                            // Passing true tells DoWork to start the service.
                            this.serverStartStopBackgroudWorker.RunWorkerAsync(startService);
                        }
                        break;
                }
            }
            catch (InvalidOperationException ex)
            {
                LogWriter.Instance.WriteEntry("Unable to communicate with the JaldaZa Smart Agent Windows Service: " + ex.Message, LogType.Error);
            }
        }

        private void txtServerAddress_Validated(object sender, EventArgs e)
        {
            // The address is accepted if it passes either the domain check or the IP address
            // check. Setting an empty error string removes the error icon.
            if (!InputValidation.ValidateDomain(txtServerAddress.Text) &&
                !InputValidation.ValidateIpAddress(txtServerAddress.Text))
            {
                errorProvider.SetError(txtServerAddress, "Invalid domain name or IP address.");
                _isServerAddressValid = false;
            }
            else
            {
                _isServerAddressValid = true;
                errorProvider.SetError(txtServerAddress, String.Empty);
            }
        }

        private void txtServerPort_Validated(object sender, EventArgs e)
        {
            // Keeps _isServerPortValid in step with the error icon, so Save checks the same result
            // the user sees.
            if (!InputValidation.ValidatePort(txtServerPort.Text))
            {
                errorProvider.SetError(txtServerPort, "The port must be an integer between 1 and 65,536");
                _isServerPortValid = false;
            }
            else
            {
                errorProvider.SetError(txtServerPort, String.Empty);
                _isServerPortValid = true;
            }
        }

        #region Background Worker
        /// <summary>
        /// Runs off the UI thread. After issuing Start or Stop, it polls once a second and returns
        /// as soon as the requested state is reached. e.Result records the direction.
        /// </summary>
        private void serverStartStopBackgroudWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool startService = (bool)e.Argument;
                e.Result = startService;
                SmartServiceController.Refresh();
                if (startService)
                {
                    SmartServiceController.Start();
                }
                else
                {
                    SmartServiceController.Stop();
                }

                int loopCount = 0;
                do
                {
                    Thread.Sleep(1000);
                    SmartServiceController.Refresh();
                    switch (SmartServiceController.Status)
                    {
                        case ServiceControllerStatus.Stopped:
                            if (startService == false)
                            {
                                return;
                            }
                            break;
                        case ServiceControllerStatus.Running:
                            if (startService == true)
                            {
                                if (_remotingClient != null)
                                {
                                    // After a start succeeds, an existing client registers its
                                    // logging delegate again on the restarted service.
                                    _remotingClient.AddLoggingDelegate();
                                }
                                return;
                            }
                            break;
                    }
                    // loopCount runs from 0 to 50, so the worker makes 51 one-second checks (about
                    // 51 s) before showing the error message.
                    loopCount++;
                } while (loopCount <= 50);
                MessageBox.Show("There was an error starting the JaldaZa SMART Agent Service.", "JaldaZa Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was an error starting the JaldaZa SMART Agent Service:\r\n" + ex.ToString(), 
                    "JaldaZa Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void serverStartStopBackgroudWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The status is read afresh here. Only Stopped and Running update the UI; any other
            // state is left for the next timer tick to show.
            SmartServiceController.Refresh();
            switch (SmartServiceController.Status)
            {
                case ServiceControllerStatus.Stopped:
                    _lblServiceStatus.Text = "Stopped";
                    SMARTAgentNotifyIcon.Icon = Resources.Cancel;
                    toolStripStatus.Text = "Disconnected.";
                    _lblZ4HubStatus.Text = "Disconnected.";
                    btnServiceController.Enabled = true;
                    btnServiceController.Text = "Start Service";
                    SMARTAgentNotifyIcon.Text = _lblZ4HubStatus.Text;
                    break;
                case ServiceControllerStatus.Running:
                    _lblServiceStatus.Text = SmartServiceController.Status.ToString();
                    btnServiceController.Enabled = true;
                    btnServiceController.Text = "Stop Service";
                    break;
            }
            // The progress form is closed whatever the outcome.
            if (_startForm != null)
            {
                _startForm.Close();
            }
        }
        #endregion

        private void clearLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears every DataGridViewTraceListener registered with Trace, including the one
            // added in the constructor.
            foreach (TraceListener listener in Trace.Listeners)
            {
                if (listener is DataGridViewTraceListener)
                {
                    DataGridViewTraceListener dataGridViewTraceListener = (DataGridViewTraceListener)listener;
                    dataGridViewTraceListener.ClearGridView();
                }
            }
        }
    }
}
