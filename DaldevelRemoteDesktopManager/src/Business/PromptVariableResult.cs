namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Answer of the before-connection prompt that asks for a value.
    /// </summary>
    public class PromptVariableResult
    {
        public bool Canceled { get; set; }

        public string Variable { get; set; }
    }
}
