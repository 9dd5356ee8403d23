/*
 * Carries one file's bytes with its record id, name and event code, and reports the byte count.
 */
namespace EvnoTro.Models
{
    public class clsFileObject
    {
        public clsFileObject()
        {
            RecordId = 0;
            FileName = string.Empty;
            EventCode = string.Empty;
        }

        public long RecordId { get; set; }
        public string FileName { get; set; }
        public string EventCode { get; set; }
        public byte[] Content { get; set; }

        public int FileSize
        {
            // A null Content makes the length read throw; that is caught, so the size reads as 0.
            get { try { return Content.Length; } catch { return 0; } }
        }


    }
}
