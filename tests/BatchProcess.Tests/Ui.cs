using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BatchProcess.Tests
{
    /// <summary>
    /// Runs the forms on one UI thread and answers their modal dialogs from a timer, in the order queued.
    /// </summary>
    static class Ui
    {
        static Form host;
        static Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static List<Form> answered = new List<Form>();
        /// <summary>
        /// The captions of the dialogs answered, in order.
        /// </summary>
        public static List<string> Dialogs = new List<string>();

        static Ui()
        {
            string registry = Path.Combine(Path.GetTempPath(), "BatchProcessTests-" + Guid.NewGuid());
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            // The thread must not touch this class's fields before this constructor ends.
            Thread thread = new Thread(() =>
            {
                form = new Form();
                IntPtr handle = form.Handle;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += AnswerDialogs;
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            host = form;
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        /// <summary>
        /// Runs on the UI thread; fails, rather than hangs, when it is still blocked after a minute.
        /// </summary>
        public static T Run<T>(Func<T> func)
        {
            IAsyncResult result = host.BeginInvoke(func);
            if (!result.AsyncWaitHandle.WaitOne(60000))
                throw new TimeoutException("The UI thread is blocked; dialogs answered: " + string.Join(", ", Dialogs.ToArray()));
            return (T)host.EndInvoke(result);
        }

        /// <summary>
        /// Lets the UI thread handle what is waiting (idle handlers, timers, invokes from other threads).
        /// </summary>
        public static void Pump(int milliseconds = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
                Run(Application.DoEvents);
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds, for at most half a minute.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Run(condition) && DateTime.Now < end)
                Pump(50);
        }

        /// <summary>
        /// Queues the answer to the next modal dialog: a DialogResult, a path for a file or folder dialog
        /// (OK) or null for Cancel, or an Action on the dialog's form.
        /// </summary>
        public static void Answer(params object[] replies)
        {
            foreach (object reply in replies)
                lock (answers)
                    answers.Enqueue(AsAction(reply));
        }

        public static void ClearAnswers()
        {
            lock (answers)
                answers.Clear();
            Dialogs.Clear();
        }

        public static int Unanswered { get { lock (answers) return answers.Count; } }

        static Action<Form> AsAction(object reply)
        {
            if (reply is Action<Form>)
                return (Action<Form>)reply;
            if (reply is DialogResult)
                return form => form.DialogResult = (DialogResult)reply;
            string path = (string)reply;
            return form =>
            {
                // A common dialog's form: its owner dialog takes the path, then the form closes with OK.
                object owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                if (path == null)
                {
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
                PropertyInfo property = owner.GetType().GetProperty(owner is FolderBrowserDialog ? "SelectedPath" : "FileName");
                property.SetValue(owner, path, null);
                // Mono's file dialog cancels when its form closes other than through its own button.
                if (owner is FileDialog)
                    typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, true);
                form.DialogResult = DialogResult.OK;
            };
        }

        static void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!form.Modal || !form.Visible || answered.Contains(form))
                    continue;
                answered.Add(form);
                Dialogs.Add(form.Text);
                Action<Form> answer;
                lock (answers)
                    answer = answers.Count > 0 ? answers.Dequeue() : (f => f.DialogResult = DialogResult.Cancel);
                // Posted: Mono's timer does not tick again until this handler returns, and the answer
                // may open more dialogs.
                form.BeginInvoke(answer, form);
                return;
            }
            answered.RemoveAll(f => f.IsDisposed || !f.Visible);
        }
    }
}
