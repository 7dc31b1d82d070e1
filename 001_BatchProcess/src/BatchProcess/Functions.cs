/*
 * Static helpers for a batch tool: resolving paths to network UNC form, deciding whether a file is
 * protected, classifying files by extension, appending to a log file, showing simple dialogs, and
 * saving and loading groups of settings under HKEY_LOCAL_MACHINE. Each Load method opens its key
 * read-only and fills a settings object, keeping defaults when the key or a value is absent. Its
 * Save partner creates the key with write access and writes every scalar as a string, so the
 * RegistryObjectTo helpers can parse it back. List settings go into a subkey whose values are
 * named "0", "1" and so on; the Save side deletes that subkey before rewriting it. Subkey names
 * are matched in lower case when read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SldWorks;
using SwConst;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using BatchProcess.Windows32;
using System.IO;
using Microsoft.Win32;

namespace BatchProcess
{
    /// <summary>
    /// Holds only static members; the state they share is the registry keys named below and the log
    /// file path.
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// Enumeration for the action to be take with a custom file property
        /// </summary>
        public enum CustomRuleActions
        {
            /// <summary>
            /// The values of these three enums start at 1, so the enum default of 0 matches no
            /// member.
            /// </summary>
            Add = 1,
            Delete = 2,
            Update = 3
        }

        /// <summary>
        /// Enumeration for the types of custom file properties
        /// </summary>
        public enum CustomRulePropertyType
        {
            Text = 1,
            Date = 2,
            Number = 3,
            YesNo = 4
        }

        /// <summary>
        /// GetExtension maps file names onto these values, and Unknown covers every other
        /// extension. The values are implicit, starting at 0 for Part.
        /// </summary>
        public enum SWExtensions
        {
            Part,
            Assembly,
            Drawing,
            LibraryPart,
            Unknown
        }

        /// <summary>
        /// Null is 0, the value an uninitialised field of this enum holds.
        /// </summary>
        public enum SettingsFileMode
        {
            Null = 0,
            ProtectedPaths = 1,
            ProtectedFiles = 2,
            PrintBlackWhiteList = 3,
            SaveAsBlackWhiteList = 4,
            TemplatesBlackWhiteList = 5,
            CustomProperties = 6
        }

        /// <summary>
        /// LoadSaveAsRegistry and SaveSaveAsRegistry store this enum as its integer, so renumbering
        /// a member changes how settings already in the registry are read.
        /// </summary>
        public enum SaveAsConfigs
        {
            Active = 1,
            First = 2,
            All = 3
        }

        /// <summary>
        /// Stored as an integer like SaveAsConfigs, so the numbers here are the persisted format.
        /// </summary>
        public enum SaveAsLocations
        {
            TopLevel = 1,
            IndividualFolders = 2,
            Specify = 3
        }

        /// <summary>
        /// Every key is opened under Registry.LocalMachine. The Save methods call CreateSubKey
        /// there, which throws when the process lacks write access to that hive. The root key is
        /// read only for its InstallDir value.
        /// </summary>
        private const string CBatchProcessRegKey = @"Software\BelnoTra\BatchProcess\";
        private const string CGeneralSettingsRegKey = @"Software\BelnoTra\BatchProcess\Options\GeneralSettings";
        private const string CProtectedSettingsRegKey = @"Software\BelnoTra\BatchProcess\Options\ProtectedSettings";
        private const string CPrintSettingsRegKey = @"Software\BelnoTra\BatchProcess\Options\PrintSettings";
        private const string CSaveAsSettingsRegKey = @"Software\BelnoTra\BatchProcess\Options\SaveAsSettings";
        private const string CTemplateSettingsRegKey = @"Software\BelnoTra\BatchProcess\Options\TemplateSettings";
        private const string CSettingsFilename = "settings.asi";
        private const string CPrinterSettingsRegKey = @"Software\BelnoTra\BatchProcess\Options\PrinterSettings";
        private const string CCustomPropertyRulesRegKey = @"Software\BelnoTra\BatchProcess\Options\CustomPropertyRules";

        /// <summary>
        /// Paper size names, used as subkey names by SavePrinterRegistry and as keys for the
        /// PrinterSettingsList indexer. They are already lower case, which matches how subkey names
        /// may be returned.
        /// </summary>
        private static string[] _CPaperSizes = new string[]{ "a", "av", "b", "c", "d", "e", "a4", "a4v", "a3", "a2", "a1", "a0", "user"};

        /// <summary>
        /// An array of the paper size names
        /// </summary>
        public static string[] CPaperSizes
        {
            // Returns the shared array itself, not a copy, so a change made through it affects
            // every later printer save.
            get { return _CPaperSizes; }
        }

        /// <summary>
        /// Returns a UNC path from the supplied path. If the supplied
        /// path can not be resolved to a UNC path then the original path
        /// is returned.
        /// </summary>
        /// <param name="path">The path to resolve to a UNC path</param>
        /// <returns>The supplied path or original path if it failed to resolve.</returns>
        public static string GetUNCPath(string path)
        {
            // The input is returned unchanged whenever the lookup fails, for example for a local
            // drive or a path the network provider can't resolve.
            string ret = path;

            // Unmanaged buffer of 2000 bytes for the API to write into. size is passed by
            // reference so the call can report the length it needs.
            int size = 2000;
            IntPtr bufferPointer = Marshal.AllocHGlobal(size);

            // A return of 0 means success. The level argument and the layout of User32.MyUNC must
            // describe the same buffer, because PtrToStructure reads the buffer through that
            // layout.
            int returnResult = User32.WNetGetUniversalName(path, 2, bufferPointer, ref size);

            if (returnResult == 0)
            {
                User32.MyUNC myInfo = new User32.MyUNC();
                
                // This overload fills an existing object, so MyUNC has to be a class with a
                // defined layout rather than a struct.
                Marshal.PtrToStructure(bufferPointer, myInfo);

                ret = myInfo.UniversalName;
            }

            // The buffer is freed on both the success and failure paths before the result is
            // returned.
            Marshal.FreeHGlobal(bufferPointer);

            return ret;
        }

        /// <summary>
        /// Opens a folder or document as the desktop does. Mono runs no program for either, so there
        /// the desktop's opener does.
        /// </summary>
        public static void OpenWithShell(string path)
        {
            // On Unix, backslashes become forward slashes and the path is quoted so spaces
            // survive, e.g. C:\a b\c becomes "C:/a b/c" for xdg-open. Otherwise the path itself is
            // started, which opens it with its associated program or the folder view.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            else
                Process.Start(path);
        }

        /// <summary>
        /// Calls the GetUNCPath method for each path and returns the results.
        /// </summary>
        /// <param name="paths">The paths to convert to UNC</param>
        /// <returns>The array of converted paths</returns>
        public static string[] GetUNCPaths(string[] paths)
        {
            // The result has the same length and order as the input. Each entry falls back to its
            // original text if it can't be resolved, and paths must not be null.
            string[] ret = new string[paths.Length];
            for (int i = 0; i < paths.Length; i++)
            {
                ret[i] = GetUNCPath(paths[i]);
            }
            return ret;
        }

        /// <summary>
        /// Determines if the supplied path and all below it are protected from editing.
        /// </summary>
        /// <param name="path">The path to check. Can either be a path or filename.</param>
        /// <param name="protectedSettings">The protected settings to check against.</param>
        /// <returns>True if contained in path or file list.</returns>
        public static bool IsProtectedPath(string path, ProtectedSettings protectedSettings)
        {
            // With no settings object, nothing is protected.
            if (protectedSettings == null)
                return false;

            // Only the resolved UNC form is compared, so list entries match only when they are
            // stored in that same form.
            string UNCPath = Functions.GetUNCPath(path);
            // Takes the folder that holds the path. For example, if \\srv\share\a is protected,
            // \\srv\share\a\b\x.sldprt gives checkPath \\srv\share\a\b: the prefix matches and the
            // next character is a separator, so it is protected. For \\srv\share\ab\x.sldprt the
            // next character is 'b', so it is not.
            string checkPath = System.IO.Path.GetDirectoryName(UNCPath);

            // This is a case-insensitive prefix test on the containing folder, ending at a
            // separator, so a protected folder also covers every folder below it but not a sibling
            // whose name it begins. The length guard keeps Substring from running past the end of
            // checkPath.
            if (protectedSettings.ProtectedPaths != null)
                foreach (string p in protectedSettings.ProtectedPaths)
                    if (p.Length <= checkPath.Length && String.Compare(p, checkPath.Substring(0, p.Length), true) == 0
                        && (p.Length == checkPath.Length || checkPath[p.Length] == Path.DirectorySeparatorChar || p.EndsWith(Path.DirectorySeparatorChar.ToString())))
                        return true;

            // Protected files need an exact, case-insensitive match on the whole UNC path; they
            // get no prefix logic. Folder entries are checked first.
            if (protectedSettings.ProtectedFiles != null)
                foreach(string f in protectedSettings.ProtectedFiles)
                    if (String.Compare(UNCPath, f, true) == 0)
                        return true;

            return false;
        }

        /// <summary>
        /// Built once, when the static fields are initialised. LoadInstallLocation does not add a
        /// separator, so the stored InstallDir must end in one. If the key is missing it returns ""
        /// and the log becomes "log.txt" in the current directory; a missing value yields null,
        /// which concatenates to the same name.
        /// </summary>
        private static string CLogName = LoadInstallLocation() + "log.txt";

        /// <summary>
        /// Returns the extension type of filename
        /// </summary>
        /// <param name="filename">The file to return the extension type of</param>
        /// <returns>The extension type of filename</returns>
        public static SWExtensions GetExtension(string filename)
        {
            // The extension is upper-cased, so .sldprt and .SLDPRT match alike. A name with no
            // extension gives "", which falls to Unknown, and filename must not be null.
            switch (Path.GetExtension(filename).ToUpper())
            {
                case ".SLDASM":
                    return SWExtensions.Assembly;

                case ".SLDDRW":
                    return SWExtensions.Drawing;

                case ".SLDPRT":
                    return SWExtensions.Part;

                // Two different extensions both count as library parts.
                case ".SLDLFP":
                case ".LFP":
                    return SWExtensions.LibraryPart;

                default:
                    break;
            }

            return SWExtensions.Unknown;
        }

        /// <summary>
        /// Clear the log file
        /// </summary>
        /// <param name="force">Whether or not to bypass the size limit</param>
        public static void ClearLog(bool force)
        {
            // Without force, the log is kept until it exists and has reached 5120000 bytes (5000 ×
            // 1024); only then is it deleted. With force, it is deleted whenever it exists.
            if (!force)
            {
                FileInfo info = new FileInfo(CLogName);
                if (!info.Exists || info.Length < 5120000)
                    return;
            }
            // Needed for the forced path, which skips the size check above.
            if (File.Exists(CLogName))
                File.Delete(CLogName);
        }

        /// <summary>
        /// Log a message to a file
        /// </summary>
        /// <param name="message">The message to log</param>
        public static void Log(string message)
        {
            // ASCII encoding writes any non-ASCII character in the message as '?'.
            StreamWriter sw = new StreamWriter(CLogName, true, Encoding.ASCII);
            // "HH" is the 24-hour clock. The file is opened in append mode and closed on every call.
            sw.WriteLine(DateTime.Now.ToString(@"dd/MM/yy HH:mm:ss") + " " + message);
            sw.Close();
        }

        /// <summary>
        /// Pops up an input box near the supplied point
        /// </summary>
        /// <param name="point">The point near where to display the input box</param>
        /// <returns></returns>
        public static string GetInput(Point point)
        {
            // Returns null both when the dialog is not accepted and when the text is blank after
            // trimming. Accepted text is returned untrimmed.
            InputForm form = new InputForm();
            form.Location = point;
            if (form.ShowDialog() == DialogResult.OK)
                if (form.Input.Trim() != String.Empty)
                    return form.Input;
            return null;
        }

        /// <summary>
        /// Returns a path from the users selection in a folder selection dialog
        /// </summary>
        /// <param name="showNewFolder">Whether or not to allow the creation of new folders in the dialog</param>
        /// <returns>The users supplied path</returns>
        public static string GetFolderPath(bool showNewFolder)
        {
            // The dialog's result is not checked. A cancelled new dialog leaves SelectedPath
            // empty, which gives null, and any chosen folder is returned in UNC form where
            // possible.
            FolderBrowserDialog folderSelect = new FolderBrowserDialog();
            folderSelect.ShowNewFolderButton = showNewFolder;
            folderSelect.ShowDialog();
            if (folderSelect.SelectedPath.Trim() != String.Empty)
                return GetUNCPath(folderSelect.SelectedPath);
            else
                return null;
        }

        /// <summary>
        /// Returns a file save location from the supplied filter
        /// </summary>
        /// <param name="filter">The filter to use when finding files</param>
        /// <returns></returns>
        public static string GetFileSaveLocation(string filter)
        {
            // OverwritePrompt makes the dialog ask before an existing file can be chosen.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = filter;
            dialog.FilterIndex = 0;
            dialog.OverwritePrompt = true;
            
            // Only Cancel gives null; any other result returns the chosen name, not converted to
            // UNC.
            if (dialog.ShowDialog() == DialogResult.Cancel)
                return null;
            return dialog.FileName;
        }

        /// <summary>
        /// Returns a file load location from the supplied filter
        /// </summary>
        /// <param name="filter">The filter to use when finding files</param>
        /// <returns></returns>
        public static string GetFileLoadLocation(string filter)
        {
            // The dialog accepts only a single existing file. The result is not converted to UNC.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = filter;
            dialog.FilterIndex = 0;
            dialog.CheckFileExists = true;
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.Cancel)
                return null;
            return dialog.FileName;
        }

        /// <summary>
        /// Helper function to convert an object to an int and return default if not possible
        /// </summary>
        /// <param name="ob">The object to convert</param>
        /// <param name="defaultVal">The default value if not possible</param>
        /// <returns></returns>
        public static int RegistryObjectToInt(object ob, int defaultVal)
        {
            // The value must be a string holding an integer, which is how the Save methods write
            // numbers. For example, "12" gives 12. null, "abc", an out-of-range number or a
            // non-string registry value gives defaultVal through the catch.
            try
            {
                if (ob == null)
                    return defaultVal;
                else return int.Parse((string)ob);
            }
            catch
            {
                return defaultVal;
            }
        }

        /// <summary>
        /// Helper function to convert an object to a bool and return default if not possible
        /// </summary>
        /// <param name="ob">The object to convert</param>
        /// <param name="defaultVal">The default value if not possible</param>
        /// <returns></returns>
        public static bool RegistryObjectToBool(object ob, bool defaultVal)
        {
            // Only a case-insensitive "true" gives true, so the "True" that bool.ToString writes
            // reads back correctly. null or "" gives defaultVal, and any other text such as "yes"
            // or "1" gives false rather than the default.
            if (ob == null || ((string)ob) == String.Empty)
                return defaultVal;
            else if (String.Compare((string)ob, "true", true) == 0)
                return true;
            else return false;
        }

        /// <summary>
        /// Returns the install dir of Batch Process with a trailing \
        /// </summary>
        /// <returns></returns>
        public static string LoadInstallLocation()
        {
            // Returns "" when the key is missing and null when the key exists without an
            // InstallDir value.
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CBatchProcessRegKey);
            if (GenKey == null)
                return "";
            string installDir = (string)GenKey.GetValue("InstallDir");
            GenKey.Close();
            return installDir;
        }

        /// <summary>
        /// Load general settings
        /// </summary>
        /// <returns></returns>
        public static GeneralSettings LoadGeneralRegistry()
        {
            // Fields not set below keep whatever GeneralSettings sets when constructed.
            GeneralSettings result = new GeneralSettings();
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CGeneralSettingsRegKey);
            if (GenKey != null)
            {
                // Fallbacks when a value is absent: both zoom flags false, no file limit, a limit
                // of 1, and automatic drawing lookup on.
                string tmp = (string)GenKey.GetValue(@"DrawingsZoomToFit");
                result.DrawingsZoomToFit = RegistryObjectToBool(tmp, false);

                tmp = (string)GenKey.GetValue(@"ModelsZoomToFit");
                result.ModelsZoomToFit = RegistryObjectToBool(tmp, false);

                tmp = (string)GenKey.GetValue(@"LimitModelListFiles");
                result.LimitModelListFiles = RegistryObjectToBool(tmp, false);
                tmp = (string)GenKey.GetValue(@"ModelListFilesLimit");
                result.ModelListFilesLimit = RegistryObjectToInt(tmp, 1);

                tmp = (string)GenKey.GetValue(@"AutomaticallyFindDrawings");
                result.AutomaticallyFindDrawings = RegistryObjectToBool(tmp, true);

                // Entries are added in the order GetValueNames returns them, not sorted by their
                // numeric names.
                List<string> cfList = new List<string>();
                if (GenKey.SubKeyCount > 0)
                {
                    string[] subKeys = GenKey.GetSubKeyNames();
                    foreach (string sk in subKeys)
                        switch (sk.ToLower()) // key names may come back in lower case (Mono's registry)
                        {
                            case "customfields":
                                RegistryKey cfKey = GenKey.OpenSubKey(sk);
                                string[] values = cfKey.GetValueNames();
                                foreach (string value in values)
                                    cfList.Add(cfKey.GetValue(value).ToString());
                                cfKey.Close();
                                break;

                            default:
                                break;
                        }
                }
                // When the key exists but has no CustomFields subkey, this is an empty array, not
                // null.
                result.CustomPropertiesList = cfList.ToArray();

                GenKey.Close();
            }
            else result.AutomaticallyFindDrawings = true; // if no key then should be the default

            return result;
        }

        public static void SaveGeneralRegistry(GeneralSettings genSettings)
        {
            // Opens the key, or creates it, with write access to the whole subtree.
            RegistryKey GenKey = Registry.LocalMachine.CreateSubKey(CGeneralSettingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            GenKey.SetValue(@"DrawingsZoomToFit", genSettings.DrawingsZoomToFit.ToString());
            GenKey.SetValue(@"ModelsZoomToFit", genSettings.ModelsZoomToFit.ToString());
            GenKey.SetValue(@"LimitModelListFiles", genSettings.LimitModelListFiles.ToString());
            GenKey.SetValue(@"ModelListFilesLimit", genSettings.ModelListFilesLimit.ToString());
            GenKey.SetValue(@"AutomaticallyFindDrawings", genSettings.AutomaticallyFindDrawings.ToString());

            // Deleting first removes values left over from a longer earlier list, or all of them
            // when the list is null or empty. The catch covers the case where the subkey doesn't
            // exist yet.
            try { GenKey.DeleteSubKeyTree(@"CustomFields"); }
            catch { }
            // A null or empty list leaves no subkey, which the loader reads back as an empty
            // array.
            if (genSettings.CustomPropertiesList != null && genSettings.CustomPropertiesList.Length > 0)
            {
                RegistryKey cfKey = GenKey.CreateSubKey("CustomFields");
                for (int i = 0; i < genSettings.CustomPropertiesList.Length; i++)
                    cfKey.SetValue(i.ToString(), genSettings.CustomPropertiesList[i]);
                cfKey.Close();
            }

            GenKey.Close();
        }
        
        /// <summary>
        /// Load protected settings
        /// </summary>
        /// <returns></returns>
        public static ProtectedSettings LoadProtectedRegistry()
        {
            // If the key is missing, the default-constructed object is returned. IsProtectedPath
            // allows for its lists being null.
            ProtectedSettings result = new ProtectedSettings();
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CProtectedSettingsRegKey);
            if (GenKey != null)
            {
                List<string> filesList = new List<string>();
                List<string> pathsList = new List<string>();

                // Files and Paths subkeys each become a list; any other subkey is ignored.
                if (GenKey.SubKeyCount > 0)
                {
                    string[] subKeys = GenKey.GetSubKeyNames();
                    foreach (string sk in subKeys)
                        switch (sk.ToLower()) // key names may come back in lower case (Mono's registry)
                        {
                            case "files":
                                RegistryKey filesKey = GenKey.OpenSubKey(sk);
                                string[] values = filesKey.GetValueNames();
                                foreach (string value in values)
                                    filesList.Add(filesKey.GetValue(value).ToString());
                                filesKey.Close();
                                break;

                            case "paths":
                                RegistryKey pathsKey = GenKey.OpenSubKey(sk);
                                string[] valuesp = pathsKey.GetValueNames();
                                foreach (string value in valuesp)
                                    pathsList.Add(pathsKey.GetValue(value).ToString());
                                pathsKey.Close();
                                break;

                            default:
                                break;
                        }
                }

                // The constructor takes the paths first and the files second. A missing subkey
                // gives an empty array.
                result = new ProtectedSettings(pathsList.ToArray(), filesList.ToArray());
                GenKey.Close();
            }

            return result;
        }

        public static void SaveProtectedRegistry(ProtectedSettings protectedSettings)
        {
            RegistryKey GenKey = Registry.LocalMachine.CreateSubKey(CProtectedSettingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            // A null argument still creates the key but writes and deletes nothing, so stored
            // lists remain.
            if (protectedSettings != null)
            {
                // Each list is deleted, then written again when it has entries.
                try { GenKey.DeleteSubKeyTree(@"Files"); }
                catch { }
                // ProtectedFiles and ProtectedPaths are read without a null check, so both must be
                // arrays here (empty is fine). An empty array removes the subkey without
                // recreating it.
                if (protectedSettings.ProtectedFiles.Length > 0)
                {
                    RegistryKey filesKey = GenKey.CreateSubKey("Files");
                    for (int i = 0; i < protectedSettings.ProtectedFiles.Length; i++)
                        filesKey.SetValue(i.ToString(), protectedSettings.ProtectedFiles[i]);
                    filesKey.Close();
                }

                try { GenKey.DeleteSubKeyTree(@"Paths"); }
                catch { }
                if (protectedSettings.ProtectedPaths.Length > 0)
                {
                    RegistryKey pathsKey = GenKey.CreateSubKey("Paths");
                    for (int i = 0; i < protectedSettings.ProtectedPaths.Length; i++)
                        pathsKey.SetValue(i.ToString(), protectedSettings.ProtectedPaths[i]);
                    pathsKey.Close();
                }
            }

            GenKey.Close();
        }

        /// <summary>
        /// Load print settings
        /// </summary>
        /// <returns></returns>
        public static PrintSettings LoadPrintRegistry()
        {
            // Values are passed to the converters as raw objects. A missing value gives the
            // fallback: range off, from and to both 1, and no black/white list.
            PrintSettings result = new PrintSettings();
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CPrintSettingsRegKey);
            if (GenKey != null)
            {
                result.PrintRange = RegistryObjectToBool(GenKey.GetValue(@"PrintRange"), false);
                result.PrintRangeFrom = RegistryObjectToInt(GenKey.GetValue(@"PrintRangeFrom"), 1);
                result.PrintRangeTo = RegistryObjectToInt(GenKey.GetValue(@"PrintRangeTo"), 1);
                result.UseBlackWhiteList = RegistryObjectToBool(GenKey.GetValue(@"UseBlackWhiteList"), false);
                result.BlackListMode = RegistryObjectToBool(GenKey.GetValue(@"BlackListMode"), false);

                // get black whitey list
                List<string> bwList = new List<string>();
                if (GenKey.SubKeyCount > 0)
                {
                    string[] subKeys = GenKey.GetSubKeyNames();
                    foreach (string sk in subKeys)
                        switch (sk.ToLower()) // key names may come back in lower case (Mono's registry)
                        {
                            case "blackwhitelist":
                                RegistryKey bwKey = GenKey.OpenSubKey(sk);
                                string[] values = bwKey.GetValueNames();
                                foreach (string value in values)
                                    bwList.Add(bwKey.GetValue(value).ToString());
                                bwKey.Close();
                                break;

                            default:
                                break;
                        }
                }
                // Empty, not null, when no BlackWhiteList subkey exists.
                result.BlackWhiteList = bwList.ToArray();

                GenKey.Close();
            }

            return result;
        }

        public static void SavePrintRegistry(PrintSettings printSettings)
        {
            RegistryKey GenKey = Registry.LocalMachine.CreateSubKey(CPrintSettingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            // The range numbers are written as strings so RegistryObjectToInt can parse them back.
            GenKey.SetValue("PrintRange", printSettings.PrintRange.ToString());
            GenKey.SetValue("PrintRangeFrom", printSettings.PrintRangeFrom.ToString());
            GenKey.SetValue("PrintRangeTo", printSettings.PrintRangeTo.ToString());
            GenKey.SetValue("UseBlackWhiteList", printSettings.UseBlackWhiteList.ToString());
            GenKey.SetValue("BlackListMode", printSettings.BlackListMode.ToString());

            // The list subkey is deleted, then written again for a non-empty list.
            try { GenKey.DeleteSubKeyTree("BlackWhiteList"); }
            catch { }
            if (printSettings.BlackWhiteList != null && printSettings.BlackWhiteList.Length > 0)
            {
                RegistryKey bwKey = GenKey.CreateSubKey("BlackWhiteList");
                for (int i = 0; i < printSettings.BlackWhiteList.Length; i++)
                    bwKey.SetValue(i.ToString(), printSettings.BlackWhiteList[i]);
                bwKey.Close();
            }

            GenKey.Close();
        }

        /// <summary>
        /// Load save as settings
        /// </summary>
        /// <returns></returns>
        public static SaveAsSettings LoadSaveAsRegistry()
        {
            // The fallbacks mirror the print settings; the location falls back to TopLevel and the
            // configuration choice to Active.
            SaveAsSettings result = new SaveAsSettings();
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CSaveAsSettingsRegKey);
            if (GenKey != null)
            {
                result.SaveRange = RegistryObjectToBool(GenKey.GetValue(@"SaveRange"), false);
                result.SaveRangeFrom = RegistryObjectToInt(GenKey.GetValue(@"SaveRangeFrom"), 1);
                result.SaveRangeTo = RegistryObjectToInt(GenKey.GetValue(@"SaveRangeTo"), 1);
                result.UseBlackWhiteList = RegistryObjectToBool(GenKey.GetValue(@"UseBlackWhiteList"), false);
                result.BlackListMode = RegistryObjectToBool(GenKey.GetValue(@"BlackListMode"), false);
                // The stored integer is cast without a range check, so an out-of-range number such
                // as 7 becomes an enum value with no named member.
                result.SaveLocation = (SaveAsLocations)RegistryObjectToInt(GenKey.GetValue(@"SaveLocation"), (int)SaveAsLocations.TopLevel);
                result.SaveAs3DPDF = RegistryObjectToBool(GenKey.GetValue(@"SaveAs3DPDF"), false);
                result.ConfigSave = (SaveAsConfigs)RegistryObjectToInt(GenKey.GetValue(@"ConfigSave"), (int)SaveAsConfigs.Active);

                // get black whitey list
                List<string> bwList = new List<string>();
                if (GenKey.SubKeyCount > 0)
                {
                    string[] subKeys = GenKey.GetSubKeyNames();
                    foreach (string sk in subKeys)
                        switch (sk.ToLower()) // key names may come back in lower case (Mono's registry)
                        {
                            case "blackwhitelist":
                                RegistryKey bwKey = GenKey.OpenSubKey(sk);
                                string[] values = bwKey.GetValueNames();
                                foreach (string value in values)
                                    bwList.Add(bwKey.GetValue(value).ToString());
                                bwKey.Close();
                                break;

                            default:
                                break;
                        }
                }
                result.BlackWhiteList = bwList.ToArray();

                GenKey.Close();
            }
            else { result.SaveLocation = SaveAsLocations.TopLevel; result.ConfigSave = SaveAsConfigs.Active; } // the defaults when there is no key

            return result;
        }

        public static void SaveSaveAsRegistry(SaveAsSettings saveAsSettings)
        {
            RegistryKey GenKey = Registry.LocalMachine.CreateSubKey(CSaveAsSettingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            GenKey.SetValue("SaveRange", saveAsSettings.SaveRange.ToString());
            GenKey.SetValue("SaveRangeFrom", saveAsSettings.SaveRangeFrom.ToString());
            GenKey.SetValue("SaveRangeTo", saveAsSettings.SaveRangeTo.ToString());
            GenKey.SetValue("UseBlackWhiteList", saveAsSettings.UseBlackWhiteList.ToString());
            GenKey.SetValue("BlackListMode", saveAsSettings.BlackListMode.ToString());
            // Enums are written as their integer, e.g. IndividualFolders as "2", matching the cast
            // on load.
            GenKey.SetValue("SaveLocation", ((int)saveAsSettings.SaveLocation).ToString());
            GenKey.SetValue("SaveAs3DPDF", saveAsSettings.SaveAs3DPDF.ToString());
            GenKey.SetValue("ConfigSave", ((int)saveAsSettings.ConfigSave).ToString());

            try { GenKey.DeleteSubKeyTree("BlackWhiteList"); }
            catch { }
            if (saveAsSettings.BlackWhiteList != null && saveAsSettings.BlackWhiteList.Length > 0)
            {
                RegistryKey bwKey = GenKey.CreateSubKey("BlackWhiteList");
                for (int i = 0; i < saveAsSettings.BlackWhiteList.Length; i++)
                    bwKey.SetValue(i.ToString(), saveAsSettings.BlackWhiteList[i]);
                bwKey.Close();
            }

            GenKey.Close();
        }

        /// <summary>
        /// Load template settings
        /// </summary>
        /// <returns></returns>
        public static TemplateSettings LoadTemplateRegistry()
        {
            // Reads two lists, BlackWhiteList and EditList, from subkeys of the same key.
            TemplateSettings result = new TemplateSettings();
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CTemplateSettingsRegKey);
            if (GenKey != null)
            {
                result.UpdateRange = RegistryObjectToBool(GenKey.GetValue(@"UpdateRange"), false);
                result.UpdateRangeFrom = RegistryObjectToInt(GenKey.GetValue(@"UpdateRangeFrom"), 1);
                result.UpdateRangeTo = RegistryObjectToInt(GenKey.GetValue(@"UpdateRangeTo"), 1);
                result.UseBlackWhiteList = RegistryObjectToBool(GenKey.GetValue(@"UseBlackWhiteList"), false);
                result.BlackListMode = RegistryObjectToBool(GenKey.GetValue(@"BlackListMode"), false);
                result.OverrideTemplate = RegistryObjectToBool(GenKey.GetValue(@"OverrideTemplate"), false);
                // TemplatePath is read directly, without one of the converter helpers and the
                // fallback they provide.
                result.TemplatePath = GenKey.GetValue(@"TemplatePath").ToString();
                result.UseEditList = RegistryObjectToBool(GenKey.GetValue(@"UseEditList"), false);

                List<string> bwList = new List<string>();
                List<string> editList = new List<string>();
                if (GenKey.SubKeyCount > 0)
                {
                    string[] subKeys = GenKey.GetSubKeyNames();
                    foreach (string sk in subKeys)
                        switch (sk.ToLower()) // key names may come back in lower case (Mono's registry)
                        {
                            case "blackwhitelist":
                                RegistryKey bwKey = GenKey.OpenSubKey(sk);
                                string[] values = bwKey.GetValueNames();
                                foreach (string value in values)
                                    bwList.Add(bwKey.GetValue(value).ToString());
                                bwKey.Close();
                                break;

                            // EditList follows the same index-named layout as BlackWhiteList.
                            case "editlist":
                                RegistryKey editKey = GenKey.OpenSubKey(sk);
                                string[] evalues = editKey.GetValueNames();
                                foreach (string value in evalues)
                                    editList.Add(editKey.GetValue(value).ToString());
                                editKey.Close();
                                break;

                            default:
                                break;
                        }
                }
                result.BlackWhiteList = bwList.ToArray();
                // Both lists are empty arrays when their subkeys are absent.
                result.EditList = editList.ToArray();
                GenKey.Close();
            }

            return result;
        }

        public static void SaveTemplateRegistry(TemplateSettings templateSettings)
        {
            RegistryKey GenKey = Registry.LocalMachine.CreateSubKey(CTemplateSettingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            // Written in the same names and formats LoadTemplateRegistry reads.
            GenKey.SetValue(@"UpdateRange", templateSettings.UpdateRange.ToString());
            GenKey.SetValue(@"UpdateRangeFrom", templateSettings.UpdateRangeFrom.ToString());
            GenKey.SetValue(@"UpdateRangeTo", templateSettings.UpdateRangeTo.ToString());
            GenKey.SetValue(@"UseBlackWhiteList", templateSettings.UseBlackWhiteList.ToString());
            GenKey.SetValue(@"BlackListMode", templateSettings.BlackListMode.ToString());
            GenKey.SetValue(@"OverrideTemplate", templateSettings.OverrideTemplate.ToString());
            // Stored as given, not converted with ToString like the other values.
            GenKey.SetValue(@"TemplatePath", templateSettings.TemplatePath);
            GenKey.SetValue(@"UseEditList", templateSettings.UseEditList.ToString());


            try { GenKey.DeleteSubKeyTree(@"BlackWhiteList"); }
            catch { }
            if (templateSettings.BlackWhiteList != null && templateSettings.BlackWhiteList.Length > 0)
            {
                RegistryKey bwKey = GenKey.CreateSubKey("BlackWhiteList");
                for (int i = 0; i < templateSettings.BlackWhiteList.Length; i++)
                    bwKey.SetValue(i.ToString(), templateSettings.BlackWhiteList[i]);
                bwKey.Close();
            }

            // EditList follows the same rule as BlackWhiteList.
            try { GenKey.DeleteSubKeyTree(@"EditList"); }
            catch { }
            if (templateSettings.EditList != null && templateSettings.EditList.Length > 0)
            {
                RegistryKey editKey = GenKey.CreateSubKey("EditList");
                for (int i = 0; i < templateSettings.EditList.Length; i++)
                    editKey.SetValue(i.ToString(), templateSettings.EditList[i]);
                editKey.Close();
            }

            GenKey.Close();
        }

        public static PrinterSettingsList LoadPrinterRegistry()
        {
            // Both variables stay null unless the key exists, and the item array stays null if the
            // key has no subkeys.
            PrinterSettingsList printerList = null;
            PrinterSettingItem[] printerItemList = null;
            RegistryKey GenKey = Registry.LocalMachine.OpenSubKey(CPrinterSettingsRegKey);
            if (GenKey != null)
            {
                if (GenKey.SubKeyCount > 0)
                {
                    // The array is sized from SubKeyCount and filled in GetSubKeyNames order. Each
                    // paper-size subkey becomes one item, named by the subkey.
                    printerItemList = new PrinterSettingItem[GenKey.SubKeyCount];
                    string[] subKeys = GenKey.GetSubKeyNames();
                    int i = 0;
                    foreach (string sk in subKeys)
                    {
                        RegistryKey paperKey = GenKey.OpenSubKey(sk);
                        printerItemList[i] = new PrinterSettingItem();
                        printerItemList[i].PaperSize = sk;
                        // A missing Default value reads as false, and a missing Printer value
                        // gives null. SavePrinterRegistry deletes that value when no printer is
                        // set.
                        printerItemList[i].Default = RegistryObjectToBool(paperKey.GetValue("Default"), false);
                        printerItemList[i].Printer = (string)paperKey.GetValue("Printer");
                        i++;
                        paperKey.Close();
                    }
                }

                // The constructor receives null when the key has no subkeys. Copies falls back to
                // 1.
                printerList = new PrinterSettingsList(printerItemList);
                printerList.Copies = RegistryObjectToInt(GenKey.GetValue("Copies"), 1);

                GenKey.Close();

            }
            else
            {
                // default it not found
                printerList = new PrinterSettingsList(null);
                // With no key at all, the result is the same as a key with no subkeys and no
                // Copies value.
                printerList.Copies = 1;
            }

            return printerList;
        }

        public static void SavePrinterRegistry(PrinterSettingsList printerSettings)
        {
            RegistryKey GenKey = Registry.LocalMachine.CreateSubKey(CPrinterSettingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            // The copy count is stored on the main key; per-size settings go in subkeys.
            GenKey.SetValue(@"Copies", printerSettings.Copies.ToString());

            // Every name in CPaperSizes gets a subkey, even when the list has no setting for it.
            // After one save, the loader therefore sees all 13 sizes. Subkeys with other names are
            // not removed.
            for (int p = 0; p < CPaperSizes.Length; p++)
            {
                RegistryKey paperKey = GenKey.CreateSubKey(CPaperSizes[p]);
                // A null setting leaves the subkey as it was, which is empty if it was just
                // created.
                PrinterSettingItem setting = printerSettings[CPaperSizes[p]];
                if (setting != null)
                {
                    // A null printer removes any stored Printer value. The false argument keeps
                    // DeleteValue from throwing when there is none.
                    if (setting.Printer != null)
                        paperKey.SetValue("Printer", setting.Printer);
                    else
                        paperKey.DeleteValue("Printer", false);
                    paperKey.SetValue("Default", setting.Default.ToString());
                }
                paperKey.Close();
            }

            GenKey.Close();
        }

        public static CustomPropertyRulesList LoadCustomPropertyRules()
        {
            // Returns an empty list, never null, when the key is absent or has no subkeys.
            CustomPropertyRulesList list = new CustomPropertyRulesList();
            RegistryKey ruleKey = Registry.LocalMachine.OpenSubKey(CCustomPropertyRulesRegKey);
            if (ruleKey != null)
            {
                if (ruleKey.SubKeyCount > 0)
                {
                    // loop through all the rules
                    string[] subKeys = ruleKey.GetSubKeyNames();
                    foreach (string sk in subKeys)
                    {
                        // The subkey name becomes the rule's name. Every other field except
                        // Overwrite is passed as its raw string and is null when the value is
                        // absent.
                        RegistryKey ruleSubKey = ruleKey.OpenSubKey(sk);
                        
                        CustomPropertyRule item = new CustomPropertyRule(
                            sk,
                            (string)ruleSubKey.GetValue("Action"),
                            (string)ruleSubKey.GetValue("FieldName"),
                            (string)ruleSubKey.GetValue("NewFieldName"),
                            (string)ruleSubKey.GetValue("Value"),
                            (string)ruleSubKey.GetValue("PropertyType"),
                            (string)ruleSubKey.GetValue("ActOnOptions"),
                            (string)ruleSubKey.GetValue("SetInOptions"),
                            RegistryObjectToBool(ruleSubKey.GetValue("Overwrite"), false),
                            (string)ruleSubKey.GetValue("RegexExpression"));

                        // Rules are added in GetSubKeyNames order, which need not match the order
                        // they were saved in.
                        list.Add(item);

                        ruleSubKey.Close();
                    }
                }

                ruleKey.Close();
            }

            return list;
        }

        public static void SaveCustomPropertyRules(CustomPropertyRulesList list)
        {
            // create the subkey
            RegistryKey ruleKey = Registry.LocalMachine.CreateSubKey(CCustomPropertyRulesRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

            // delete all the subkeys
            foreach (string skey in ruleKey.GetSubKeyNames())
                ruleKey.DeleteSubKeyTree(skey);

            // add in each rule
            foreach (CustomPropertyRule p in list.List)
            {
                // create the new subkey
                RegistryKey ruleSubKey = ruleKey.CreateSubKey(p.Name);
                // Rule names are subkey names, so two rules with the same Name share one subkey;
                // the later one's values overwrite the earlier ones and only one rule loads back.
                // The value names written here must match those LoadCustomPropertyRules reads.
                ruleSubKey.SetValue("Action", p.Action);
                ruleSubKey.SetValue("FieldName", p.FieldName);
                ruleSubKey.SetValue("NewFieldName", p.NewFieldName);
                ruleSubKey.SetValue("Value", p.Value);
                ruleSubKey.SetValue("PropertyType", p.PropertyType);
                ruleSubKey.SetValue("ActOnOptions", p.ActOnOptions);
                ruleSubKey.SetValue("SetInOptions", p.SetInOptions);
                // Written as "True" or "False", which RegistryObjectToBool reads back, with false
                // as the fallback when absent.
                ruleSubKey.SetValue("Overwrite", p.Overwrite.ToString());
                ruleSubKey.SetValue("RegexExpression", p.RegexExpression);

                ruleSubKey.Close();
            }

            // Because every subkey was deleted first, rules removed from the list do not come back
            // on the next load.
            ruleKey.Close();
        }

        /// <summary>
        /// True only for a non-null array with at least one element.
        /// </summary>
        private static bool IsNotEmpty(string[] str)
        {
            return str != null && str.Length > 0 ? true : false;
        }
    }
}
