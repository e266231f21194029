using System;
using System.Windows.Forms;

namespace FieldCalc01
{
    /// <summary>
    /// Shows the Wait Cursor until Disposed, then Puts the Previous Cursor Back
    /// </summary>
    internal sealed class WaitCursor : IDisposable
    {
        private readonly Cursor previous;

        public WaitCursor()
        {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = previous;
        }
    }
}
