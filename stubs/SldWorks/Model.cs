// Stands in for SolidWorks documents as the API shows them: ModelDoc2, AssemblyDoc, DrawingDoc and their parts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SwConst;

namespace SldWorks
{
    public class ModelDoc2
    {
        internal readonly SldWorks app;
        internal readonly string path;
        internal Document data;
        internal bool dirty;
        internal Configuration active;
        internal Sheet sheet;

        internal ModelDoc2(SldWorks app, string path)
        {
            this.app = app;
            this.path = path;
            Extension = new ModelDocExtension(this);
            ConfigurationManager = new ConfigurationManager(this);
            FeatureManager = new FeatureManager();
            Read();
        }

        // Reads the file; the first configuration and sheet are active.
        internal void Read()
        {
            data = path == "" ? new Document() : Document.Read(path);
            foreach (Configuration c in data.Configurations) c.doc = this;
            foreach (Feature f in data.Features) f.doc = this;
            active = data.Configurations.FirstOrDefault();
            sheet = data.Sheets.FirstOrDefault();
            dirty = false;
        }

        // This document and the loaded documents of its components, at every level.
        internal void Tree(HashSet<ModelDoc2> set)
        {
            if (!set.Add(this)) return;
            foreach (Document.Component c in data.Components)
            {
                ModelDoc2 d;
                if (app.docs.TryGetValue(Document.Resolve(path, c.Path), out d)) d.Tree(set);
            }
        }

        internal List<object> Components(bool allLevels)
        {
            List<object> list = new List<object>();
            foreach (Document.Component c in data.Components)
            {
                Component2 component = new Component2(this, c);
                list.Add(component);
                ModelDoc2 d = allLevels ? component.Doc : null;
                if (d != null) list.AddRange(d.Components(true));
            }
            return list;
        }

        public ModelDocExtension Extension { get; private set; }
        public ConfigurationManager ConfigurationManager { get; private set; }
        public FeatureManager FeatureManager { get; private set; }

        public string GetPathName() { return path; }

        public object GetConfigurationNames()
        {
            return data.Configurations.Count == 0 ? null : data.Configurations.Select(c => c.Name).ToArray();
        }

        public object GetConfigurationByName(string name)
        {
            return data.Configurations.FirstOrDefault(c => c.Name == name);
        }

        public bool ShowConfiguration2(string name)
        {
            Configuration c = (Configuration)GetConfigurationByName(name);
            if (c != null) active = c;
            return c != null;
        }

        // Writes the document, and the documents of its components changed with it, to their files.
        public bool Save3(int options, ref int errors, ref int warnings)
        {
            HashSet<ModelDoc2> set = new HashSet<ModelDoc2>();
            Tree(set);
            foreach (ModelDoc2 d in set)
            {
                if (d != this && !d.dirty) continue;
                d.data.Write(d.path);
                d.dirty = false;
            }
            errors = warnings = 0;
            return true;
        }

        public bool SaveAs4(string name, int version, int options, ref int errors, ref int warnings)
        {
            return Export(name, version, options, null, ref errors, ref warnings);
        }

        // Writes the document's XML with what was asked for at the path; the document keeps its own path.
        internal bool Export(string name, int version, int options, ExportPdfData pdf, ref int errors, ref int warnings)
        {
            string p = Document.Norm(name);
            warnings = 0;
            if (!Directory.Exists(Path.GetDirectoryName(p)))
            {
                errors = (int)swFileSaveError_e.swGenericSaveError;
                return false;
            }
            data.Export = new Document.ExportInfo
            {
                Format = Path.GetExtension(p), Configuration = active?.Name, Sheet = sheet?.Name, Version = version, Options = options,
                As3D = pdf?.ExportAs3D.ToString(), Sheets = pdf?.sheets.ToString()
            };
            data.Write(p);
            data.Export = null;
            errors = 0;
            return true;
        }

        // Reads the file again, with the changed documents of its components, dropping unsaved changes.
        public int ReloadOrReplace(bool readOnly, string replaceFileName, bool discardChanges)
        {
            HashSet<ModelDoc2> set = new HashSet<ModelDoc2>();
            Tree(set);
            foreach (ModelDoc2 d in set)
                if (d == this || d.dirty) d.Read();
            app.selection.Clear();
            return 0;
        }

        public bool ForceRebuild3(bool topOnly) { return true; } // nothing to rebuild in a stand-in document
        public void ViewZoomtofit2() { } // the stand-in has no view

