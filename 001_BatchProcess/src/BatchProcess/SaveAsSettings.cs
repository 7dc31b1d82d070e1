/*
 * Holds the options for a save-as run: an optional numeric range, an optional name list with a
 * mode flag, a save location, a 3D PDF flag and a config choice. It carries data only.
 */
using System.Windows.Forms;

namespace BatchProcess
{
    public class SaveAsSettings
    {
        public bool SaveRange { get; set; }
        public int SaveRangeFrom { get; set; }
        public int SaveRangeTo { get; set; }
        public bool UseBlackWhiteList { get; set; }
        public bool BlackListMode { get; set; }
        public string[] BlackWhiteList { get; set; }
        public Functions.SaveAsLocations SaveLocation { get; set; }
        public bool SaveAs3DPDF { get; set; }
        public Functions.SaveAsConfigs ConfigSave { get; set; }
    }
}
