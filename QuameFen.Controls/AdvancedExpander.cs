using System.Windows.Controls;

namespace QuameFen.Controls
{
    /// <summary>
    /// Expander holding a panel's further settings: its header opens and closes its content.
    /// </summary>
    public class AdvancedExpander : Expander
    {
    }
}
