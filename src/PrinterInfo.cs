namespace SmartPOS
{
    /// <summary>
    /// The bill printer of this till and the paper size text its driver lists.
    /// </summary>
    public class PrinterInfo
    {
        public string POSprinterName { get; set; }
        public string POSpaperSize { get; set; }
    }
}
