/*
 * Holds four decimal charge and rate values as plain properties, with no logic or validation of
 * their own.
 */
namespace SmartPOS
{
    public class SystemChagesInfo
    {
        public decimal ServiceCharge { get; set; }
        public decimal CardPaymentFee { get; set; }
        public decimal TAX { get; set; }
        public decimal LoyaltyPer { get; set; }
    }
}
