/*
 * Starts the desktop application by running startup managers in a fixed order, then hosting an
 * Avalonia platform setup inside a Windows Forms message loop on the main form. Main sets up
 * profiles, tracing and licenses, applies DPI mode, and handles command-line arguments; a second
 * launcher hands off to the running instance. BuildAvaloniaApp picks Win32 composition modes from
 * the OS version and user options. Any return, error or not, runs the shared cleanup in the
 * finally block.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Skia;
using Avalonia.Win32;
using DevExpress.Utils.Taskbar.Core;
using Daldevel.AvaloniaUI;
using Daldevel.Protocols;
using Daldevel.RemoteDesktopManager.AvaloniaUI;
using Daldevel.RemoteDesktopManager.AvaloniaUI.Interfaces;
using Daldevel.RemoteDesktopManager.Forms;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Utils;
using Daldevel.Utils;
using System.Security.Cryptography;
using Application = System.Windows.Forms.Application;

namespace Daldevel.RemoteDesktopManager;

internal static class Program
{
    public static AppBuilder BuildAvaloniaApp()
    {
        // Referencing a type from each SVG assembly makes sure both assemblies are loaded before
        // the builder is configured.
        GC.KeepAlive(typeof(Avalonia.Svg.SvgImageExtension).Assembly);
        GC.KeepAlive(typeof(Avalonia.Svg.Svg).Assembly);
        
        var builder = AppBuilder.Configure<AvaloniaApp>()
            .UseSkia()
            .RegisterActiproLicense("Daldevel Inc.", "YOUR-ACTIPRO-LICENSE-KEY")
            .UseWin32();

        List<Win32CompositionMode> compositionModes = [];
        
        Version version = Environment.OSVersion.Version;

        // Windows 10 up to build 14393 gets only RedirectionSurface, and the options are ignored;
        // build 19045 falls through to the option checks.
        if (version.Major == 10 && version.Build <= 14393)
        {
            compositionModes.Add(Win32CompositionMode.RedirectionSurface);
        }
        else
        {
	        if (OptionManager.Options.AvaloniaEnableWinUIComposition)
		        compositionModes.Add(Win32CompositionMode.WinUIComposition);

	        if (OptionManager.Options.AvaloniaEnableDirectComposition)
		        compositionModes.Add(Win32CompositionMode.DirectComposition);

	        // RedirectionSurface also serves as the fallback, so the list is never empty; with all
	        // three options off, it holds just RedirectionSurface.
	        if (OptionManager.Options.AvaloniaEnableRedirectionSurface || compositionModes.IsEmpty())
		        compositionModes.Add(Win32CompositionMode.RedirectionSurface);
        }
        
        // Modes are added in order of preference: WinUI, then DirectComposition, then
        // RedirectionSurface.
        builder = builder.With<Win32PlatformOptions>(
	        new Win32PlatformOptions { CompositionMode = compositionModes });

		return builder;
    }

    [STAThread]
    public static int Main(string[] args)
    {
        ProfileManager.StartingApplication();

        DebugUtils.SetupTraceListener();

        Thread.CurrentThread.Name = ThreadManager.UIThreadName;

        try
        {
            LauncherManager.IsLauncher = true;

            ViewLocatorInitializer.Initialize(new AvaloniaViewPresenter());
                        
            ApplicationManager.ApplyThirdPartyLicenses();

            if(ConsoleManager.ApplyRestartTask())
            {
                // Environment.Exit ends the process at once, so the finally cleanup below does not
                // run on this path.
                Environment.Exit((int)ExitCode.Success);
            }

            ApplyDpiAwareness();

            PreLoadDevExpressComponents();

            TaskbarAssistantCore.Initialize();

            int? exitCode = ApplicationManager.InitializePhaseOne(args);

            if (exitCode.HasValue)
            {
                return exitCode.Value;
            }

            exitCode = ConsoleManager.ProcessArguments(args);

            // These hooks are installed before the argument exit code is checked, so the finally
            // block's cleanup also covers an early return there.
            LockManager.Hook();
            SystemEventsManager.Hook();

            if (exitCode.HasValue)
            {
                return exitCode.Value;
            }

            bool isFirstLauncher = InstanceManager.CheckInstance(true);

            // A restart switch lets this process go on even when another instance holds the
            // single-instance check.
            if (!ConsoleManager.RestartSwitchFound && !isFirstLauncher)
            {
                return ApplicationManager.OpenOtherInstance(null);
            }

            ApplicationManager.InitializePhaseTwo(args);

            using (DebugStopwatchManager.Create("Avalonia.Initialize"))
            {
                // Avalonia is set up without running its own lifetime; the Windows Forms loop
                // below drives the UI.
                BuildAvaloniaApp().SetupWithoutStarting();
                LogManager.InitializeAvaloniaExceptionHandling();
            }

            if (ApplicationManager.FrmMain != null)
            {
                DaldevelProtocols.Initialize(false);

	            Application.Run(ApplicationManager.FrmMain);
            }
            else
            {
                LogManager.LogError("Unable to create the main form");
            }

            return (int)ExitCode.Success;
        }
        catch (Exception ex)
        {
            // The error dialog is shown only when LogError returns false.
            if (!LogManager.LogError(ex))
            {
                FrmErrorMessage.ShowErrorMessage(UIEngineManager.CurrentUIEngine, ex, FrmErrorMessage.DefaultTitle);
            }

            return (int)ExitCode.Error;
        }
        finally
        {
            OfflineManager.Close();
            ApplicationManager.Unhook();
            InstanceManager.ReleaseSingleInstanceLock();
            KeyAgentManager.StopAgent();
        }
    }

    private static void ApplyDpiAwareness()
    {
        switch (OptionManager.DpiAwareness)
        {
            // Default and Legacy both map to SystemAware; a value matching no case leaves the DPI
            // mode unchanged.
            case DpiAwareness.Default:
                Application.SetHighDpiMode(HighDpiMode.SystemAware);

                break;

            case DpiAwareness.Legacy:
                Application.SetHighDpiMode(HighDpiMode.SystemAware);

                break;
            case DpiAwareness.PerMonitor:
                Application.SetHighDpiMode(HighDpiMode.PerMonitor);
                break;
            case DpiAwareness.PerMonitorV2:
                // The flag is set alongside the mode so other code can check PerMonitorV2 through
                // DpiManager.
                DpiManager.IsPerMonitorV2 = true;
                Application.SetHighDpiMode(HighDpiMode.PerMonitorV2); 
                break;
        }
    }


    private static void PreLoadDevExpressComponents()
    {
        // This fixes auto hide docking panel
        _ = DevExpress.XtraBars.BarAndDockingController.Default;
    }
}
