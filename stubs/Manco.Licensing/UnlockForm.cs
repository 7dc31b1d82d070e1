// Stand-in for the Manco.Licensing library: its unlock dialog.
using System.Drawing;
using System.Windows.Forms;

namespace Manco.Licensing
{
    public class UnlockForm : Form
    {
        private TextBox tbUnlockKey = new TextBox();
        private TextBox tbActivationKey = new TextBox();

        public UnlockForm()
        {
            Text = "Unlock";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 130);
            Label lUnlock = new Label { Text = "Unlock key:", Location = new Point(10, 14), AutoSize = true };
            Label lActivation = new Label { Text = "Activation key:", Location = new Point(10, 46), AutoSize = true };
            tbUnlockKey.Name = "tbUnlockKey";
            tbUnlockKey.SetBounds(110, 10, 240, 20);
            tbActivationKey.Name = "tbActivationKey";
            tbActivationKey.SetBounds(110, 42, 240, 20);
            Button bOK = new Button { Name = "bOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 90) };
            Button bCancel = new Button { Name = "bCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 90) };
            Controls.AddRange(new Control[] { lUnlock, tbUnlockKey, lActivation, tbActivationKey, bOK, bCancel });
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        public License License { get; set; }
        public string UnlockKey { get { return tbUnlockKey.Text; } }
        public string ActivationKey { get { return tbActivationKey.Text; } }
    }
}
