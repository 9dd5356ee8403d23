/*
 * Pairs a string key with a string value; the parameterless constructor leaves both null.
 */
namespace EvnoTro.Models
{
    public class clsKeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public clsKeyValue()
        {
        }

        public clsKeyValue(string Key, string Value)
        {
            this.Key = Key;
            this.Value = Value;
        }
    }
}
