/*
 * Pairs a provider code with a name, both starting as empty strings.
 */
namespace EvnoTro.Models
{
    public class clsProvider
    {
        public clsProvider()
        {
            Code = string.Empty;
            Name = string.Empty;
        }

        public string Code { get; set; }
        public string Name { get; set; }
    }
}
