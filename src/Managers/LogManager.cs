/*
 * Writes errors to Trace and appends them to Log.txt in the profile folder.
 */
using Avalonia.Threading;

namespace Daldevel.RemoteDesktopManager.Managers;

public static class LogManager
{
    public static bool LogError(Exception exception) => LogError(exception.ToString());

    // False when Log.txt can't be written.
    public static bool LogError(string message)
    {
        // Traced first, so listeners get the message even when the file write fails.
        Trace.TraceError(message);

        try
        {
            // The "s" format gives sortable local time; the folder must already exist.
            File.AppendAllText(Path.Combine(ProfileManager.Folder, "Log.txt"), $"{DateTime.Now:s} {message}\n");
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static void InitializeAvaloniaExceptionHandling() =>
        Dispatcher.UIThread.UnhandledException += (_, e) =>
        {
            LogError(e.Exception);
            // Marking it handled stops the dispatcher from rethrowing the exception.
            e.Handled = true;
        };
}
