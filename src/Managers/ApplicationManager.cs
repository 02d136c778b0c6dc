/*
 * Drives startup in steps and hands a new copy's request to an already running copy.
 */
using System.Net.Sockets;
using Daldevel.RemoteDesktopManager.Forms;

namespace Daldevel.RemoteDesktopManager.Managers;

public static class ApplicationManager
{
    public static FrmMain FrmMain { get; private set; }

    /// <summary>
    /// Returns null to let startup continue, or ExitCode.Error when the profile folder can't be
    /// made; ProfileManager.StartingApplication must run first so Folder is set.
    /// </summary>
    public static int? InitializePhaseOne(string[] args)
    {
        try
        {
            Directory.CreateDirectory(ProfileManager.Folder);
            return null;
        }
        catch (Exception ex)
        {
            LogManager.LogError(ex);
            return (int)ExitCode.Error;
        }
    }

    /// <summary>
    /// InstanceManager's listener reads FrmMain, so this must run before another copy connects.
    /// </summary>
    public static void InitializePhaseTwo(string[] args) => FrmMain = new FrmMain();

    public static int OpenOtherInstance(string argument)
    {
        // Connecting is the whole signal: the running copy's listener accepts it and activates its
        // window; TcpClient throws if nothing listens on the port.
        new TcpClient("127.0.0.1", InstanceManager.Port).Close();
        return (int)ExitCode.Success;
    }

    // No component here takes a licence at run time.
    public static void ApplyThirdPartyLicenses()
    {
    }

    // The Windows session events never reach a program here.
    public static void Unhook()
    {
    }
}
