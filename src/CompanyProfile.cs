namespace SmartPOS
{
    /// <summary>
    /// The shop's profile as bills and the sales screen show it. Location is the name of
    /// LocationID in tbl_pos_locations; SoftName and SoftMobileNo come from the software company
    /// profile.
    /// </summary>
    public class CompanyProfile
    {
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string MobileNo { get; set; }
        public string CompanyImage { get; set; }
        public bool IsEnglish { get; set; }
        public int LocationID { get; set; }
        public string Location { get; set; }
        public string SoftName { get; set; }
        public string SoftMobileNo { get; set; }
    }
}
