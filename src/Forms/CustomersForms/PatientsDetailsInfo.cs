namespace SmartPOS.Forms.CustomersForms
{
    /// <summary>
    /// One patient as PatientControler reads and writes it.
    /// </summary>
    public class PatientsDetailsInfo
    {
        public int PatientCode { get; set; }
        public string PatientName { get; set; }
        public string PatientAddress { get; set; }
        public string PatientMobile { get; set; }
        public string PatientNIC { get; set; }
        public int PatientAge { get; set; }
        public int Visit { get; set; }
    }
}
