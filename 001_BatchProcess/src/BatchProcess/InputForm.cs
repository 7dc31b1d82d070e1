/*
 * Single-line text prompt: Enter or OK returns DialogResult.OK, Escape or Cancel returns Cancel,
 * and Input reads the typed text afterwards.
 */
using System.Windows.Forms;

namespace BatchProcess
{
	public class InputForm : Form
	{
		private System.Windows.Forms.TextBox tbInput;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;

		public InputForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The text entered.
		/// </summary>
		public string Input
		{
			get { return tbInput.Text; }
		}

		/// <summary>
		/// With a Manual start position, the form opens wherever Location points, not centred on
		/// its owner.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbInput = new System.Windows.Forms.TextBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbInput
			// 
			this.tbInput.Location = new System.Drawing.Point(12, 12);
			this.tbInput.Name = "tbInput";
			this.tbInput.Size = new System.Drawing.Size(260, 20);
			// 
			// bOK
			// 
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(116, 41);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.Text = "OK";
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(197, 41);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.Text = "Cancel";
			// 
			// InputForm
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(284, 76);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.tbInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "InputForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Enter a value";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
