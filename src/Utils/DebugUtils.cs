/*
 * Sends Trace output to the console and lists DPI awareness modes.
 */
namespace Daldevel.RemoteDesktopManager.Utils;

public static class DebugUtils
{
    public static void SetupTraceListener()
    {
        Trace.Listeners.Add(new ConsoleTraceListener());
        // Flushes each trace line at once, so nothing waits in a buffer.
        Trace.AutoFlush = true;
    }
}

public enum DpiAwareness
{
    Default,
    Legacy,
    PerMonitor,
    PerMonitorV2
}
