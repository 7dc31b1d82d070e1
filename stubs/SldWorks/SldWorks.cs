// Stands in for the SolidWorks application object (SldWorks.SldWorks): opens, activates, closes and copies stand-in documents.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SwConst;

namespace SldWorks
{
    public class SldWorks
    {
        // Every document in memory by full path (open ones and those loaded as components); open ones in activation order, the last active.
        internal readonly Dictionary<string, ModelDoc2> docs = new Dictionary<string, ModelDoc2>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<ModelDoc2> open = new List<ModelDoc2>();
        internal readonly List<Feature> selection = new List<Feature>();
        readonly Dictionary<int, bool> toggles = new Dictionary<int, bool>();

        public SldWorks()
        {
            string list = Environment.GetEnvironmentVariable("SLDWORKS_OPEN") ?? "";
            foreach (string file in list.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A name that no file has opens as a new, unsaved document.
                ModelDoc2 d = Load(file) ?? Create(file, "");
                if (!open.Contains(d)) open.Add(d);
            }
        }

        internal ModelDoc2 Load(string file)
        {
            string p = Document.Norm(file);
            ModelDoc2 d;
            if (docs.TryGetValue(p, out d)) return d;
            if (!File.Exists(p)) return null;
            return docs[p] = Create(p, p);
        }

        // A document of the type the name's extension says, read from path; "" for a new, unsaved one.
        ModelDoc2 Create(string name, string path)
        {
            string ext = Path.GetExtension(name).ToUpperInvariant();
            return ext == ".SLDASM" ? new AssemblyDoc(this, path) : ext == ".SLDDRW" ? new DrawingDoc(this, path) : new ModelDoc2(this, path);
        }

        ModelDoc2 Opened(string name)
        {
            return open.FirstOrDefault(d => string.Equals(d.path, Document.Norm(name), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Always "16.0.0" in this stub, whereas SolidWorks returns the revision string of the
        /// release that is running.
        /// </summary>
        public string RevisionNumber() { return "16.0.0"; }

        public object ActiveDoc { get { return open.LastOrDefault(); } }

        /// <summary>
        /// The options argument is ignored here, while SolidWorks uses it to set how the file
        /// opens, for example silently or read-only.
        /// </summary>
        public ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings)
        {
            ModelDoc2 d = Load(fileName);
            errors = d == null ? 2 : 0; // 2: file not found
            warnings = 0;
            if (d == null) return null;
            // A document asked for as another type does not open.
            if (type != (d is AssemblyDoc ? 2 : d is DrawingDoc ? 3 : 1)) { errors = 1048576; return null; }
            if (!open.Contains(d)) open.Add(d);
            if (!string.IsNullOrEmpty(configuration)) d.ShowConfiguration2(configuration);
            return d;
        }

        public object ActivateDoc2(string name, bool silent, ref int errors)
        {
            ModelDoc2 d = Opened(name);
            errors = d == null ? 1 : 0; // 1: not open
            if (d != null) { open.Remove(d); open.Add(d); }
            return d;
        }

        public void CloseDoc(string name)
        {
            ModelDoc2 d = Opened(name);
            if (d == null) return;
            open.Remove(d);
            // Drop every document no open document uses any more, so unsaved changes go with it.
            HashSet<ModelDoc2> keep = new HashSet<ModelDoc2>();
            foreach (ModelDoc2 o in open) o.Tree(keep);
            foreach (string key in docs.Keys.ToList())
                if (!keep.Contains(docs[key])) docs.Remove(key);
            selection.Clear();
        }

        /// <summary>
        /// Clears every document whatever includeUnsaved says; SolidWorks closes documents with
        /// unsaved changes only when it is true.
        /// </summary>
        public bool CloseAllDocuments(bool includeUnsaved)
        {
            open.Clear();
            docs.Clear();
            selection.Clear();
            return true;
        }

        public object GetDocumentDependencies2(string document, bool traverse, bool searchFlag, bool addReadOnlyInfo)
        {
            string p = Document.Norm(document);
            if (Data(p) == null) return null;
            List<string> list = new List<string>();
            Dependencies(p, traverse, list, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { p });
            return list.ToArray();
        }

        void Dependencies(string path, bool traverse, List<string> list, HashSet<string> seen)
        {
            Document d = Data(path);
            if (d == null) return;
            foreach (string r in d.Components.Select(c => c.Path).Concat(d.References.Select(x => x.Path)))
            {
                string full = Document.Resolve(path, r);
                if (!seen.Add(full)) continue;
                list.Add(Path.GetFileName(full));
                list.Add(full);
                if (traverse) Dependencies(full, true, list, seen);
            }
        }

        // The document as in memory when loaded, else as in its file; null when missing.
        Document Data(string path)
        {
            ModelDoc2 d;
            if (docs.TryGetValue(path, out d)) return d.data;
            return File.Exists(path) ? Document.Read(path) : null;
        }

        /// <summary>
        /// Draws the file name on a blank 64 by 64 image and ignores configName, where SolidWorks
        /// writes the preview stored in the document.
        /// </summary>
        public bool GetPreviewBitmapFile(string documentPath, string configName, string bitmapFile)
        {
            if (!File.Exists(Document.Norm(documentPath))) return false;
            using (Bitmap b = new Bitmap(64, 64, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(b))
                using (Font font = new Font(FontFamily.GenericSansSerif, 7))
                {
                    g.Clear(Color.White);
                    g.DrawString(Path.GetFileName(Document.Norm(documentPath)), font, Brushes.Black, new RectangleF(0, 0, 64, 64));
                }
                b.Save(Document.Norm(bitmapFile), ImageFormat.Bmp);
            }
            return true;
        }

        public int CopyDocument(string sourceDoc, string destDoc, object fromChildren, object toChildren, int option)
        {
            string[] from = (string[])fromChildren ?? new string[0], to = (string[])toChildren ?? new string[0];
            if (!File.Exists(Document.Norm(sourceDoc))) return 1;
            Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            map[Document.Norm(sourceDoc)] = Document.Norm(destDoc);
            for (int i = 0; i < from.Length; i++) map[Document.Norm(from[i])] = Document.Norm(to[i]);
            foreach (KeyValuePair<string, string> m in map)
            {
                if (!File.Exists(m.Key)) continue;
                Document d = Document.Read(m.Key);
                // References to copied documents point at the copies; the others at the originals.
                foreach (Document.Component c in d.Components) c.Path = Relink(m, c.Path, map);
                foreach (Document.Reference r in d.References) r.Path = Relink(m, r.Path, map);
                Directory.CreateDirectory(Path.GetDirectoryName(m.Value));
                d.Write(m.Value);
            }
            return 0;
        }

        static string Relink(KeyValuePair<string, string> doc, string reference, Dictionary<string, string> map)
        {
            string full = Document.Resolve(doc.Key, reference), copy;
            if (!map.TryGetValue(full, out copy)) return full;
            return Path.GetDirectoryName(copy) == Path.GetDirectoryName(doc.Value) ? Path.GetFileName(copy) : copy;
        }

        public object GetExportFileData(int fileType)
        {
            return fileType == (int)swExportDataFileType_e.swExportPdfData ? new ExportPdfData() : null;
        }

        public bool GetUserPreferenceToggle(int preference)
        {
            bool value;
            return toggles.TryGetValue(preference, out value) && value;
        }

        public void SetUserPreferenceToggle(int preference, bool value) { toggles[preference] = value; }
    }
}
