using System.Windows.Input;

namespace PasGen
{
    public class WaitCursor : System.IDisposable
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
