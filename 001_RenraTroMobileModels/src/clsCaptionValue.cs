/*
 * Pairs a display caption with a value and a visibility flag; each constructor leaves Display true
 * unless told otherwise.
 */
namespace EvnoTro.Models
{
    public class clsCaptionValue
    {
        public string Caption { get; set; }
        public string Value { get; set; }
        public bool Display { get; set; }

        public clsCaptionValue()
        {
            Caption     = string.Empty;
            Value       = string.Empty;
            Display     = true;
        }

        /// <summary>
        /// The single-argument form copies the caption into Value, so caption and value start
        /// equal.
        /// </summary>
        public clsCaptionValue(string Caption)
        {
            this.Caption = Caption;
            this.Value = Caption;
            this.Display = true;
        }

        public clsCaptionValue(string Caption, string Value, bool Display = true)
        {
            this.Caption = Caption;
            this.Value   = Value;
            this.Display = Display;
        }
    }
}
