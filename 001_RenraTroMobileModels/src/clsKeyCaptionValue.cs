/*
 * Holds a key with a caption and value; the parameterless constructor leaves all three null.
 */
namespace EvnoTro.Models
{
    public class clsKeyCaptionValue
    {
        public string Key { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }

        public clsKeyCaptionValue()
        {
        }

        public clsKeyCaptionValue(string Key, string Caption, string Value)
        {
            this.Key = Key;
            this.Caption = Caption;
            this.Value = Value;
        }
    }
}
