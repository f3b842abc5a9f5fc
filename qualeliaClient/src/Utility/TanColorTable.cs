/*
 * Fixed RGB colours for a professional tool strip renderer. Only the gradients, the selected
 * button colours and the border are overridden; every other colour comes from
 * ProfessionalColorTable.
 */
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.Utility
{
    /// <summary>
    /// Tool strip colours in tan shades.
    /// </summary>
    public class TanColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// The tool strip gradient goes from near white through tan to a darker grey-brown, from
        /// begin to end.
        /// </summary>
        public override Color ToolStripGradientBegin { get { return Color.FromArgb(250, 249, 245); } }
        public override Color ToolStripGradientMiddle { get { return Color.FromArgb(236, 233, 216); } }
        public override Color ToolStripGradientEnd { get { return Color.FromArgb(193, 190, 179); } }
        public override Color MenuStripGradientBegin { get { return Color.FromArgb(229, 229, 215); } }
        public override Color MenuStripGradientEnd { get { return Color.FromArgb(244, 242, 232); } }
        /// <summary>
        /// Used when a button is hovered or selected, with ButtonSelectedBorder drawn around it.
        /// </summary>
        public override Color ButtonSelectedHighlight { get { return Color.FromArgb(255, 238, 194); } }
        public override Color ButtonSelectedBorder { get { return Color.FromArgb(75, 75, 111); } }
        public override Color ToolStripBorder { get { return Color.FromArgb(163, 163, 124); } }
    }
}
