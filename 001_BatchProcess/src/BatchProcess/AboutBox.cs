/*
 * Shows a modal about dialog. The caller sets the version and key strings through write-only
 * properties before showing it, and the Load handler formats them into the labels. The result
 * stays Cancel unless the button handler closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace BatchProcess
{
	public partial class AboutBox : Form
	{
		private string fileVersion = "";
		private string unlockCode = "";
		private string activationCode = "";
		
		public string FileVersion
		{
			set { fileVersion = value; }
		}
		
		public string UnlockCode
		{
			set { unlockCode = value; }
		}
		
		public string ActivationCode
		{
			set { activationCode = value; }
		}
		
		/// <summary>
		/// The product name of the executing assembly, or an empty string when it has none.
		/// </summary>
		public static string AssemblyProduct
		{
			get
			{
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
				return attributes.Length == 0 ? "" : ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
			}
		}
		
		public AboutBox()
		{
			InitializeComponent();
			this.DialogResult = DialogResult.Cancel;
		}
		void AboutBox_Load(object sender, EventArgs e)
		{
			// The labels are filled on Load, not in the constructor, because the caller sets the
			// properties after construction and before ShowDialog.
			lVersion.Text = string.Format("Version {0}", fileVersion);
			lUnlockKey.Text = string.Format("License Key: {0}", unlockCode);
		}
		
		void BClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
