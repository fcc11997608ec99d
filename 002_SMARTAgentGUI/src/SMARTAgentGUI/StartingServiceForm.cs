#region Using directives

using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

#endregion

namespace SMARTAgentGUI {
	/// <summary>
	/// A small window shown while the service starts or stops.
	/// </summary>
	public class StartingServiceForm : Form {
		private Label _lblMessage;
		private ServiceControllerStatus _status;

		public StartingServiceForm() {
			_lblMessage = new Label();
			_lblMessage.Dock = DockStyle.Fill;
			_lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(_lblMessage);
			ClientSize = new Size(320, 80);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "JaldaZa SMART Agent";
		}

		/// <summary>
		/// Gets or sets the status the service is leaving: Stopped while it starts, Running while it stops.
		/// </summary>
		public ServiceControllerStatus Status {
			get { return _status; }
			set {
				_status = value;
				_lblMessage.Text = (value == ServiceControllerStatus.Stopped ? "Starting" : "Stopping")
					+ " the JaldaZa SMART Agent Service, please wait...";
			}
		}
	}
}
