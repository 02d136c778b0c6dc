/*
 * Loads Options.xml from the profile folder on first use and keeps it.
 */
using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Utils;

namespace Daldevel.RemoteDesktopManager.Managers;

public static class OptionManager
{
    /// <summary>
    /// Stays null when Load throws, so the next access tries the file again.
    /// </summary>
    private static Options options;

    // Read once; defaults when there is no Options.xml.
    public static Options Options => options ??= Load(Path.Combine(ProfileManager.Folder, "Options.xml"));

    public static DpiAwareness DpiAwareness => Options.DpiAwareness;

    private static Options Load(string path)
    {
        if (!File.Exists(path))
        {
            // Every flag is false and DpiAwareness is Default, the first enum member.
            return new Options();
        }

        using FileStream stream = File.OpenRead(path);
        // XmlSerializer expects an Options root element; elements missing from the file keep their
        // default values.
        return (Options)new XmlSerializer(typeof(Options)).Deserialize(stream);
    }
}

public class Options
{
    public bool AvaloniaEnableWinUIComposition { get; set; }
    public bool AvaloniaEnableDirectComposition { get; set; }
    public bool AvaloniaEnableRedirectionSurface { get; set; }
    public DpiAwareness DpiAwareness { get; set; }
}
