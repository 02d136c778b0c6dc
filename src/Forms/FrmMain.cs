/*
 * Main window, used by other copies' connections to bring this copy forward.
 */
namespace Daldevel.RemoteDesktopManager.Forms;

public class FrmMain : Form
{
    public FrmMain() => Text = "Program";
}