        public void ClearSelection2(bool all) { app.selection.Clear(); }
        public void BlankSketch() { Blank(true, true); }
        public void UnblankSketch() { Blank(true, false); }
        public void BlankRefGeom() { Blank(false, true); }
        public void UnblankRefGeom() { Blank(false, false); }

        // Hides or shows the selected sketches ("...ProfileFeature") or reference geometry ("Ref...": axes, planes).
        void Blank(bool sketches, bool hide)
        {
            foreach (Feature f in app.selection)
            {
                if (sketches ? !f.Type.EndsWith("ProfileFeature") : !f.Type.StartsWith("Ref")) continue;
                f.Hidden = hide;
                f.doc.dirty = true;
            }
        }
    }

    public class AssemblyDoc : ModelDoc2
    {
        internal AssemblyDoc(SldWorks app, string path) : base(app, path) { }

        public object GetComponents(bool topLevelOnly) { return Components(!topLevelOnly).ToArray(); }
    }

    public class DrawingDoc : ModelDoc2
    {
        internal DrawingDoc(SldWorks app, string path) : base(app, path) { }

        public bool AutomaticViewUpdate { get; set; }

        public object GetSheetNames() { return data.Sheets.Select(s => s.Name).ToArray(); }

        public bool ActivateSheet(string name)
        {
            Sheet s = data.Sheets.FirstOrDefault(x => x.Name == name);
            if (s != null) sheet = s;
            return s != null;
        }

        public object GetCurrentSheet() { return sheet; }

        public bool SetupSheet4(string sheetName, int paperSize, int templateIn, double scale1, double scale2, bool firstAngle, string templateName, double width, double height, string propertyViewName)
        {
            Sheet s = data.Sheets.FirstOrDefault(x => x.Name == sheetName);
            if (s == null) return false;
            s.PaperSize = paperSize;
            s.TemplateSize = templateIn;
            s.Scale1 = scale1;
            s.Scale2 = scale2;
            s.FirstAngle = firstAngle;
            s.Template = templateName;
            s.Width = width;
            s.Height = height;
            return true;
        }
    }

    public class ModelDocExtension
    {
        readonly ModelDoc2 doc;
        internal ModelDocExtension(ModelDoc2 doc) { this.doc = doc; CustomPropertyManager = new CustomPropertyManagers(doc); }

        // Extension.CustomPropertyManager[""]: the document's own properties; [name]: a configuration's.
        public CustomPropertyManagers CustomPropertyManager { get; private set; }

        public bool SaveAs(string name, int version, int options, object exportData, ref int errors, ref int warnings)
        {
            return doc.Export(name, version, options, exportData as ExportPdfData, ref errors, ref warnings);
        }

