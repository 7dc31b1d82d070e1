namespace BatchProcess
{
    /// <summary>
    /// The printer for one paper size; Default sends that size to the default printer.
    /// </summary>
    public class PrinterSettingItem
    {
        public string PaperSize { get; set; }
        public string Printer { get; set; }
        public bool Default { get; set; }
    }

    public class PrinterSettingsList
    {
        private PrinterSettingItem[] items;

        public PrinterSettingsList(PrinterSettingItem[] items)
        {
            this.items = items ?? new PrinterSettingItem[0];
        }

        public int Copies { get; set; }

        /// <summary>
        /// The item for a paper size name, or null when that size has none.
        /// </summary>
        public PrinterSettingItem this[string paperSize]
        {
            get
            {
                foreach (PrinterSettingItem item in items)
                    if (item.PaperSize == paperSize)
                        return item;
                return null;
            }
        }
    }
}
