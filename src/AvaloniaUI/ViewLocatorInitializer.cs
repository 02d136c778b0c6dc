/*
 * Stores one view presenter in a static field so later code can read it.
 */
using Daldevel.RemoteDesktopManager.AvaloniaUI.Interfaces;

namespace Daldevel.AvaloniaUI;

public static class ViewLocatorInitializer
{
    /// <summary>
    /// Null until Initialize runs; a second call replaces the earlier presenter.
    /// </summary>
    public static IViewPresenter ViewPresenter;

    public static void Initialize(IViewPresenter viewPresenter) => ViewPresenter = viewPresenter;
}
