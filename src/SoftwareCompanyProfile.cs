/*
 * Carries a software company's profile as a plain data object; every property is publicly settable
 * and nothing is validated.
 */
using System.Data.SqlTypes;

namespace SmartPOS
{
    public class SoftwareCompanyProfile
    {
        /// <summary>
        /// Defaults to 0, and the string properties to null, until assigned.
        /// </summary>
        public int ID { get; set; }
        public string SoftwareCompanyName { get; set; }
        public string SoftwareCompanyAddress { get; set; }
        public string SoftwareCompanyMobileNo { get; set; }
        public string SoftwareCompanyURL { get; set; }
        public string SoftwareCompanyWEB { get; set; }
        public string SoftwareCompanyLogo { get; set; }
        public string SoftwareCompanyCode { get; set; }
        public string SoftwareCompanyAdd { get; set; }
    }
}
