/*
 * Sets a Graphics to ClearType grid-fitted text rendering until disposed, then restores the hint
 * that was active before.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace Office2007Renderer
{
    public class UseClearTypeGridFit : IDisposable
    {
        private Graphics _g;
        private TextRenderingHint _old;

        public UseClearTypeGridFit(Graphics g)
        {
            _g = g;
            _old = _g.TextRenderingHint;
            _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Writes back the saved hint unconditionally, so nested instances must be disposed in
            // reverse order.
            _g.TextRenderingHint = _old;
        }

        #endregion
    }
}
