/*
 * Autocomplete entry with a value and a type, stored like other Generic records.
 */
using System;
namespace EvnoTro.Models
{
    public class AutoComplete : Generic
    {
        public string Value { get; set; }
        public string Type { get; set; }

        public AutoComplete()
        {
        }
    }
}
