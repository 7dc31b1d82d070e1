using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BatchProcess.Tests
{
    /// <summary>
    /// The program behind its licence check: MainForm created and handed the refused licence, as Program
    /// does after a passing check; SolidWorks is the stand-in, with SLDWORKS_OPEN open.
    /// </summary>
    static class App
    {
        public static MainForm Open(params string[] documents)
        {
            Environment.SetEnvironmentVariable("SLDWORKS_OPEN", string.Join(Path.PathSeparator.ToString(), documents));
            MainForm form = Ui.Run(() =>
            {
                MainForm f = new MainForm();
                f.license = (Manco.Licensing.License)LicenseManager.Validate(typeof(MainForm), f);
                f.Show();
                return f;
            });
            // The mode box is filled once the window is idle; that loads the list.
            Ui.Until(() => Get<ComboBox>(form, "cbModelListMode").DataSource != null);
            return form;
        }

        public static void Close(Form form)
        {
            Ui.Run(() => form.Dispose());
            Ui.ClearAnswers();
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return Ui.Run(() => target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args));
        }

        /// <summary>
        /// Clicks a button or a menu item of the form, answering its dialogs with the replies given.
        /// </summary>
        public static void Click(object form, string name, params object[] replies)
        {
            Ui.Answer(replies);
            Ui.Run(() =>
            {
                object control = Get<object>(form, name);
                if (control is ToolStripItem)
                    ((ToolStripItem)control).PerformClick();
                else
                    ((IButtonControl)control).PerformClick();
            });
        }

        public static DataGridView Grid(MainForm form)
        {
            return Get<DataGridView>(form, "dataGridView1");
        }

        public static ReferenceList List(MainForm form)
        {
            return Get<ReferenceList>(form, "referencelist");
        }

        /// <summary>
        /// The full paths of the grid's rows, in order.
        /// </summary>
        public static string[] Rows(MainForm form)
        {
            return Ui.Run(() =>
            {
                DataGridView grid = Grid(form);
                string[] rows = new string[grid.Rows.Count];
                for (int i = 0; i < rows.Length; i++)
                    rows[i] = form.GetFullPath(grid.Rows[i]);
                return rows;
            });
        }

        public static void Select(MainForm form, params int[] rows)
        {
            Ui.Run(() =>
            {
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                foreach (int row in rows)
                    grid.Rows[row].Selected = true;
            });
        }

        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BatchProcessTests-" + Guid.NewGuid()) + "/";
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes a stand-in SolidWorks document.
        /// </summary>
        public static string Doc(string path, string content = "")
        {
            File.WriteAllText(path, "<Document>" + content + "</Document>");
            return path;
        }
    }
}
