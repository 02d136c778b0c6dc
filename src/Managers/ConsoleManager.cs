/*
 * Reads command-line switches: prints help, notes /restart, and relaunches for /restarttask.
 */
namespace Daldevel.RemoteDesktopManager.Managers;

public static class ConsoleManager
{
    public static bool RestartSwitchFound;

    public static bool ApplyRestartTask()
    {
        // Element 0 is the program path, which is reused to start the new copy.
        string[] commandLine = Environment.GetCommandLineArgs();

        if (!commandLine.Contains("/restarttask"))
        {
            return false;
        }

        Process.Start(commandLine[0], "/restart");
        return true;
    }

    /// <summary>
    /// Returns null to continue startup, or ExitCode.Success after printing help so the caller
    /// exits.
    /// </summary>
    public static int? ProcessArguments(string[] args)
    {
        // Set before the help check, so it is recorded even when /? ends the run.
        RestartSwitchFound = args.Contains("/restart");

        if (!args.Contains("/?"))
        {
            return null;
        }

        Console.WriteLine("/restart      a window beside a running copy\n/restarttask  start again with /restart");
        return (int)ExitCode.Success;
    }
}
