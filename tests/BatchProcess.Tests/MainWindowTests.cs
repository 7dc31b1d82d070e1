/*
 * Drives the main window through its title, version label, About box, unlicensing, help viewer and
 * exit commands, each test on one part file. Every test opens its own form with App.Open and ends
 * with App.Close, and the replies handed to App.Click answer the dialogs that a click raises.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BatchProcess.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheMainWindowNamesTheSolidWorksVersionAndCountsTheFiles()
        {
            string folder = App.Folder();
            string part = App.Doc(folder + "bracket.SLDPRT");
            MainForm form = App.Open(part);
            Assert.Equal("SolidWorks 2008", Ui.Run(() => App.Get<Label>(form, "lVersion").Text));
            Assert.Equal(new[] { part }, App.Rows(form));
            Assert.Equal("BatchProcess - 1 files", Ui.Run(() => form.Text));
            App.Close(form);
        }

        [Fact]
        public void AboutShowsTheFileVersionAndTheLicenceKey()
        {
            MainForm form = App.Open(App.Doc(App.Folder() + "bracket.SLDPRT"));
            form.license.UnlockKey = "ABCD-EFGH-IJKL";
            string text = null;
            // The handler is given the About form. It joins the version and key labels with '|'
            // into text, then closes the form.
            App.Click(form, "aboutToolStripMenuItem", (Action<Form>)(f =>
            {
                text = f.Controls.Find("lVersion", true)[0].Text + "|" + f.Controls.Find("lUnlockKey", true)[0].Text;
                f.Close();
            }));
            Assert.Equal("Version 1.0.0.0|License Key: ABCD-EFGH-IJKL", text);
            App.Close(form);
        }

        [Fact]
        public void UnlicenseClearsTheKeysAndCloses()
        {
            MainForm form = App.Open(App.Doc(App.Folder() + "bracket.SLDPRT"));
            form.license.UnlockKey = "ABCD-EFGH-IJKL";
            form.license.ActivationKey = "MNOP";
            // The replies go in order: Yes to the Unlicense question, then OK to the License
            // Release notice. The recorded dialog titles confirm that order.
            App.Click(form, "unlicenseSoftwareToolStripMenuItem", DialogResult.Yes, DialogResult.OK);
            Assert.Equal(new[] { "Unlicense", "License Release" }, Ui.Dialogs.ToArray());
            // Joining the keys passes whether each one is empty or null, because null concatenates
            // as an empty string.
            Assert.Equal("", form.license.UnlockKey + form.license.ActivationKey);
            Assert.True(Ui.Run(() => form.IsDisposed));
            App.Close(form);
        }

        [Fact]
        public void HelpStartsTheViewerOnTheHelpFileBesideTheExe()
        {
            string folder = App.Folder();
            string viewer = folder + "viewer", record = folder + "record";
            // The script writes its first argument, with no trailing newline, into record. That
            // file then holds exactly the path the form handed the viewer.
            File.WriteAllText(viewer, "#!/bin/sh\nprintf '%s' \"$1\" > " + record + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            MainForm form = App.Open(App.Doc(folder + "bracket.SLDPRT"));
            App.Click(form, "batchProcessHelpToolStripMenuItem");
            // The viewer runs as a separate process, so the test polls for at most 100 rounds
            // until record appears.
            for (int i = 0; i < 100 && !File.Exists(record); i++)
                Ui.Pump(100);
            string help = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "BatchProcess.chm");
            // Backslashes become slashes, so a Windows-style path compares equal to the path built
            // from the assembly's location.
            Assert.Equal(help, File.ReadAllText(record).Replace('\\', '/'));
            Assert.True(File.Exists(help));
            App.Close(form);
        }

        [Fact]
        public void ExitFromTheMenuAndTheRibbonClosesTheWindow()
        {
            // The same checks run once for the menu item and once for the ribbon button, each on a
            // fresh form. The name goes into the assert message to show which one failed.
            foreach (string exit in new[] { "exitToolStripMenuItem", "bExit" })
            {
                MainForm form = App.Open(App.Doc(App.Folder() + "bracket.SLDPRT"));
                App.Click(form, exit);
                Assert.True(Ui.Run(() => form.IsDisposed), exit);
                App.Close(form);
            }
        }
    }
}
