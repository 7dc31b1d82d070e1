/*
 * Starts the application as a single instance guarded by a named mutex, shows a splash screen,
 * checks the license for the main form, and runs the form only after that check passes.
 * CheckLicense fills the static license field through LicenseManager.Validate and may open an
 * unlock dialog. Main then reads that field and stops when it is null, expired or invalid. The
 * mutex release and log clearing happen only after the form closes.
 */
using System;
using System.Windows.Forms;

using Manco.Licensing;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using License = Manco.Licensing.License;

namespace BatchProcess
{
    static class Program
    {
        static License license;
        /// <summary>
        /// Loaded from an embedded resource when the class is first used, and passed to the splash
        /// screen.
        /// </summary>
        public static Bitmap backimage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"BatchProcess.Loading.png"));
        /// <summary>
        /// The main entry point for the application
        /// </summary>
        [STAThread]
        static void Main()
        {
            Functions.Log("========= Starting... =========");

            Mutex mut = new Mutex(false, "BatchProcess");
            // With a 1 ms timeout, this returns false when another process already holds the mutex
            // named "BatchProcess", so the new instance exits before any form is created.
            if (!mut.WaitOne(1, false))
            {
                MessageBox.Show("An instance of BatchProcess is already running",
                                "BatchProcess", MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                return;
            }
            Functions.Log("Created Mutex");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            SplashScreen.ShowSplash(500, backimage);
            Functions.Log("Displayed splash screen");

            MainForm form = new MainForm();
            Functions.Log("Created new form");
            // showMessages is false only when the unlock dialog was cancelled. It hides the "not
            // valid" message below but not the expired message.
            bool showMessages = CheckLicense(form);

            // The field stays null when Validate threw, and that error was already shown in
            // CheckLicense.
            if (license == null)
            {
                return;
            }

            if (license.IsExpired)
            {
                MessageBox.Show("License has expired." + Environment.NewLine + license.InvalidValidator,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!license.IsValid)
            {
                if (showMessages)
                {
                    MessageBox.Show("License Not Valid"+Environment.NewLine+ license.InvalidValidator,
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                return;
            }
            Functions.Log("Checked License");
            form.license = license;
            Functions.Log("Registered license to form");

            Functions.Log("Running form...");
            Application.Run(form);

            Functions.Log("Form Closed");
            // Reached only after Application.Run returns; the early returns above never call
            // ReleaseMutex.
            mut.ReleaseMutex();
            Functions.Log("Released Mutex");
            Functions.Log("======== Successful end ========");
            Functions.ClearLog(false);
        }
        
        /// <summary>
        /// Checks to see if license is valid and if not prompts for user to enter valid unlock key.
        /// </summary>
        /// <returns>False if the user canceled the unlock dialog; otherwise true</returns>
        private static bool CheckLicense(MainForm form)
        {
            try
            {
                license = (License) LicenseManager.Validate(typeof (MainForm), form);
            }
            catch (LicenseException exception)
            {
                MessageBox.Show(exception.Message, "License Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Returning true skips the cancel case, and Main then stops on the null license.
                return true;
            }

            // Both assemblies are set before IsEvaluation and IsValid are read below.
            license.CallingAssembly = typeof (MainForm).Assembly;
            license.LicensedAssembly = typeof (MainForm).Assembly;

            if (license.IsEvaluation || !license.IsValid)
            {
                SplashScreen.Fadeout();

                var unlockForm = new UnlockForm();
                unlockForm.License = license;

                DialogResult result = unlockForm.ShowDialog();
                // OK with an empty key changes nothing and returns true, so Main checks IsValid
                // again on the unchanged license.
                if (result == DialogResult.OK && unlockForm.UnlockKey != string.Empty)
                {
                    license.UnlockKey = unlockForm.UnlockKey;

                    if (license.IsActivationKeyMode)
                    {
                        license.ActivationKey = unlockForm.ActivationKey;
                    }
                } else
                {   // if DialogResult == cancel
                    // Results other than OK and Cancel also fall through to return true.
                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
