/*
 * Carries twenty-one boolean feature switches as plain auto-properties, each false until set.
 * Nothing here reads, validates or links them, so any combination can be stored.
 */
namespace SmartPOS
{
    public class SystemSettingInfo
    {
        public bool ViewScaleLabel { get; set; }
        public bool ViewBarcodePrinting { get; set; }
        public bool Awholesalebusiness { get; set; }
        public bool UpdatetheLableprice { get; set; }
        public bool UpdatetheSpecialprice { get; set; }
        public bool UpdatetheWholesaleprice { get; set; }
        public bool ViewAddStock { get; set; }
        /// <summary>
        /// The three export flags are independent, so any mix of them, including all false, can be
        /// stored.
        /// </summary>
        public bool ExportItemCount { get; set; }
        public bool ExportDateofExp { get; set; }
        public bool ExportIngredients { get; set; }
        public bool ViewWholeSalePriceRange { get; set; }
        public bool ViewBuyOneGeyOne { get; set; }
        public bool CustomerCard { get; set; }
        public bool CustomerDisplay { get; set; }
        public bool PrintSecondPrinter { get; set; }
        public bool WholesaleCustomer { get; set; }
        public bool ItemNameEnglish { get; set; }
        /// <summary>
        /// These four price-change flags are separate properties from the three Updatethe flags
        /// above, and setting one group leaves the other unchanged.
        /// </summary>
        public bool LablePriceChenge { get; set; }
        public bool SpecialPriceChenge { get; set; }
        public bool WholesalePriceChenge { get; set; }
        public bool BuyingCostPriceChenge { get; set; }
    }
}
