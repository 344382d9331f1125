using System.Windows.Forms;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The answer of the template list dialog: OK with the chosen template(s), Cancel, or No for
    /// "no template" (a default entry).
    /// </summary>
    public class SelectTemplateResult
    {
        public DialogResult Result { get; set; }

        public string TemplateId { get; set; }

        public Guid[] TemplateIds { get; set; }

        public bool UseCredentialsFromTemplate { get; set; }
    }
}
