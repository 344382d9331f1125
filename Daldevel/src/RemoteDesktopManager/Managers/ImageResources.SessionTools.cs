using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers;

/// <summary>
/// The session-tool icon in the MacroScript palette (SVG "SessionTool").
/// </summary>
public static partial class ImageResources
{
    public static Image? MacroScriptSessionToolLarge => GetLargeImage("MacroScriptSessionTool");
    public static Image? MacroScriptSessionToolSmall => GetSmallImage("MacroScriptSessionTool");
}
