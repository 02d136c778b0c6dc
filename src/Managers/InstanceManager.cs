/*
 * Keeps one running copy by holding a TCP port on loopback. The first copy binds the port and
 * listens. A later copy fails to bind, gets false, and can connect instead to wake the first.
 */
using System.Net;
using System.Net.Sockets;

namespace Daldevel.RemoteDesktopManager.Managers;

public static class InstanceManager
{
    public const int Port = 47613;

    private static TcpListener listener;

    public static bool CheckInstance(bool isLauncher)
    {
        // Each call replaces the stored listener, so ReleaseSingleInstanceLock stops only the
        // latest one.
        listener = new TcpListener(IPAddress.Loopback, Port);

        try
        {
            listener.Start();
        }
        catch (SocketException)
        {
            return false;
        }

        // Not awaited: the loop keeps running in the background while startup goes on.
        Listen();
        return true;
    }

    /// <summary>
    /// Stopping makes the pending accept throw, which ends Listen's loop through its catch.
    /// </summary>
    public static void ReleaseSingleInstanceLock() => listener?.Stop();

    // Each later copy's connection brings the main window to the front, until listening stops.
    private static async void Listen()
    {
        try
        {
            while (true)
            {
                (await listener.AcceptTcpClientAsync()).Close();
                // BeginInvoke runs Activate on the window's UI thread; any exception here, such as
                // FrmMain still null, also ends the loop.
                ApplicationManager.FrmMain.BeginInvoke(ApplicationManager.FrmMain.Activate);
            }
        }
        catch
        {
        }
    }
}
