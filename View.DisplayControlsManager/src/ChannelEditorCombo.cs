/*
 * Empty user control whose constructor only builds its designer-defined layout.
 */
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    public partial class ChannelEditorCombo : UserControl
    {
        public ChannelEditorCombo()
        {
            InitializeComponent();
        }
    }
}
