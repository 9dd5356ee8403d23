/*
 * Holds one attribute as a key, a display caption and a value; the parameterless constructor
 * leaves all three null.
 */
namespace EvnoTro.Models.Warehouse
{
    public class clsAttribute
    {
        public string Key { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
        public clsAttribute()
        {

        }

        public clsAttribute(string Key, string Caption, string Value)
        {
            this.Key = Key; this.Caption = Caption; this.Value = Value;
        }
    }
}
