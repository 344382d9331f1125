namespace Core
{
    /// <summary>
    /// A table of rows for lists shown to the user (a System.Data table).
    /// </summary>
    public class DataTable : System.Data.DataTable
    {
    }
}
