namespace BatchProcess
{
    public class GeneralSettings
    {
        public bool DrawingsZoomToFit { get; set; }
        public bool ModelsZoomToFit { get; set; }
        /// <summary>
        /// ModelListFilesLimit is used only when LimitModelListFiles is set.
        /// </summary>
        public bool LimitModelListFiles { get; set; }
        public int ModelListFilesLimit { get; set; }
        public bool AutomaticallyFindDrawings { get; set; }
        public string[] CustomPropertiesList { get; set; }
    }
}
