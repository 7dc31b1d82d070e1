namespace BatchProcess
{
    public class PrintSettings
    {
        /// <summary>
        /// PrintRangeFrom and PrintRangeTo are used only when PrintRange is set.
        /// </summary>
        public bool PrintRange { get; set; }
        public int PrintRangeFrom { get; set; }
        public int PrintRangeTo { get; set; }
        public bool UseBlackWhiteList { get; set; }
        public bool BlackListMode { get; set; }
        public string[] BlackWhiteList { get; set; }
    }
}
