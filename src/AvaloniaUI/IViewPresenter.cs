/*
 * View-presenter contract that the Avalonia classes implement, currently without members.
 */
namespace Daldevel.RemoteDesktopManager.AvaloniaUI.Interfaces;

public interface IViewPresenter
{
}
