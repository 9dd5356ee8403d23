/*
 * A caption/value pair with an id and a Display flag.
 */
namespace EvnoTro.Models
{
    public class DetailItems : Generic
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
        public bool Display { get; set; }
    }
}
