namespace Daldevel.Protocols
{
    /// <summary>
    /// An embedded terminal. No terminal widget exists yet, so nothing makes one.
    /// </summary>
    public class Xterm
    {
    }
}
