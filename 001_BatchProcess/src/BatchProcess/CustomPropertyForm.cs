using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BatchProcess
{
	/// <summary>
	/// Lets the user check which saved custom property rules a batch applies.
	/// </summary>
	public partial class CustomPropertyForm : Form
	{
		public List<string> SelectedRules = new List<string>();

		public CustomPropertyForm()
		{
			InitializeComponent();
			clbRules.Items.AddRange(Functions.LoadCustomPropertyRules().NamesList());
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			foreach (object name in clbRules.CheckedItems)
			{
				SelectedRules.Add((string)name);
			}
		}
	}
}
