/*
 * Wraps a service reply: a message, an untyped result, and a success flag derived from the
 * message.
 */
namespace EvnoTro.Models
{
    public class clsResponse
    {
        public clsResponse()
        {
            Message  = string.Empty;
        }

        public bool IsGood
        {
            // Success means an empty Message; a null Message makes this getter throw.
            get { return Message.Length == 0; }
            // The empty setter lets a deserializer assign IsGood without error, while the value is
            // always recomputed from Message.
            set { }
        }

        [System.ComponentModel.DataAnnotations.DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Message { get; set; }

        public dynamic Result { get; set; }
    }
}
