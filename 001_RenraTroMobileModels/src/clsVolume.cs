/*
 * Pairs an entity name with a job count and revenue, starting empty and zero.
 */
namespace EvnoTro.Models
{
    public class clsVolume
    {
        public clsVolume()
        {
            this.Entity = string.Empty; this.Job = 0; this.Revenue = 0.0;
        }

        public string Entity { get; set; }
        public int Job { get; set; }
        public double Revenue { get; set; }
    }
}
