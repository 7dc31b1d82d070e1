// Stands in for SolidWorks document files: the stand-in document format (XML read and written with XmlSerializer).
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SldWorks
{
    [XmlRoot("Document")]
    public class Document
    {
        [XmlElement("Configuration")] public List<Configuration> Configurations = new List<Configuration>();
        [XmlElement("Property")] public List<Property> Properties = new List<Property>();
        [XmlElement("Feature")] public List<Feature> Features = new List<Feature>();
        [XmlElement("Component")] public List<Component> Components = new List<Component>();
        [XmlElement("Reference")] public List<Reference> References = new List<Reference>();
        [XmlElement("Sheet")] public List<Sheet> Sheets = new List<Sheet>();
        public ExportInfo Export;

        public class Property
        {
            [XmlAttribute] public string Name;
            [XmlAttribute] public int Type;
            [XmlAttribute] public string Value;
        }

        public class Component
        {
            [XmlAttribute] public string Path;
            [XmlAttribute] public bool Suppressed;
            [XmlAttribute] public bool Visible = true;
        }

        public class Reference
        {
            [XmlAttribute] public string Path;
        }

        // What an export (SaveAs4, Extension.SaveAs) was asked for; the stand-in cannot render the format itself.
        public class ExportInfo
        {
            [XmlAttribute] public string Format;
            [XmlAttribute] public string Configuration;
            [XmlAttribute] public string Sheet;
            [XmlAttribute] public int Version;
            [XmlAttribute] public int Options;
            [XmlAttribute] public string As3D;
            [XmlAttribute] public string Sheets;
        }

        static readonly XmlSerializer serializer = new XmlSerializer(typeof(Document));

        internal static Document Read(string path)
        {
            using (FileStream s = File.OpenRead(path)) return (Document)serializer.Deserialize(s);
        }

        internal void Write(string path)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            using (XmlWriter w = XmlWriter.Create(path, new XmlWriterSettings { Indent = true })) serializer.Serialize(w, this, ns);
        }

        // Full path, '\' taken as a separator, so "/a/b\c.SLDPRT" and "/a/b/c.SLDPRT" are one document.
        internal static string Norm(string path)
        {
            return System.IO.Path.GetFullPath(path.Replace('\\', '/'));
        }

        // A path in a document, relative to the document's folder or absolute.
        internal static string Resolve(string document, string path)
        {
            return Norm(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(document), path.Replace('\\', '/')));
        }
    }
}
