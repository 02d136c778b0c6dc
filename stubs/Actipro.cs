// Stand-in for Actipro's licensing, which no registry serves: it grants no licence.
namespace Avalonia;

public static class ActiproAppBuilderExtensions
{
    public static AppBuilder RegisterActiproLicense(this AppBuilder builder, string licensee, string licenseKey) => builder;
}
