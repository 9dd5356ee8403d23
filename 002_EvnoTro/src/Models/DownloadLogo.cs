/*
 * Logo content string stored alongside the shared Generic record fields.
 */
namespace EvnoTro.Models
{
    public class DownloadLogo : Generic
    {
        public string Content { get; set; }        
    }
}
