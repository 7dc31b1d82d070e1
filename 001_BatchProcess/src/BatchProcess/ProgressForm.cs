using System;
using System.Windows.Forms;

namespace BatchProcess
{
	/// <summary>
	/// The window shown while a batch runs. Its members are called from the batch thread, so each
	/// one runs its work on the window's own thread.
	/// </summary>
	public partial class ProgressForm : Form
	{
		public MainForm form;

		public ProgressForm(int files)
		{
			InitializeComponent();
			progressBar1.Maximum = files;
		}

		private void RunOnFormThread(MethodInvoker work)
		{
			// Once the window is closed the batch goes on without it.
			if (IsDisposed)
			{
				return;
			}
			if (InvokeRequired)
			{
				Invoke(work);
			}
			else
			{
				work();
			}
		}

		public void SetTitle(string title)
		{
			RunOnFormThread(delegate { lTitle.Text = title; });
		}

		public void SetTask(string task)
		{
			RunOnFormThread(delegate { lTask.Text = task; });
		}

		public void SetDescription(string description)
		{
			RunOnFormThread(delegate { lDescription.Text = description; });
		}

		public void Add(ProgressItem.Type type, string task, string description)
		{
			ProgressItem item = new ProgressItem(type, task, description);
			RunOnFormThread(delegate
			{
				string key = type.ToString();
				if (item.Icon != null && !ilIcons.Images.ContainsKey(key))
				{
					ilIcons.Images.Add(key, item.Icon);
				}
				ListViewItem lvi = lvLog.Items.Add(item.Task, key);
				lvi.SubItems.Add(item.Description);
				lvi.EnsureVisible();
			});
		}

		public void IncrementProgress()
		{
			RunOnFormThread(delegate { progressBar1.PerformStep(); });
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			form.bCancelBatch = true;
		}

		private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			form.Visible = true;
		}
	}
}
