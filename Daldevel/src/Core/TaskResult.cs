namespace Core
{
    /// <summary>
    /// State of a background task.
    /// </summary>
    public enum TaskResult
    {
        Started,
        Completed,
        Failed,
    }
}
