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
    }
}
