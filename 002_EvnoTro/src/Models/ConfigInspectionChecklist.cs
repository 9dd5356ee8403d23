/*
 * Two single-member classes, each holding an English text in en.
 */
namespace EvnoTro.Models
{
    public class Headings
    {
        public string en { get; set; }
    }
    public class Contents
    {
        public string en { get; set; }
    }
}
