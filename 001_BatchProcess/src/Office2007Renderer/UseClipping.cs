using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Office2007Renderer
{
    public class UseClipping : IDisposable
    {
        private Graphics _g;
        private Region _old;

        public UseClipping(Graphics g, GraphicsPath path)
        {
            _g = g;
            // The saved region is what Dispose restores, so the intersection is done on a clone
            // and the saved region stays as it was.
            _old = g.Clip;

            // Clone existing clip region !
            Region clip = _old.Clone();

            // Intersect new path
            clip.Intersect(path);

            // Set clipping; the graphics keeps its own copy
            _g.Clip = clip;
            clip.Dispose();
        }

        /// <summary>
        /// Same as the path form. The new clip is the old clip intersected with the region, so it
        /// can only shrink.
        /// </summary>
        public UseClipping(Graphics g, Region region)
        {
            _g = g;
            _old = g.Clip;

            // Clone existing clip region !
            Region clip = _old.Clone();

            // Intersect new region
            clip.Intersect(region);

            // Set clipping; the graphics keeps its own copy
            _g.Clip = clip;
            clip.Dispose();
        }

        #region IDisposable Members

        public void Dispose()
        {
            _g.Clip = _old;
            _old.Dispose();
        }

        #endregion
    }
}
