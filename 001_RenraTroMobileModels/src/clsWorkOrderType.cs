/*
 * Describes a work order type with a code, description, disclaimer text and a flag marking the
 * vendor reference as mandatory; the flag starts false.
 */
namespace EvnoTro.Models
{
    public class clsWorkOrderType
    {
        public clsWorkOrderType()
        {
            Code                = string.Empty;
            Description         = string.Empty;
            Disclaimer          = string.Empty;
            VendorRefMandatory  = false;
        }

        public string  Code { get; set; }
        public string  Description { get; set; }
        public string  Disclaimer { get; set; }
        public bool VendorRefMandatory { get; set; }
    }
}
