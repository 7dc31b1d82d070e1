/*
 * Describes one file in the reference list: its folder and file name split from the full path, a
 * selected flag, and protected, suppressed and drawing flags set by the list and the main form. It
 * also holds an optional preview loaded from an image file. Grid icons are chosen from the file
 * extension and shared by all items.
 */
using System.Drawing;
using System.Reflection;
using System.IO;

namespace BatchProcess
{
    public class ReferenceListItem
    {
        //static icons
        static Icon drawingIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.SLDDRW.ico"));
        /// <summary>
        /// The icons load once from embedded resources and all items share them.
        /// </summary>
        static Icon partIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.SLDPRT.ico"));
        static Icon libPartIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.SLDLFP.ico"));
        static Icon assemblyIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.SLDASM.ico"));

        //private props
        private string imagePath;
        private string name;
        private string path;

        public ReferenceListItem(string path, string previewImage)
        {
            // The folder keeps its own trailing separator, so Path + Name gives the path as given.
            this.path = path.Substring(0, path.Length - System.IO.Path.GetFileName(path).Length);
            // Example: C:\m\a.sldprt gives Path C:\m\ (13 characters minus the 8 of a.sldprt) and
            // Name a.sldprt.
            name = System.IO.Path.GetFileName(path);
            // The path is kept so DeletePreviewImage can remove the file later, even when no image
            // was loaded.
            imagePath = previewImage;

            // Preview stays null when the image file does not exist. It is a copy, so the file is
            // not kept open and can be deleted.
            if (File.Exists(previewImage))
                using (Image image = Image.FromFile(imagePath))
                    Preview = new Bitmap(image);

            // New items start selected.
            Selected = true;
        }

        //public prop
        public bool Selected { get; set; }

        public Icon Icon
        {
            // Worked out from the name's extension on each get. Name never changes after
            // construction, so the result does not change either.
            get
            {
                //icon based on file type
                switch (Functions.GetExtension(Name))
                {
                    case Functions.SWExtensions.Drawing:
                        return drawingIcon;
                    case Functions.SWExtensions.Part:
                        return partIcon;
                    case Functions.SWExtensions.Assembly:
                        return assemblyIcon;
                    case Functions.SWExtensions.LibraryPart:
                        return libPartIcon;
                    default:
                        // Unknown types give no icon.
                        return null;
                }
            }
        }
        public string Name
        {
            get { return name; }
        }
        public string Path
        {
            get { return path; }
        }
        /// <summary>
        /// ReferenceList sets this on Add and again in RefreshProtectedStatus.
        /// </summary>
        public bool Protected { get; set; }
        /// <summary>
        /// The main form sets this to true for files that are suppressed components of the active
        /// assembly; nothing in this class sets it back.
        /// </summary>
        public bool Suppressed { get; set; }

        public Icon DrawingIcon
        {
            get
            {
                // With no drawing, the grid cell gets no icon.
                if (HasDrawings)
                    return drawingIcon;
                else
                    return null;
            }
        }
        /// <summary>
        /// ReferenceList.Add sets this when a .SLDDRW file with the same base name is in the item's
        /// folder. Drawings themselves never get it.
        /// </summary>
        public bool HasDrawings { get; set; }

        public Image Preview { get; set; }

        //public method
        public void DeletePreviewImage()
        {
            // Only the preview file is removed. The Preview image object is not disposed here.
            if (File.Exists(imagePath))
                File.Delete(imagePath);
        }
    }
}
