/*
 * Holds shared startup values and empty hooks. ProfileManager.Folder is the path that logging and
 * options use under the user's roaming application data. DebugStopwatchManager times a block.
 */
namespace Daldevel.RemoteDesktopManager.Managers;

public enum UIEngine
{
    WinForms,
    Avalonia
}

public static class ProfileManager
{
    /// <summary>
    /// Null until StartingApplication runs; Path.Combine then throws in every reader.
    /// </summary>
    public static string Folder;

    public static void StartingApplication() =>
        Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Daldevel", "RemoteDesktopManager");
}

public static class UIEngineManager
{
    /// <summary>
    /// A compile-time constant, so the user interface engine can't change at run time.
    /// </summary>
    public const UIEngine CurrentUIEngine = UIEngine.WinForms;
}

public static class ThreadManager
{
    public const string UIThreadName = "UI";
}

public static class LauncherManager
{
    public static bool IsLauncher;
}

public static class DpiManager
{
    public static bool IsPerMonitorV2;
}

public static class DebugStopwatchManager
{
    /// <summary>
    /// Use in a using block: timing starts here and Dispose traces, for example, "Startup: 12 ms".
    /// </summary>
    public static IDisposable Create(string name) => new DebugStopwatch(name);

    private sealed class DebugStopwatch(string name) : IDisposable
    {
        /// <summary>
        /// Starts at construction, so time spent before the using block begins isn't counted.
        /// </summary>
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public void Dispose() => Trace.WriteLine($"{name}: {stopwatch.ElapsedMilliseconds} ms");
    }
}

public static class LockManager
{
    // Windows' session lock never reaches a program here.
    public static void Hook()
    {
    }
}

public static class SystemEventsManager
{
    // Windows' log-off and shut-down never reach a program here.
    public static void Hook()
    {
    }
}

public static class OfflineManager
{
    // Nothing here opens an offline cache.
    public static void Close()
    {
    }
}

public static class KeyAgentManager
{
    // Nothing here starts a key agent.
    public static void StopAgent()
    {
    }
}
