namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// A grid rendered by DataGridView.hbs: title, column headers and cell rows.
    /// </summary>
    public class DataGridViewTemplateModel
    {
        public string Title { get; set; }

        public string[] Headers { get; set; }

        public string[][] Rows { get; set; }
    }
}
