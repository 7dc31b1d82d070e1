/*
 * Turns on anti-aliased smoothing for a Graphics while an instance lives, and restores the
 * previous smoothing mode on Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Office2007Renderer
{
    public class UseAntiAlias : IDisposable
    {
        private Graphics _g;
        private SmoothingMode _old;

        public UseAntiAlias(Graphics g)
        {
            _g = g;
            // Saved before the change so that Dispose can write it back.
            _old = _g.SmoothingMode;
            _g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            _g.SmoothingMode = _old;
        }
    }
}
