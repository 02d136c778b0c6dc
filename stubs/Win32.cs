// Stand-in for Avalonia.Win32, which needs Windows: Avalonia runs headless, drawn by Skia.
using Avalonia.Headless;

namespace Avalonia.Win32;

public enum Win32CompositionMode
{
    WinUIComposition,
    DirectComposition,
    RedirectionSurface
}

public class Win32PlatformOptions
{
    public IReadOnlyList<Win32CompositionMode> CompositionMode
    {
        set => Trace.WriteLine("Composition modes: " + string.Join(", ", value));
    }
}

public static class Win32ApplicationExtensions
{
    public static AppBuilder UseWin32(this AppBuilder builder) =>
        builder.UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}
