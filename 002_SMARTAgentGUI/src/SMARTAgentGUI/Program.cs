#region Using directives

using System;
using System.Diagnostics;
using System.Windows.Forms;

#endregion

namespace SMARTAgentGUI {
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal static class Program {
		/// <summary>
		/// Program entry point.
		/// </summary>
		[STAThread]
		public static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (!CheckForAlreadyRunningInstances())
				return;
			Application.Run(new SMARTAgentServiceManager());
		}

		#region CheckForAlreadyRunningInstances

		/// <summary>
		/// check if other instance of this process already exist
		/// if yes result the user with continue or quit decision
		/// </summary>
		private static bool CheckForAlreadyRunningInstances() {
			try {
				Process current = Process.GetCurrentProcess();
				Process[] processes = Process.GetProcessesByName(current.ProcessName);
				if (processes.Length > 1) {
					// Ask whether to end the other instance (retry, cancel)
					System.Text.StringBuilder message = new System.Text.StringBuilder(1024);
					message.Append(Application.ProductName);
					message.Append(" is already running on this machine. " + Environment.NewLine + Environment.NewLine);
					message.Append("Please click: " + Environment.NewLine);
					message.Append(" - 'Retry' to exit the other instance and try again, or " + Environment.NewLine);
					message.Append(" - 'Cancel' to exit now." + Environment.NewLine);
					DialogResult result = MessageBox.Show(message.ToString()
					                                      , Application.ProductName + " " + new Version(Application.ProductVersion).ToString(2)
					                                      , MessageBoxButtons.RetryCancel
					                                      , MessageBoxIcon.Exclamation);
					switch (result) {
						case DialogResult.Cancel:
							return false;
						case DialogResult.Retry:
							foreach (Process process in processes) {
								if (process.Id != current.Id)
									process.Kill();
							}
							return true;
						default:
							return false;
					}
				}
				return true;
			} catch (Exception) {
				// Process information is unavailable; let the user decide whether to continue.
				System.Text.StringBuilder message = new System.Text.StringBuilder(1024);
				message.Append("The JaldaZa SMART Agent cannot detect process information. " + Environment.NewLine);
				message.Append("In such case, JaldaZa SMART Agent cannot ensure there is only one instance running." + Environment.NewLine);
				message.Append("You may continue to run the JaldaZa SMART Agent, however, please make sure you have only one instance of the JaldaZa SMART Agent running." + Environment.NewLine);
				message.Append("Multiple instances will cause unexpected behaviour." + Environment.NewLine + Environment.NewLine);
				message.Append("Please click on 'OK' to continue, or click on 'Cancel' to quit.");
				DialogResult result = MessageBox.Show(message.ToString(),
				                                      Application.ProductName + " " + new Version(Application.ProductVersion).ToString(2),
				                                      MessageBoxButtons.OKCancel,
				                                      MessageBoxIcon.Exclamation);
				if (result == DialogResult.Cancel)
					return false;
				else
					return true;
			}
		}

		#endregion
	}
}
