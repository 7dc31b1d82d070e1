/*
 * Shows a preview image in a window of its own. The window opens with its left edge on the main
 * form's right edge and its top level with the main form's top. The source path, scale flag and
 * first image come in through the constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BatchProcess
{
	public partial class PreviewForm : Form
	{
		private string mSrc; public string Src { get { return mSrc; } }
		private string mImageCache; public string ImageCache { get { return mImageCache; } }
		private bool mScaleToFitWindow;
		/// <summary>
		/// The main form sets this as it closes, so the preview then closes instead of hiding.
		/// </summary>
		public bool closeme = false;
		public System.Drawing.Image image;
		
		public PreviewForm(MainForm myParent, string s, bool scaleToFit, System.Drawing.Image initialImage)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			mSrc = s;
			mScaleToFitWindow = scaleToFit;
			image = initialImage;
			Left = myParent.Right;
			Top = myParent.Top;
		}
		
		/// <summary>
		/// A close by the user only hides the preview, unless closeme is set.
		/// </summary>
		void PreviewFormFormClosing(object sender, FormClosingEventArgs e)
		{
			if (!closeme && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
