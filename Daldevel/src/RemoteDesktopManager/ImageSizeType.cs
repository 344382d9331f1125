/*
 * Three size choices: small, large, or a custom size.
 */
namespace Daldevel.RemoteDesktopManager
{
    public enum ImageSizeType
    {
        Small,
        Large,
        Custom
    }
}
