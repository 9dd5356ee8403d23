/*
 * Defines one-character codes for cash and card payment; C here means Card.
 */
namespace EvnoTro.Models
{
    public class PaymentType
    {
        public const string Cash = "$";
        public const string Card = "C";
    }
}
