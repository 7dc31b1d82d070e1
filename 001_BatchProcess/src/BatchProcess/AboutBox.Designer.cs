namespace BatchProcess
{
	partial class AboutBox
	{
		private System.Windows.Forms.Label lVersion;
		private System.Windows.Forms.Label lUnlockKey;
		private System.Windows.Forms.Button bOK;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.lVersion = new System.Windows.Forms.Label();
			this.lUnlockKey = new System.Windows.Forms.Label();
			this.bOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lVersion
			// 
			this.lVersion.Location = new System.Drawing.Point(12, 15);
			this.lVersion.Name = "lVersion";
			this.lVersion.Size = new System.Drawing.Size(296, 20);
			this.lVersion.TabIndex = 0;
			this.lVersion.Text = "Version";
			// 
			// lUnlockKey
			// 
			this.lUnlockKey.Location = new System.Drawing.Point(12, 40);
			this.lUnlockKey.Name = "lUnlockKey";
			this.lUnlockKey.Size = new System.Drawing.Size(296, 20);
			this.lUnlockKey.TabIndex = 1;
			this.lUnlockKey.Text = "License Key:";
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(233, 75);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 2;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.BClick);
			// 
			// AboutBox
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 110);
			this.Controls.Add(this.lVersion);
			this.Controls.Add(this.lUnlockKey);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About BatchProcess";
			this.Load += new System.EventHandler(this.AboutBox_Load);
			this.ResumeLayout(false);
		}
	}
}
