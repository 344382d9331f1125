namespace Core
{
    /// <summary>
    /// A window that shows the profiling messages as they come.
    /// </summary>
    public interface IProfilingViewer
    {
        void AddMessage(string message);

        void Show();
    }
}