        // The stand-in printer: one line per call in sldworks-print.log in the temporary folder.
        public void PrintOut2(object pageArray, int copies, bool collate, string printer, string printFileName)
        {
            string range = pageArray == null ? "all" : string.Join("-", (int[])pageArray);
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "sldworks-print.log"),
                doc.path + "\t" + range + "\t" + copies + "\t" + (printer ?? "default") + Environment.NewLine);
        }
    }

    public class CustomPropertyManagers
    {
        readonly ModelDoc2 doc;
        internal CustomPropertyManagers(ModelDoc2 doc) { this.doc = doc; }

        public CustomPropertyManager this[string configuration]
        {
            get
            {
                if (configuration == "") return new CustomPropertyManager(doc.data.Properties, doc);
                Configuration c = (Configuration)doc.GetConfigurationByName(configuration);
                return c == null ? null : c.CustomPropertyManager;
            }
        }
    }

    public class CustomPropertyManager
    {
        readonly List<Document.Property> list;
        readonly ModelDoc2 doc;
        internal CustomPropertyManager(List<Document.Property> list, ModelDoc2 doc) { this.list = list; this.doc = doc; }

        Document.Property Find(string name)
        {
            return list.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public object GetNames() { return list.Count == 0 ? null : list.Select(p => p.Name).ToArray(); }

        public void Get2(string fieldName, out string valOut, out string resolvedValOut)
        {
            Document.Property p = Find(fieldName);
            valOut = resolvedValOut = p == null ? "" : p.Value ?? "";
        }

        public int GetType2(string fieldName)
        {
            Document.Property p = Find(fieldName);
            return p == null ? 0 : p.Type;
        }

        // Non-zero when added; 0 when the name is empty or taken, or the type is not text 30, date 64, number 3 or yes/no 11.
        public int Add2(string fieldName, int fieldType, string fieldValue)
        {
            if (string.IsNullOrEmpty(fieldName) || Find(fieldName) != null || Array.IndexOf(new[] { 30, 64, 3, 11 }, fieldType) < 0) return 0;
            list.Add(new Document.Property { Name = fieldName, Type = fieldType, Value = fieldValue });
            doc.dirty = true;
            return 1;
        }

        // 0 when set, 1 when there is no such property.
        public int Set(string fieldName, string fieldValue)
        {
            Document.Property p = Find(fieldName);
            if (p == null) return 1;
            p.Value = fieldValue;
            doc.dirty = true;
            return 0;
        }

        // Non-zero when deleted, 0 when there is no such property.
        public int Delete(string fieldName)
        {
            Document.Property p = Find(fieldName);
            if (p == null) return 0;
            list.Remove(p);
            doc.dirty = true;
            return 1;
        }
    }

    public class Configuration
    {
        internal ModelDoc2 doc;
        [XmlAttribute] public string Name;
        [XmlElement("Property")] public List<Document.Property> Properties = new List<Document.Property>();

        [XmlIgnore] public CustomPropertyManager CustomPropertyManager { get { return new CustomPropertyManager(Properties, doc); } }

        // An assembly's root component, whose children are the top-level components; null for other documents.
        public object GetRootComponent() { return doc is AssemblyDoc ? new Component2(doc, null) : null; }
    }

    public class ConfigurationManager
    {
        readonly ModelDoc2 doc;
        internal ConfigurationManager(ModelDoc2 doc) { this.doc = doc; }

        public Configuration ActiveConfiguration { get { return doc.active; } }
    }

    public class FeatureManager
    {
        public bool EnableFeatureTree { get; set; } = true;
        public void UpdateFeatureTree() { } // the stand-in shows no feature tree
    }

    // A component: its entry in the owning document (null for the root component) and the document it loads.
    public class Component2
    {
        readonly ModelDoc2 owner;
        readonly Document.Component entry;
        internal Component2(ModelDoc2 owner, Document.Component entry) { this.owner = owner; this.entry = entry; }

        internal ModelDoc2 Doc { get { return entry == null ? owner : owner.app.Load(GetPathName()); } }

        public string GetPathName() { return entry == null ? owner.path : Document.Resolve(owner.path, entry.Path); }

        public object GetChildren()
        {
            ModelDoc2 d = Doc;
            return d == null ? new object[0] : d.Components(false).ToArray();
        }

        public bool IsSuppressed() { return entry != null && entry.Suppressed; }

        public int SetSuppression2(int state)
        {
            if (entry == null) return 0;
            entry.Suppressed = state == (int)swComponentSuppressionState_e.swComponentSuppressed;
            owner.dirty = true;
            return 2; // changed
        }

        public int Visible
        {
            get { return entry == null || entry.Visible ? 1 : 0; }
            set { if (entry == null) return; entry.Visible = value != (int)swComponentVisibilityState_e.swComponentHidden; owner.dirty = true; }
        }

        public Feature FirstFeature()
        {
            ModelDoc2 d = Doc;
            return d == null ? null : d.data.Features.FirstOrDefault();
        }
    }

    public class Feature
    {
        internal ModelDoc2 doc;
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Type;
        [XmlAttribute] public bool Hidden;

        public string GetTypeName2() { return Type; }

        public object GetNextFeature()
        {
            int i = doc.data.Features.IndexOf(this);
            return i + 1 < doc.data.Features.Count ? doc.data.Features[i + 1] : null;
        }

        public bool Select2(bool append, int mark)
        {
            if (!append) doc.app.selection.Clear();
            if (!doc.app.selection.Contains(this)) doc.app.selection.Add(this);
            return true;
        }
    }

    public class Sheet
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int PaperSize;
        [XmlAttribute] public int TemplateSize;
        [XmlAttribute] public double Scale1 = 1;
        [XmlAttribute] public double Scale2 = 1;
        [XmlAttribute] public bool FirstAngle;
        [XmlAttribute] public double Width;
        [XmlAttribute] public double Height;
        [XmlAttribute] public string Template;

        // Paper size, template size, scale 1, scale 2, first angle (0/1), width, height.
        public object GetProperties() { return new double[] { PaperSize, TemplateSize, Scale1, Scale2, FirstAngle ? 1 : 0, Width, Height }; }
        public string GetName() { return Name; }
        public string GetTemplateName() { return Template ?? ""; }
    }

    public class ExportPdfData
    {
        internal int sheets = (int)swExportDataSheetsToExport_e.swExportData_ExportAllSheets;
        public bool ExportAs3D { get; set; }
        public bool SetSheets(int which, object sheetNames) { sheets = which; return true; }
    }
}
