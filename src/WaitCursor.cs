/*
 * Shows the wait cursor for the life of a using block: the constructor saves the current override
 * cursor and sets the wait cursor, and Dispose restores the saved one.
 */
using System;
using System.Windows.Input;

namespace PasGen
{
    public class WaitCursor : IDisposable
    {
        private Cursor _previousCursor;

        public WaitCursor()
        {
            // Saved so nested WaitCursor scopes restore the outer override instead of clearing it.
            _previousCursor = Mouse.OverrideCursor;

            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            // Restores rather than nulls, so disposing an inner scope leaves an outer wait cursor
            // in place.
            Mouse.OverrideCursor = _previousCursor;
        }
    }
}
