/*
 * Holds the options for a template update: an optional numeric range, an optional name list with a
 * mode flag, an edit list, and a template path with an override flag. It carries data only.
 */
namespace BatchProcess
{
    public class TemplateSettings
    {
        public bool UpdateRange { get; set; }
        public int UpdateRangeFrom { get; set; }
        public int UpdateRangeTo { get; set; }
        public bool UseBlackWhiteList { get; set; }
        public bool BlackListMode { get; set; }
        public string[] BlackWhiteList { get; set; }
        public bool UseEditList { get; set; }
        public string[] EditList { get; set; }
        public bool OverrideTemplate { get; set; }
        public string TemplatePath { get; set; }
    }
}
