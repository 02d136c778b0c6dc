// Stand-in for the DPI modes that Windows Forms on net48 lacks: the mode is traced.
namespace System.Windows.Forms;

public enum HighDpiMode
{
    SystemAware,
    PerMonitor,
    PerMonitorV2
}

public static class ApplicationExtensions
{
    extension(Application)
    {
        public static bool SetHighDpiMode(HighDpiMode highDpiMode)
        {
            Trace.WriteLine("High DPI mode: " + highDpiMode);
            return true;
        }
    }
}
