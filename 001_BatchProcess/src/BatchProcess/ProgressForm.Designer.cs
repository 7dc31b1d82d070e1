namespace BatchProcess
{
	partial class ProgressForm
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
			this.components = new System.ComponentModel.Container();
			this.lTitle = new System.Windows.Forms.Label();
			this.lTask = new System.Windows.Forms.Label();
			this.lDescription = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lvLog = new System.Windows.Forms.ListView();
			this.chTask = new System.Windows.Forms.ColumnHeader();
			this.chDescription = new System.Windows.Forms.ColumnHeader();
			this.ilIcons = new System.Windows.Forms.ImageList(this.components);
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lTitle
			// 
			this.lTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lTitle.AutoEllipsis = true;
			this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lTitle.Location = new System.Drawing.Point(12, 9);
			this.lTitle.Name = "lTitle";
			this.lTitle.Size = new System.Drawing.Size(476, 20);
			this.lTitle.TabIndex = 0;
			// 
			// lTask
			// 
			this.lTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lTask.AutoEllipsis = true;
			this.lTask.Location = new System.Drawing.Point(12, 33);
			this.lTask.Name = "lTask";
			this.lTask.Size = new System.Drawing.Size(476, 16);
			this.lTask.TabIndex = 1;
			// 
			// lDescription
			// 
			this.lDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lDescription.AutoEllipsis = true;
			this.lDescription.Location = new System.Drawing.Point(12, 53);
			this.lDescription.Name = "lDescription";
			this.lDescription.Size = new System.Drawing.Size(476, 16);
			this.lDescription.TabIndex = 2;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(12, 75);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(476, 20);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 3;
			// 
			// lvLog
			// 
			this.lvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chTask,
			this.chDescription});
			this.lvLog.FullRowSelect = true;
			this.lvLog.Location = new System.Drawing.Point(12, 103);
			this.lvLog.Name = "lvLog";
			this.lvLog.Size = new System.Drawing.Size(476, 220);
			this.lvLog.SmallImageList = this.ilIcons;
			this.lvLog.TabIndex = 4;
			this.lvLog.UseCompatibleStateImageBehavior = false;
			this.lvLog.View = System.Windows.Forms.View.Details;
			// 
			// chTask
			// 
			this.chTask.Text = "Task";
			this.chTask.Width = 150;
			// 
			// chDescription
			// 
			this.chDescription.Text = "Description";
			this.chDescription.Width = 300;
			// 
			// ilIcons
			// 
			this.ilIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilIcons.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancel.Location = new System.Drawing.Point(413, 331);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 5;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 366);
			this.Controls.Add(this.lTitle);
			this.Controls.Add(this.lTask);
			this.Controls.Add(this.lDescription);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.lvLog);
			this.Controls.Add(this.bCancel);
			this.Name = "ProgressForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Progress";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressForm_FormClosed);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lTitle;
		private System.Windows.Forms.Label lTask;
		private System.Windows.Forms.Label lDescription;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ListView lvLog;
		private System.Windows.Forms.ColumnHeader chTask;
		private System.Windows.Forms.ColumnHeader chDescription;
		private System.Windows.Forms.ImageList ilIcons;
		private System.Windows.Forms.Button bCancel;
	}
}
