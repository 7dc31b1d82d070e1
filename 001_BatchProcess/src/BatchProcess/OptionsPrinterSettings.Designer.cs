namespace BatchProcess
{
	partial class OptionsPrinterSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lCopies = new System.Windows.Forms.Label();
			this.nudCopies = new System.Windows.Forms.NumericUpDown();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
			this.SuspendLayout();
			// 
			// lCopies
			// 
			this.lCopies.AutoSize = true;
			this.lCopies.Location = new System.Drawing.Point(12, 372);
			this.lCopies.Name = "lCopies";
			this.lCopies.Text = "Copies:";
			// 
			// nudCopies
			// 
			this.nudCopies.Location = new System.Drawing.Point(60, 370);
			this.nudCopies.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.nudCopies.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudCopies.Name = "nudCopies";
			this.nudCopies.Size = new System.Drawing.Size(60, 20);
			this.nudCopies.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(235, 404);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(316, 404);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.Text = "Cancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// OptionsPrinterSettings
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(403, 439);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.nudCopies);
			this.Controls.Add(this.lCopies);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsPrinterSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Printer Settings";
			((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lCopies;
		private System.Windows.Forms.NumericUpDown nudCopies;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
	}
}
