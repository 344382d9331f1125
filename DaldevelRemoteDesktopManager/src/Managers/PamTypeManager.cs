using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Registry of the privileged-access (PAM) entry kinds; empty until a PAM provider registers
    /// its kinds.
    /// </summary>
    public static partial class PamTypeManager
    {
        private static readonly List<PamTypeDescriptor> descriptors = new List<PamTypeDescriptor>();

        public static PamTypeDescriptor[] Descriptors => descriptors.ToArray();

        /// <summary>
        /// The descriptor of the kind whose sub-type matches, case-insensitively, null equal to
        /// empty; null when none.
        /// </summary>
        public static PamTypeDescriptor Find(PamConnectionType connectionType, string connectionSubType)
        {
            return descriptors.FirstOrDefault(d => d.PamType == connectionType && string.Equals(d.SubType.NullToEmpty(), connectionSubType.NullToEmpty(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
