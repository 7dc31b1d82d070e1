/*
 * Holds one entry of a batch progress log: a category, a task label and a description, with a
 * 16x16 icon picked from the category. The four icons are loaded once from embedded resources and
 * shared by every item.
 */
using System;
using System.Drawing;
using System.Reflection;

namespace BatchProcess
{
    public class ProgressItem
    {

        public enum Type
            {
                Fail,
                Success,
                Warning,
                Information
            }

        /// <summary>
        /// Each name must match an embedded resource path, since GetManifestResourceStream returns
        /// null for an unknown name.
        /// </summary>
        private static Icon failIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.progressFail.ico"), new Size(16, 16));
        private static Icon successIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.progressSuccess.ico"), new Size(16, 16));
        private static Icon warningIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.progressWarning.ico"), new Size(16, 16));
        private static Icon infoIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("BatchProcess.Icons.progressInfo.ico"), new Size(16, 16));

        public Type TaskType { get; set; }
        /// <summary>
        /// Worked out on each read from TaskType, so changing TaskType changes the icon. It returns
        /// shared static instances, so callers should not dispose them.
        /// </summary>
        public Icon Icon
        {
            get
            {
                switch (TaskType)
                {
                    case Type.Fail:
                        return failIcon;
                    case Type.Success:
                        return successIcon;
                    case Type.Warning:
                        return warningIcon;
                    case Type.Information:
                        return infoIcon;
                    // Reached only by a cast value outside the four members, such as (Type)7.
                    default:
                        return null;
                }
            }
        }
        public string Task { get; set; }
        public string Description { get; set; }
        public ProgressItem(Type type, string task, string description)
        {
            TaskType = type;
            Task = task;
            Description = description;
        }
    }
}
