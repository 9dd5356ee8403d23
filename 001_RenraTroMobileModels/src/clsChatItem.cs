/*
 * Holds one chat message with a record id, sender, text and optional image bytes; no member gets a
 * default.
 */
namespace EvnoTro.Models
{
    public class clsChatItem
    {
        public long RecordId { get; set; }
        public string SenderName { get; set; }
        public string TextData { get; set; }
        public byte[] ImageData { get; set; }
    }
}
