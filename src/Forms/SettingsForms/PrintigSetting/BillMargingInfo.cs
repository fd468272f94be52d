namespace SmartPOS.Forms.SettingsForms.PrintigSetting
{
    /// <summary>
    /// One saved layout row of a bill: where a value field and its caption stand, their size,
    /// alignment and font, and whether they print at all (Need_To_Print 0 hides both).
    /// </summary>
    public class BillMargingInfo
    {
        public string Value_Name { get; set; }
        public string Lable_Name { get; set; }
        public decimal Left_Margin { get; set; }
        public decimal Top_Margin { get; set; }
        public decimal Hight { get; set; }
        public decimal Width { get; set; }
        public decimal Lbl_Left_Margin { get; set; }
        public decimal Lbl_Top_Margin { get; set; }
        public decimal Lbl_Width { get; set; }
        public string Align { get; set; }
        public string Label_Align { get; set; }
        public string FontStyle { get; set; }
        public float FontSize { get; set; }
        public int Need_To_Print { get; set; }
    }
}
