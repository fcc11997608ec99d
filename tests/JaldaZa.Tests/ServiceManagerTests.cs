using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeldeTor.Logging;
using SeldeTor.Remoting;
using SMARTAgentGUI;
using Xunit;

namespace JaldaZa.Tests
{
	/// <summary>
	/// The form as Program builds it, under Xvfb, with test.sh's empty service registry.
	/// </summary>
	public class ServiceManagerFormTests : IDisposable
	{
		private static readonly string Registration = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "service-control-manager", "JaldaZa SMART Agent Service");
		private readonly SMARTAgentServiceManager _form;

		public ServiceManagerFormTests()
		{
			Application.EnableVisualStyles();
			_form = new SMARTAgentServiceManager();
			_form.Show();
		}

		public void Dispose()
		{
			foreach (TraceListener listener in Trace.Listeners.OfType<DataGridViewTraceListener>().ToArray())
			{
				Trace.Listeners.Remove(listener);
			}
			_form.Dispose();
		}

		private T Get<T>(string name)
		{
			return (T)typeof(SMARTAgentServiceManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);
		}

		[Fact]
		public void With_no_service_registered_the_status_is_an_error_and_the_configuration_is_disabled()
		{
			Assert.True(Hub.WaitUntil(() => Get<Label>("_lblServiceStatus").Text == "Error querying service."));
			Assert.False(Get<TextBox>("txtServerAddress").Enabled);
			Assert.False(Get<Button>("btnServiceController").Enabled);
		}

