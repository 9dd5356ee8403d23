/*
 * Holds fixed English captions as static read-only properties so XAML pages can bind them with
 * x:Static. Each getter returns a string literal, so no resource file or culture lookup is
 * involved, and changing a caption means editing its literal here.
 */
namespace EvnoTro
{
    /// <summary>
    /// Texts the XAML reads with x:Static (English).
    /// </summary>
    public static class AppResources
    {
        public static string Approve => "Approve";
        public static string CheckEntry => "Check";
        public static string ContactNo => "Contact No.";
        public static string CusName => "Customer Name";
        public static string Customer => "Customer";
        public static string DebrfInfo => "Debrief Info";
        public static string Driver => "Driver";
        public static string Extra => "Extra";
        public static string ICNo => "IC No.";
        public static string LastService => "Last Service";
        public static string OdoMeter => "Odometer";
        public static string SignDetails => "Signature";
        public static string SignedBy => "Signed by";
        public static string TyreLocation => "Tyre Location";
        public static string VarientModel => "Variant / Model";
        /// <summary>
        /// Returns the same text as CheckEntry, yet either caption can be edited without touching
        /// the other.
        /// </summary>
        public static string VehRegCheck => "Check";
        public static string VehRegNo => "Vehicle Reg. No.";
    }
}
