/*
 * Declares an empty Editor subclass and a class holding one focus flag.
 */
using Xamarin.Forms;

namespace EvnoTro.CustomRenderer
{
    public class CustomEditor : Editor
    {
        public CustomEditor()
        {
        }
    }

    public class FocusArgs
    {
        public bool CouldFocusBeSet { get; set; }
    }
}
