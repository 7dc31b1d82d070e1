using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BatchProcess
{
    /// <summary>
    /// Borderless window showing the loading image while the program starts. It fades in when
    /// shown and fades out and closes on Fadeout.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen splash;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly int fadeMilliseconds;
        private int fadeStart;
        private double fadeFrom;
        private bool fadingOut;

        private SplashScreen(int fadeMilliseconds, Bitmap image)
        {
            this.fadeMilliseconds = Math.Max(fadeMilliseconds, 1);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackgroundImage = image;
            ClientSize = image.Size;
            Opacity = 0;
            timer.Interval = 20;
            timer.Tick += Fade;
        }

        /// <summary>
        /// Shows the splash and returns once it has faded in; the caller's thread keeps it.
        /// </summary>
        public static void ShowSplash(int fadeMilliseconds, Bitmap image)
        {
            if (splash != null)
                return;
            splash = new SplashScreen(fadeMilliseconds, image);
            splash.Show();
            splash.StartFade(false);
            while (splash != null && splash.timer.Enabled)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Fades the splash out and closes it; the fade runs on the caller's message loop.
        /// </summary>
        public static void Fadeout()
        {
            if (splash == null)
                return;
            splash.StartFade(true);
            splash = null;
        }

        private void StartFade(bool fadeOut)
        {
            fadingOut = fadeOut;
            fadeFrom = Opacity;
            fadeStart = Environment.TickCount;
            timer.Start();
        }

        private void Fade(object sender, EventArgs e)
        {
            double t = (Environment.TickCount - fadeStart) / (double)fadeMilliseconds;
            double opacity = fadingOut ? fadeFrom - t : fadeFrom + t;
            if (opacity >= 1)
            {
                Opacity = 1;
                timer.Stop();
            }
            else if (opacity <= 0)
            {
                timer.Dispose();
                // Dispose, not Close: Mono ignores Close while another window's dialog is open.
                Dispose();
            }
            else
            {
                Opacity = opacity;
            }
        }
    }
}