		[Fact]
		public void Start_Service_starts_the_service_fills_the_settings_and_Stop_Service_stops_it()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Registration));
			File.WriteAllText(Registration, "mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SMARTAgentService.exe"));
			// As under Application.Run: the background worker reports back on the form's thread.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				Button button = Get<Button>("btnServiceController");
				Assert.True(Hub.WaitUntil(() => button.Enabled && button.Text == "Start Service"));
				button.PerformClick();
				StartingServiceForm starting = Get<StartingServiceForm>("_startForm");
				Assert.True(starting.Visible);
				Assert.True(Hub.WaitUntil(() => starting.IsDisposed));
				Assert.True(Hub.WaitUntil(() => Get<Label>("_lblServiceStatus").Text == "Running" && button.Text == "Stop Service"));
				Assert.True(Hub.WaitUntil(() => Get<Label>("txtUpdateInterval").Text == "120 seconds."));
				Assert.Equal("60 seconds.", Get<Label>("txtConnectionTimeout").Text);

				button.PerformClick();
				Assert.True(Hub.WaitUntil(() => Get<StartingServiceForm>("_startForm").IsDisposed));
				Assert.True(Hub.WaitUntil(() => Get<Label>("_lblServiceStatus").Text == "Stopped" && button.Text == "Start Service"));
			}
			finally
			{
				File.Delete(Registration);
			}
		}

		[Fact]
		public void Settings_are_read_once_a_running_service_answers_also_when_it_answers_late()
		{
			string service = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SMARTAgentService.exe");
			File.WriteAllLines(Path.ChangeExtension(service, "settings"), new string[] { "ServerAddress=" + Hub.Host, "ServerPort=" + Hub.Port });
			Directory.CreateDirectory(Path.GetDirectoryName(Registration));
			File.WriteAllText(Registration, "sh -c \"sleep 3; exec mono '" + service + "'\"");
			System.ServiceProcess.ServiceController controller = Get<System.ServiceProcess.ServiceController>("SmartServiceController");
			controller.Start();
			try
			{
				Assert.True(Hub.WaitUntil(() => Get<TextBox>("txtServerAddress").Text == Hub.Host));
				Assert.Equal(Hub.Port.ToString(), Get<TextBox>("txtServerPort").Text);
			}
			finally
			{
				controller.Stop();
				File.Delete(Registration);
			}
		}

		[Fact]
		public void Log_viewer_shows_the_entries_in_three_columns_and_Clear_Log_empties_it()
		{
			DataGridView grid = Get<DataGridView>("dgLogViewer");
			LogWriter.Instance.WriteEntry("shown in the grid", LogType.Warning);
			Assert.True(Hub.WaitUntil(() => grid.Rows.Cast<DataGridViewRow>().Any(row =>
				"Warning".Equals(row.Cells[1].Value) && "shown in the grid".Equals(row.Cells[2].Value)
				&& ((string)row.Cells[0].Value).Length > 0)));

			grid.ContextMenuStrip.Items["clearLogToolStripMenuItem"].PerformClick();
			Assert.Equal(0, grid.RowCount);
		}

		[Fact]
		public void Tray_menu_selects_the_tabs_and_closing_hides_the_window()
		{
			TabControl tabs = Get<TabControl>("tablMainControl");
			Get<ToolStripMenuItem>("logViewerToolStripMenuItem").PerformClick();
			Assert.Equal("tabLogging", tabs.SelectedTab.Name);
			Get<ToolStripMenuItem>("settingsToolStripMenuItem").PerformClick();
			Assert.Equal("tabSettings", tabs.SelectedTab.Name);

			_form.Close();
			Assert.False(_form.Visible);
			Assert.False(_form.IsDisposed);
		}
	}

	/// <summary>
	/// The GUI's RemotingClient against the service stand-in (started fresh, with no settings) and the Z4 hub stand-in.
	/// </summary>
	public class RemotingClientTests : IDisposable
	{
		private static readonly string ServiceFolder = AppDomain.CurrentDomain.BaseDirectory;
		private readonly StringWriter _log = new StringWriter();
		private readonly TextWriterTraceListener _listener;
		private Process _service;

		public RemotingClientTests()
		{
			File.Delete(Path.Combine(ServiceFolder, "SMARTAgentService.settings"));
			StartService();
			_listener = new TextWriterTraceListener(_log);
			Trace.Listeners.Add(_listener);
		}

		public void Dispose()
		{
			Trace.Listeners.Remove(_listener);
			StopService();
		}

		private void StartService()
		{
			ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(ServiceFolder, "SMARTAgentService.exe") + "\"");
			startInfo.UseShellExecute = false;
			_service = Process.Start(startInfo);
			Assert.True(Hub.WaitUntil(() =>
			{
				try
				{
					new TcpClient("localhost", ServiceStateClient.Port).Close();
					return true;
				}
				catch (SocketException)
				{
					return false;
				}
			}));
		}

		private void StopService()
		{
			_service.Kill();
			_service.WaitForExit();
		}

		/// <summary>
		/// As the form does: Start, then subscribe to the log once more.
		/// </summary>
		private static RemotingClient Connect()
		{
			RemotingClient client = new RemotingClient();
			client.Start();
			client.AddLoggingDelegate();
			return client;
		}

		private string Log
		{
			get { _listener.Flush(); return _log.ToString(); }
		}

		[Fact]
		public void Saved_settings_are_read_back_also_after_the_service_restarts()
		{
			using (RemotingClient client = Connect())
			{
				Assert.Equal(22, client.ServerPort);
				Assert.Equal(120.0, client.UpdateInterval);
				client.ServerAddress = Hub.Host;
				client.ServerPort = Hub.Port;
				client.SetCredentials("someone", "secret");
				client.SetCredentials("operator");
				client.Save();
			}
			StopService();
			StartService();
			using (RemotingClient client = Connect())
			{
				Assert.Equal(Hub.Host, client.ServerAddress);
				Assert.Equal(Hub.Port, client.ServerPort);
				Assert.Equal("operator", client.UserName);
				Assert.Equal(60, client.ConnectionTimeout);
			}
		}

		[Fact]
		public void The_service_connects_to_the_hub_with_the_saved_credentials_and_not_with_a_wrong_password()
		{
			using (RemotingClient client = Connect())
			{
				client.ServerAddress = Hub.Host;
				client.ServerPort = Hub.Port;
				client.SetCredentials(Hub.User, "wrong password");
				client.Save();
				Assert.True(Hub.WaitUntil(() => Log.Contains("Unable to connect to the Z4 hub")));
				Assert.False(client.IsConnected);

				client.SetCredentials(Hub.User, Hub.Password);
				client.Save();
				Assert.True(Hub.WaitUntil(() => client.IsConnected));
				Assert.True(client.CurrentUpdateInterval < TimeSpan.FromSeconds(20));
			}
		}

		[Fact]
		public void An_entry_the_service_logs_reaches_the_log_once()
		{
			using (RemotingClient client = Connect())
			{
				client.Save();
				Assert.True(Hub.WaitUntil(() => Log.Contains("Settings saved.")));
				Thread.Sleep(500);
				Assert.Single(Log.Split('\n'), line => line.Contains("Settings saved."));
			}
		}
	}
}
