// Stand-in for Avalonia.Svg, which no registry serves: hands on to Avalonia.Svg.Skia.
namespace Avalonia.Svg;

public class Svg(Uri baseUri) : Skia.Svg(baseUri);

public class SvgImageExtension(string path) : Skia.SvgImageExtension(path);
