/*
 * Defines one-letter payment codes; C here means Cash, unlike PaymentType where it means Card.
 */
namespace EvnoTro.Models
{
    public struct PaymentTypeConst
    {
        public const string Cash = "C";
        public const string TouchAndGo = "T";
        public const string PrepaidCard = "P";
    }
}
