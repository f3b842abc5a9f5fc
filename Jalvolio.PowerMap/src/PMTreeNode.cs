/*
 * A tree node that carries an integer index, which stays -1 until SetIndex is called, and is
 * hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Jalvolio.PowerMap
{
    [ComVisible(false)]
    public class PMTreeNode : TreeNode
    {
        /// <summary>
        /// -1 marks an index that was never set.
        /// </summary>
        private int InternIndex = -1;

        public PMTreeNode()
        {
        }

        public PMTreeNode(string Text)
        {
            this.Text = Text;
        }

        public int GetIndex()
        {
            return InternIndex;
        }

        public void SetIndex(int idx)
        {
            InternIndex = idx;
        }
    }
}
