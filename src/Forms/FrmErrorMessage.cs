/*
 * Shows an exception's full text, including its stack trace, in a modal window titled by the
 * caller.
 */
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Forms;

public class FrmErrorMessage : Form
{
    public const string DefaultTitle = "Error";

    public static void ShowErrorMessage(UIEngine engine, Exception exception, string title)
    {
        // The using block disposes the form once ShowDialog returns, after the user closes the
        // window.
        using var form = new FrmErrorMessage { Text = title };
        form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = exception.ToString() });
        form.ShowDialog();
    }
}
