/*
 * Process exit codes, returned as int by the startup managers.
 */
namespace Daldevel.RemoteDesktopManager;

public enum ExitCode
{
    Success = 0,
    Error = 1
}
