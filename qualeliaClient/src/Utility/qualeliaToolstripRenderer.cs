/*
 * Draws tool strips with the professional renderer using the tan color table.
 */
using System.Windows.Forms;

namespace qualelia.Utility
{
    public class qualeliaToolstripRenderer : ToolStripProfessionalRenderer
    {
        public qualeliaToolstripRenderer() : base(new TanColorTable()) { }
    }
}
