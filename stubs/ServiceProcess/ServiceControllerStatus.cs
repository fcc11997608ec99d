// Stand-in for Windows' service control manager: the states of a service that the GUI uses.
namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4
    }
}
