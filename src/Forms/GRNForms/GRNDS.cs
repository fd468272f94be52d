/*
 * Declares an empty internal class with only a default constructor and no members.
 */
namespace SmartPOS.Forms.GRNForms {
    
    
    internal class GRNDS {
        public GRNDS() {
        }
    }
}
