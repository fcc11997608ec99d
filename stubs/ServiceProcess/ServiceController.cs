// Stand-in for Windows' service control manager, which Mono does not implement on Linux.
// A service is registered as a file named after it in ~/.config/service-control-manager/ (Mono's ApplicationData
// folder, $XDG_CONFIG_HOME when set) that holds the command line that runs it: the program, a space, its arguments.
// Start runs that command as a process of its own and keeps its id in "<name>.pid" beside it; Stop ends it.
using System.Diagnostics;
using System.IO;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        public string ServiceName { get; set; }

        public ServiceControllerStatus Status
        {
            get { return GetProcess() != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public bool CanStop
        {
            get { return Status == ServiceControllerStatus.Running; }
        }

        /// <summary>
        /// Nothing is cached: each status is read anew.
        /// </summary>
        public void Refresh()
        {
        }

        public void Start()
        {
            if (GetProcess() != null)
            {
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running.");
            }
            string command = File.ReadAllText(CommandFile).Trim();
            int split = command.IndexOf(' ');
            ProcessStartInfo startInfo = split < 0 ? new ProcessStartInfo(command)
                : new ProcessStartInfo(command.Substring(0, split), command.Substring(split + 1));
            startInfo.UseShellExecute = false;
            File.WriteAllText(CommandFile + ".pid", Process.Start(startInfo).Id.ToString());
        }

        public void Stop()
        {
            Process process = GetProcess();
            if (process == null)
            {
                throw new InvalidOperationException("The service " + ServiceName + " is not running.");
            }
            process.Kill();
            process.WaitForExit(10000);
        }

        private string CommandFile
        {
            get
            {
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "service-control-manager", ServiceName);
                if (!File.Exists(file))
                {
                    throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                }
                return file;
            }
        }

        private Process GetProcess()
        {
            string pidFile = CommandFile + ".pid";
            try
            {
                Process process = Process.GetProcessById(int.Parse(File.ReadAllText(pidFile)));
                return process.HasExited ? null : process;
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is InvalidOperationException)
            {
                return null;
            }
        }
    }
}
