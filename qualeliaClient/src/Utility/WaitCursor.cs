/*
 * Shows the wait cursor from construction until Dispose restores the saved cursor, so it fits a
 * using block.
 */
using System;
using System.Windows.Forms;

namespace qualelia.Utility
{
    public class WaitCursor : IDisposable
    {
        private Cursor savedCursor;


        public WaitCursor()
        {
            savedCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = savedCursor;
        }
    }
}
