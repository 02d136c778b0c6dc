/*
 * Application and view-presenter types for the Avalonia user interface, currently without members.
 */
using Daldevel.RemoteDesktopManager.AvaloniaUI.Interfaces;

namespace Daldevel.RemoteDesktopManager.AvaloniaUI;

public class AvaloniaApp : Avalonia.Application
{
}

public class AvaloniaViewPresenter : IViewPresenter
{
}
