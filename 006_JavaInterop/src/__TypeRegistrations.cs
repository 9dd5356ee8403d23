/*
 * Builds a two-level lookup from Java type names (slash-separated packages, '$' before nested
 * classes) to managed type names, one table per Java package. RegisterPackages hands TypeManager
 * eight package names together with eight matching lookup delegates, so no table is built when it
 * runs. Each lookup_* delegate fills its own static array on its first call, by splitting a
 * constant string of "javaName:managedName" entries, and keeps it for later calls. Every delegate
 * then goes through Lookup, which asks TypeManager.LookupTypeMapping for the managed name and
 * resolves it with System.Type.GetType, giving null when either step finds nothing.
 */
namespace Java.Interop {
	/// <summary>Type registration file</summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// Cached entries for the root package, each of the form "javaName:managedName"; null until
		/// lookup_com_symbol_emdk_package first runs, after which that method reuses it and never
		/// rebuilds it.
		/// </summary>
		static string[] package_com_symbol_emdk_mappings;
		/// <summary>
		/// Cached entries for the barcode package, filled on the first call to
		/// lookup_com_symbol_emdk_barcode_package and read on every later call.
		/// </summary>
		static string[] package_com_symbol_emdk_barcode_mappings;
		/// <summary>
		/// Cached entries for the notification package; null until
		/// lookup_com_symbol_emdk_notification_package first runs, which splits 13 entries into it.
		/// </summary>
		static string[] package_com_symbol_emdk_notification_mappings;
		/// <summary>
		/// Cached entries for the personalshopper package;
		/// lookup_com_symbol_emdk_personalshopper_package fills it with 14 entries on first use.
		/// </summary>
		static string[] package_com_symbol_emdk_personalshopper_mappings;
		/// <summary>
		/// Cached entries for the sam package; holds 5 entries once
		/// lookup_com_symbol_emdk_sam_package has run.
		/// </summary>
		static string[] package_com_symbol_emdk_sam_mappings;
		/// <summary>
		/// Cached entries for the scanandpair package; lookup_com_symbol_emdk_scanandpair_package
		/// fills it with 12 entries on first use.
		/// </summary>
		static string[] package_com_symbol_emdk_scanandpair_mappings;
		/// <summary>
		/// Cached entries for the serialcomm package; lookup_com_symbol_emdk_serialcomm_package
		/// fills it with 12 entries on first use.
		/// </summary>
		static string[] package_com_symbol_emdk_serialcomm_mappings;
		/// <summary>
		/// Cached entries for the simulscan package; lookup_com_symbol_emdk_simulscan_package fills
		/// it with 21 entries on first use.
		/// </summary>
		static string[] package_com_symbol_emdk_simulscan_mappings;
	
		/// <summary>
		/// Joins the eight package names into one constant with ';' between them, then splits it
		/// back into an array. Splitting "a;b;...;h" gives exactly eight names, because the closing
		/// empty string adds no separator and so no empty entry. None of the per-package tables is
		/// touched here; they stay null until a delegate is called.
		/// </summary>
		public static void RegisterPackages ()
		{
			/* Name FullName */
			const string packages = "com/symbol/emdk" +
				";" + "com/symbol/emdk/barcode" +
				";" + "com/symbol/emdk/notification" +
				";" + "com/symbol/emdk/personalshopper" +
				";" + "com/symbol/emdk/sam" +
				";" + "com/symbol/emdk/scanandpair" +
				";" + "com/symbol/emdk/serialcomm" +
				";" + "com/symbol/emdk/simulscan" +
				"";
	
	
			// The name array and the delegate array list the packages in the same order, so
			// position i in one matches position i in the other: position 0 is "com/symbol/emdk"
			// with lookup_com_symbol_emdk_package, and position 7 is "com/symbol/emdk/simulscan"
			// with lookup_com_symbol_emdk_simulscan_package. To add a package, add its name to the
			// string and its delegate to this array at the same position, or the names and
			// delegates fall out of step.
			TypeManager.RegisterPackages (packages.Split (new char [] {';'}), 		new System.Converter<string, System.Type> [] {
				lookup_com_symbol_emdk_package,
				lookup_com_symbol_emdk_barcode_package,
				lookup_com_symbol_emdk_notification_package,
				lookup_com_symbol_emdk_personalshopper_package,
				lookup_com_symbol_emdk_sam_package,
				lookup_com_symbol_emdk_scanandpair_package,
				lookup_com_symbol_emdk_serialcomm_package,
				lookup_com_symbol_emdk_simulscan_package
			});
	
	
		}
	
		/// <summary>
		/// Shared final step for all eight package delegates. It takes that package's split table
		/// and the Java name it was asked about, and returns the managed type or null. Each
		/// delegate makes sure its table is built before it calls here.
		/// </summary>
		static System.Type Lookup (string[] mappings, string javaType)
		{
			// The table matching is left to TypeManager.LookupTypeMapping. This method passes the
			// table and name through unchanged and only checks whether a string comes back.
			string refType = TypeManager.LookupTypeMapping (mappings, javaType);
				// When the mapping gives null, the method returns null at once and never calls
				// GetType. Otherwise the returned name goes to the single-argument Type.GetType,
				// which returns null rather than throwing when no type of that name can be loaded.
				// So a caller sees null both for a Java name missing from the table and for a
				// managed name that does not resolve.
				return refType == null ? null : System.Type.GetType (refType);
		}
	
		/// <summary>
		/// Lookup delegate for the root package; klass is the slash-form Java name. On first use it
		/// splits 13 entries; for example
		/// "com/symbol/emdk/EMDKManager$StatusData:Symbol.XamarinEMDK.EMDKManager/StatusData" pairs
		/// the nested Java class with a managed name that uses '/' to mark the nested type.
		/// </summary>
		static System.Type lookup_com_symbol_emdk_package (string klass)
		{
				// A null table means no call has built it yet. The text is a compile-time
				// constant, so if two first calls overlap, both build equal arrays and whichever
				// assignment lands last is kept, with the same contents either way.
				if (package_com_symbol_emdk_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/EMDKBase:Symbol.XamarinEMDK.EMDKBase\u0000" + 
	"com/symbol/emdk/EMDKException:Symbol.XamarinEMDK.EMDKException\u0000" + 
	"com/symbol/emdk/EMDKManager:Symbol.XamarinEMDK.EMDKManager\u0000" + 
	"com/symbol/emdk/EMDKManager$FEATURE_TYPE:Symbol.XamarinEMDK.EMDKManager/FEATURE_TYPE\u0000" + 
	"com/symbol/emdk/EMDKManager$StatusData:Symbol.XamarinEMDK.EMDKManager/StatusData\u0000" + 
	"com/symbol/emdk/EMDKResults:Symbol.XamarinEMDK.EMDKResults\u0000" + 
	"com/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE:Symbol.XamarinEMDK.EMDKResults/EXTENDED_STATUS_CODE\u0000" + 
	"com/symbol/emdk/EMDKResults$STATUS_CODE:Symbol.XamarinEMDK.EMDKResults/STATUS_CODE\u0000" + 
	"com/symbol/emdk/ProfileManager:Symbol.XamarinEMDK.ProfileManager\u0000" + 
	"com/symbol/emdk/ProfileManager$PROFILE_FLAG:Symbol.XamarinEMDK.ProfileManager/PROFILE_FLAG\u0000" + 
	"com/symbol/emdk/ProfileManager$ResultData:Symbol.XamarinEMDK.ProfileManager/ResultData\u0000" + 
	"com/symbol/emdk/VersionManager:Symbol.XamarinEMDK.VersionManager\u0000" + 
	"com/symbol/emdk/VersionManager$VERSION_TYPE:Symbol.XamarinEMDK.VersionManager/VERSION_TYPE" + 
						"";
					package_com_symbol_emdk_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Every call after the first skips the null check body and goes straight to Lookup
				// with the cached array, so the constant is split at most once per process unless
				// a race causes a second split.
				return Lookup (package_com_symbol_emdk_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the barcode package, which has the largest table in this file, with
		/// many ScannerConfig nested types and two levels of nesting under DecoderParams and
		/// ReaderParams. A three-level Java name such as
		/// "...ScannerConfig$ReaderParams$ReaderSpecific$CameraSpecific" maps to
		/// "ScannerConfig/ReaderParameters/ReaderSpecifics/CameraSpecifics".
		/// </summary>
		static System.Type lookup_com_symbol_emdk_barcode_package (string klass)
		{
				// Managed names in this table do not always copy the Java names. "DecoderParams"
				// becomes "DecoderParameters", "Scanner$TriggerType" becomes
				// "Scanner/TriggerTypes", and "Isbt128ContactMode" becomes "Isbt128ConcatMode".
				// When you edit an entry, change each side separately and check it against the
				// declared managed type, because the string is only checked when GetType tries to
				// resolve it.
				if (package_com_symbol_emdk_barcode_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/barcode/BarcodeManager:Symbol.XamarinEMDK.Barcode.BarcodeManager\u0000" + 
	"com/symbol/emdk/barcode/BarcodeManager$ConnectionState:Symbol.XamarinEMDK.Barcode.BarcodeManager/ConnectionState\u0000" + 
	"com/symbol/emdk/barcode/BarcodeManager$DeviceIdentifier:Symbol.XamarinEMDK.Barcode.BarcodeManager/DeviceIdentifier\u0000" + 
	"com/symbol/emdk/barcode/InterfaceConfig:Symbol.XamarinEMDK.Barcode.InterfaceConfig\u0000" + 
	"com/symbol/emdk/barcode/ScanDataCollection:Symbol.XamarinEMDK.Barcode.ScanDataCollection\u0000" + 
	"com/symbol/emdk/barcode/ScanDataCollection$LabelType:Symbol.XamarinEMDK.Barcode.ScanDataCollection/LabelType\u0000" + 
	"com/symbol/emdk/barcode/ScanDataCollection$ScanData:Symbol.XamarinEMDK.Barcode.ScanDataCollection/ScanData\u0000" + 
	"com/symbol/emdk/barcode/Scanner:Symbol.XamarinEMDK.Barcode.Scanner\u0000" + 
	"com/symbol/emdk/barcode/Scanner$TriggerType:Symbol.XamarinEMDK.Barcode.Scanner/TriggerTypes\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig:Symbol.XamarinEMDK.Barcode.ScannerConfig\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$AdaptiveScanning:Symbol.XamarinEMDK.Barcode.ScannerConfig/AdaptiveScanning\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$AimingPattern:Symbol.XamarinEMDK.Barcode.ScannerConfig/AimingPattern\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$AimType:Symbol.XamarinEMDK.Barcode.ScannerConfig/AimType\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$AudioStreamType:Symbol.XamarinEMDK.Barcode.ScannerConfig/AudioStreamType\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$AutoCharacterSetFailureOption:Symbol.XamarinEMDK.Barcode.ScannerConfig/AutoCharacterSetFailureOption\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$AutoCharacterSetPreference:Symbol.XamarinEMDK.Barcode.ScannerConfig/AutoCharacterSetPreference\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$BeamWidth:Symbol.XamarinEMDK.Barcode.ScannerConfig/BeamWidth\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$BooklandFormat:Symbol.XamarinEMDK.Barcode.ScannerConfig/BooklandFormat\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$CharacterSet:Symbol.XamarinEMDK.Barcode.ScannerConfig/CharacterSet\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$CheckDigit:Symbol.XamarinEMDK.Barcode.ScannerConfig/CheckDigit\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$CheckDigitScheme:Symbol.XamarinEMDK.Barcode.ScannerConfig/CheckDigitScheme\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$CheckDigitType:Symbol.XamarinEMDK.Barcode.ScannerConfig/CheckDigitType\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$CodeIdType:Symbol.XamarinEMDK.Barcode.ScannerConfig/CodeIdType\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$CouponReport:Symbol.XamarinEMDK.Barcode.ScannerConfig/CouponReport\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecodeAudioFeedbackMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecodeAudioFeedbackMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecodeLEDFeedbackMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecodeLEDFeedbackMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$AustralianPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/AustralianPostalDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Aztec:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/AztecDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$BaseDecoder:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/BaseDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CanadianPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CanadianPostalDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Chinese2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Chinese2of5Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CodaBar:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CodaBarDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code11:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code11Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code128:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code128Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code39:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code39Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code93:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code93Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CompositeAB:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CompositeABDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CompositeC:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CompositeCDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$D2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/D2of5Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$DataMatrix:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/DataMatrixDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$DotCode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/DotCodeDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$DutchPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/DutchPostalDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Ean13:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Ean13Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Ean8:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Ean8Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$GridMatrix:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/GridMatrixDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1Databar:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatabarDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1DatabarExp:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatabarExpDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1DatabarLim:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatabarLimDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1Datamatrix:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatamatrixDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1QrCode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1QrCodeDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$HanXin:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/HanXinDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$I2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/I2of5Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$JapanesePostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/JapanesePostalDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Korean3of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Korean3of5Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MailMark:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MailMarkDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Matrix2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Matrix2of5Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MaxiCode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MaxiCodeDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MicroPdf:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MicroPdfDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MicroQr:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MicroQrDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Msi:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MsiDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$OcrA:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/OcrA\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$OcrB:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/OcrB\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Pdf417:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Pdf417Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$QrCode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/QrCodeDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Signature:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/SignatureDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Tlc39:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Tlc39Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$TriOptic39:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/TriOptic39Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UkPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UkPostalDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Upca:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UpcaDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Upce0:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Upce0Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Upce1:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Upce1Decoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UpcEanParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UpcEanParameters\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Us4State:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Us4StateDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Us4StateFics:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Us4StateFicsDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UsPlanet:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UsPlanetDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UsPostNet:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UsPostNetDecoder\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DotCodeInverse:Symbol.XamarinEMDK.Barcode.ScannerConfig/DotCodeInverse\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$DotCodeMirror:Symbol.XamarinEMDK.Barcode.ScannerConfig/DotCodeMirror\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$GridMatrixInverse:Symbol.XamarinEMDK.Barcode.ScannerConfig/GridMatrixInverse\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$GridMatrixMirror:Symbol.XamarinEMDK.Barcode.ScannerConfig/GridMatrixMirror\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$GS1LimitedSecurityLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/GS1LimitedSecurityLevel\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$HanXinInverse:Symbol.XamarinEMDK.Barcode.ScannerConfig/HanXinInverse\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$IlluminationMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/IlluminationMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$InterfaceParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/InterfaceParams\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$Inverse1DMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/Inverse1DMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$InverseOcr:Symbol.XamarinEMDK.Barcode.ScannerConfig/InverseOcr\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$Isbt128ContactMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/Isbt128ConcatMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$LcdMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/LcdMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$LinearSecurityLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/LinearSecurityLevel\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$MultiBarcodeParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/MultiBarcodeParameters\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$OcrAVariant:Symbol.XamarinEMDK.Barcode.ScannerConfig/OcrAVariant\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$OcrBVariant:Symbol.XamarinEMDK.Barcode.ScannerConfig/OcrBVariant\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$OcrLines:Symbol.XamarinEMDK.Barcode.ScannerConfig/OcrLines\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$OcrParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/OcrParams\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$OneDQuietZoneLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/OneDQuietZoneLevel\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$PairAfterScannerReboot:Symbol.XamarinEMDK.Barcode.ScannerConfig/PairAfterScannerReboot\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$PickList:Symbol.XamarinEMDK.Barcode.ScannerConfig/PickList\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$PicklistEx:Symbol.XamarinEMDK.Barcode.ScannerConfig/PicklistEx\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$PoorQualityDecodeEffortLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/PoorQualityDecodeEffortLevel\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$PowerMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/PowerMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$Preamble:Symbol.XamarinEMDK.Barcode.ScannerConfig/Preamble\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ReaderParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$CameraSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/CameraSpecifics\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$ContinuousRead:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/ContinuousRead\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$ImagerSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/ImagerSpecifics\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$LaserSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/LaserSpecifics\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ScanMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/ScanMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ScanParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/ScanParameters\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$SceneDetectionQualifier:Symbol.XamarinEMDK.Barcode.ScannerConfig/SceneDetectionQualifier\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$SecurityLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/SecurityLevel\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$SignatureImageBitsPerPixel:Symbol.XamarinEMDK.Barcode.ScannerConfig/SignatureImageBitsPerPixel\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$SignatureImageFormat:Symbol.XamarinEMDK.Barcode.ScannerConfig/SignatureImageFormat\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$SkipOnUnSupported:Symbol.XamarinEMDK.Barcode.ScannerConfig/SkipOnUnSupported\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$SupplementalMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/SupplementalMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$UccLinkMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/UccLinkMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$UdiParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/UdiParameters\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$VerifyCheckDigit:Symbol.XamarinEMDK.Barcode.ScannerConfig/VerifyCheckDigit\u0000" + 
	"com/symbol/emdk/barcode/ScannerConfig$ViewFinderMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/ViewFinderMode\u0000" + 
	"com/symbol/emdk/barcode/ScannerException:Symbol.XamarinEMDK.Barcode.ScannerException\u0000" + 
	"com/symbol/emdk/barcode/ScannerInfo:Symbol.XamarinEMDK.Barcode.ScannerInfo\u0000" + 
	"com/symbol/emdk/barcode/ScannerInfo$ConnectionType:Symbol.XamarinEMDK.Barcode.ScannerInfo/ConnectionType\u0000" + 
	"com/symbol/emdk/barcode/ScannerInfo$DecoderType:Symbol.XamarinEMDK.Barcode.ScannerInfo/DecoderType\u0000" + 
	"com/symbol/emdk/barcode/ScannerInfo$DeviceType:Symbol.XamarinEMDK.Barcode.ScannerInfo/DeviceType\u0000" + 
	"com/symbol/emdk/barcode/ScannerResults:Symbol.XamarinEMDK.Barcode.ScannerResults\u0000" + 
	"com/symbol/emdk/barcode/StatusData:Symbol.XamarinEMDK.Barcode.StatusData\u0000" + 
	"com/symbol/emdk/barcode/StatusData$ScannerStates:Symbol.XamarinEMDK.Barcode.StatusData/ScannerStates\u0000" + 
	"com/symbol/emdk/barcode/TokenizedData:Symbol.XamarinEMDK.Barcode.TokenizedData\u0000" + 
	"com/symbol/emdk/barcode/TokenizedData$Keys:Symbol.XamarinEMDK.Barcode.TokenizedData/Keys\u0000" + 
	"com/symbol/emdk/barcode/TokenizedData$Token:Symbol.XamarinEMDK.Barcode.TokenizedData/Token" + 
						"";
					// Same split as the other packages: one array element per
					// "javaName:managedName" entry, cached in the barcode field so the long
					// constant is processed only on first use.
					package_com_symbol_emdk_barcode_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Returns null for any barcode-package Java name not covered by the table, or
				// whose managed name GetType cannot load.
				return Lookup (package_com_symbol_emdk_barcode_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the notification package. Here the Java class "Notification" maps to
		/// the managed "NotificationConfig" and its nested "Beep" maps to
		/// "NotificationConfig/Beeping", so a Java and a managed name cannot be assumed to match.
		/// </summary>
		static System.Type lookup_com_symbol_emdk_notification_package (string klass)
		{
				// Builds the 13-entry notification table on first use; later calls skip this
				// block.
				if (package_com_symbol_emdk_notification_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/notification/ConnectionType:Symbol.XamarinEMDK.Notification.ConnectionType\u0000" + 
	"com/symbol/emdk/notification/DeviceInfo:Symbol.XamarinEMDK.Notification.DeviceInfo\u0000" + 
	"com/symbol/emdk/notification/DeviceType:Symbol.XamarinEMDK.Notification.DeviceType\u0000" + 
	"com/symbol/emdk/notification/Notification:Symbol.XamarinEMDK.Notification.NotificationConfig\u0000" + 
	"com/symbol/emdk/notification/Notification$Beep:Symbol.XamarinEMDK.Notification.NotificationConfig/Beeping\u0000" + 
	"com/symbol/emdk/notification/Notification$BeepParams:Symbol.XamarinEMDK.Notification.NotificationConfig/BeepParams\u0000" + 
	"com/symbol/emdk/notification/Notification$LEDParams:Symbol.XamarinEMDK.Notification.NotificationConfig/LEDParams\u0000" + 
	"com/symbol/emdk/notification/Notification$VibrateParams:Symbol.XamarinEMDK.Notification.NotificationConfig/VibrateParams\u0000" + 
	"com/symbol/emdk/notification/NotificationDevice:Symbol.XamarinEMDK.Notification.NotificationDevice\u0000" + 
	"com/symbol/emdk/notification/NotificationException:Symbol.XamarinEMDK.Notification.NotificationException\u0000" + 
	"com/symbol/emdk/notification/NotificationManager:Symbol.XamarinEMDK.Notification.NotificationManager\u0000" + 
	"com/symbol/emdk/notification/NotificationManager$DeviceIdentifier:Symbol.XamarinEMDK.Notification.NotificationManager/DeviceIdentifier\u0000" + 
	"com/symbol/emdk/notification/NotificationResults:Symbol.XamarinEMDK.Notification.NotificationResults" + 
						"";
					package_com_symbol_emdk_notification_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Passes the cached notification table and the requested name to the shared
				// Lookup, which returns the managed type or null.
				return Lookup (package_com_symbol_emdk_notification_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the personalshopper package. Its table maps the Java class
		/// "PersonalShopper" to the managed "PersonalShopperMgr", while the other 13 entries keep
		/// the Java class name on the managed side.
		/// </summary>
		static System.Type lookup_com_symbol_emdk_personalshopper_package (string klass)
		{
				// Builds the 14-entry personalshopper table only when the cached field is still
				// null.
				if (package_com_symbol_emdk_personalshopper_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/personalshopper/Cradle:Symbol.XamarinEMDK.PersonalShopper.Cradle\u0000" + 
	"com/symbol/emdk/personalshopper/CradleConfig:Symbol.XamarinEMDK.PersonalShopper.CradleConfig\u0000" + 
	"com/symbol/emdk/personalshopper/CradleConfig$CradleLocation:Symbol.XamarinEMDK.PersonalShopper.CradleConfig/CradleLocation\u0000" + 
	"com/symbol/emdk/personalshopper/CradleException:Symbol.XamarinEMDK.PersonalShopper.CradleException\u0000" + 
	"com/symbol/emdk/personalshopper/CradleInfo:Symbol.XamarinEMDK.PersonalShopper.CradleInfo\u0000" + 
	"com/symbol/emdk/personalshopper/CradleLedFlashInfo:Symbol.XamarinEMDK.PersonalShopper.CradleLedFlashInfo\u0000" + 
	"com/symbol/emdk/personalshopper/CradleResults:Symbol.XamarinEMDK.PersonalShopper.CradleResults\u0000" + 
	"com/symbol/emdk/personalshopper/Diagnostic:Symbol.XamarinEMDK.PersonalShopper.Diagnostic\u0000" + 
	"com/symbol/emdk/personalshopper/DiagnosticConfig:Symbol.XamarinEMDK.PersonalShopper.DiagnosticConfig\u0000" + 
	"com/symbol/emdk/personalshopper/DiagnosticData:Symbol.XamarinEMDK.PersonalShopper.DiagnosticData\u0000" + 
	"com/symbol/emdk/personalshopper/DiagnosticException:Symbol.XamarinEMDK.PersonalShopper.DiagnosticException\u0000" + 
	"com/symbol/emdk/personalshopper/DiagnosticParamId:Symbol.XamarinEMDK.PersonalShopper.DiagnosticParamId\u0000" + 
	"com/symbol/emdk/personalshopper/DiagnosticResults:Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults\u0000" + 
	"com/symbol/emdk/personalshopper/PersonalShopper:Symbol.XamarinEMDK.PersonalShopper.PersonalShopperMgr" + 
						"";
					// One element per mapping, from Cradle through PersonalShopper, stored in the
					// personalshopper field for reuse.
					package_com_symbol_emdk_personalshopper_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Shared resolution step; unknown personalshopper names give null.
				return Lookup (package_com_symbol_emdk_personalshopper_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the sam package, the smallest table here. For example, for
		/// "com/symbol/emdk/sam/SAMType", the matching entry is
		/// "com/symbol/emdk/sam/SAMType:Symbol.XamarinEMDK.Sam.SAMType", and whatever name
		/// LookupTypeMapping returns for it is handed to GetType.
		/// </summary>
		static System.Type lookup_com_symbol_emdk_sam_package (string klass)
		{
				// Builds the five-entry sam table on the first call only.
				if (package_com_symbol_emdk_sam_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/sam/SAM:Symbol.XamarinEMDK.Sam.SAM\u0000" + 
	"com/symbol/emdk/sam/SAMException:Symbol.XamarinEMDK.Sam.SAMException\u0000" + 
	"com/symbol/emdk/sam/SAMManager:Symbol.XamarinEMDK.Sam.SAMManager\u0000" + 
	"com/symbol/emdk/sam/SAMResults:Symbol.XamarinEMDK.Sam.SAMResults\u0000" + 
	"com/symbol/emdk/sam/SAMType:Symbol.XamarinEMDK.Sam.SAMType" + 
						"";
					// Splitting gives exactly five elements, SAM through SAMType, because the last
					// entry has no separator after it.
					package_com_symbol_emdk_sam_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Resolves through Lookup; a name outside these five entries, or one that GetType
				// cannot load, gives null.
				return Lookup (package_com_symbol_emdk_sam_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the scanandpair package. Several nested managed names differ from
		/// the Java ones: "BluetoothInfo" becomes "BluetoothInformation", "ScanInfo" becomes
		/// "ScanInformation" and "NotificationType" becomes "NotificationTypes".
		/// </summary>
		static System.Type lookup_com_symbol_emdk_scanandpair_package (string klass)
		{
				// Builds the 12-entry scanandpair table on first use and keeps it in the static
				// field.
				if (package_com_symbol_emdk_scanandpair_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig$BluetoothInfo:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/BluetoothInformation\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig$DeviceIdentifier:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/DeviceIdentifier\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig$NotificationType:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/NotificationTypes\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig$ScanDataType:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/ScanDataType\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig$ScanInfo:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/ScanInformation\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairConfig$TriggerType:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/TriggerType\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairException:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairException\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairManager:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairManager\u0000" + 
	"com/symbol/emdk/scanandpair/ScanAndPairResults:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairResults\u0000" + 
	"com/symbol/emdk/scanandpair/StatusData:Symbol.XamarinEMDK.ScanAndPair.StatusData\u0000" + 
	"com/symbol/emdk/scanandpair/StatusData$ScanAndPairStates:Symbol.XamarinEMDK.ScanAndPair.StatusData/ScanAndPairStates" + 
						"";
					// One element per "javaName:managedName" entry; the last one,
					// StatusData$ScanAndPairStates, has no trailing separator.
					package_com_symbol_emdk_scanandpair_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Shared resolution step for scanandpair names, returning the managed type or
				// null.
				return Lookup (package_com_symbol_emdk_scanandpair_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the serialcomm package. Two Java classes map to differently named
		/// managed types: "SerialComm" goes to "SerialCommMgr" and "SerialCommManager" goes to
		/// "SerialCommMgrEX", and nested types follow the first one's name, as in
		/// "SerialCommMgr/ControlSignal".
		/// </summary>
		static System.Type lookup_com_symbol_emdk_serialcomm_package (string klass)
		{
				// Builds the 12-entry serialcomm table only while the cached field is null.
				if (package_com_symbol_emdk_serialcomm_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/serialcomm/SerialComm:Symbol.XamarinEMDK.SerialComm.SerialCommMgr\u0000" + 
	"com/symbol/emdk/serialcomm/SerialComm$ControlSignal:Symbol.XamarinEMDK.SerialComm.SerialCommMgr/ControlSignal\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommConfig:Symbol.XamarinEMDK.SerialComm.SerialCommConfig\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommConfig$BaudRates:Symbol.XamarinEMDK.SerialComm.SerialCommConfig/BaudRates\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommConfig$DataBits:Symbol.XamarinEMDK.SerialComm.SerialCommConfig/DataBits\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommConfig$FlowControlMode:Symbol.XamarinEMDK.SerialComm.SerialCommConfig/FlowControlModes\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommConfig$ParityBits:Symbol.XamarinEMDK.SerialComm.SerialCommConfig/ParityBits\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommConfig$StopBits:Symbol.XamarinEMDK.SerialComm.SerialCommConfig/StopBits\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommException:Symbol.XamarinEMDK.SerialComm.SerialCommException\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommManager:Symbol.XamarinEMDK.SerialComm.SerialCommMgrEX\u0000" + 
	"com/symbol/emdk/serialcomm/SerialCommResults:Symbol.XamarinEMDK.SerialComm.SerialCommResults\u0000" + 
	"com/symbol/emdk/serialcomm/SerialPortInfo:Symbol.XamarinEMDK.SerialComm.SerialPortInfo" + 
						"";
					// Splits into 12 elements and caches them in the serialcomm field so later
					// lookups skip the split.
					package_com_symbol_emdk_serialcomm_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Passes the serialcomm table to Lookup; names missing from it give null.
				return Lookup (package_com_symbol_emdk_serialcomm_mappings, klass);
		}
	
		/// <summary>
		/// Lookup delegate for the simulscan package, whose 21 entries keep the Java class names on
		/// the managed side, with '$' nesting written as '/', e.g.
		/// "SimulScanStatusData$ExtendedStatus" maps to "SimulScanStatusData/ExtendedStatus".
		/// </summary>
		static System.Type lookup_com_symbol_emdk_simulscan_package (string klass)
		{
				// Builds the simulscan table on the first call only; later calls reuse the cached
				// array.
				if (package_com_symbol_emdk_simulscan_mappings == null) {
					/* Name FullName */
					const string mappings = 
	"com/symbol/emdk/simulscan/RegionType:Symbol.XamarinEMDK.SimulScan.RegionType\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanConfig:Symbol.XamarinEMDK.SimulScan.SimulScanConfig\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanData:Symbol.XamarinEMDK.SimulScan.SimulScanData\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanElement:Symbol.XamarinEMDK.SimulScan.SimulScanElement\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanException:Symbol.XamarinEMDK.SimulScan.SimulScanException\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanGroup:Symbol.XamarinEMDK.SimulScan.SimulScanGroup\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanManager:Symbol.XamarinEMDK.SimulScan.SimulScanManager\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanManager$DeviceIdentifier:Symbol.XamarinEMDK.SimulScan.SimulScanManager/DeviceIdentifier\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanMultiTemplate:Symbol.XamarinEMDK.SimulScan.SimulScanMultiTemplate\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanReader:Symbol.XamarinEMDK.SimulScan.SimulScanReader\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanReaderInfo:Symbol.XamarinEMDK.SimulScan.SimulScanReaderInfo\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanReaderInfo$DeviceType:Symbol.XamarinEMDK.SimulScan.SimulScanReaderInfo/DeviceType\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanRegion:Symbol.XamarinEMDK.SimulScan.SimulScanRegion\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanResults:Symbol.XamarinEMDK.SimulScan.SimulScanResults\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanStatusData:Symbol.XamarinEMDK.SimulScan.SimulScanStatusData\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanStatusData$ExtendedStatus:Symbol.XamarinEMDK.SimulScan.SimulScanStatusData/ExtendedStatus\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanStatusData$SimulScanStatus:Symbol.XamarinEMDK.SimulScan.SimulScanStatusData/SimulScanStatus\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanTemplate:Symbol.XamarinEMDK.SimulScan.SimulScanTemplate\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanTemplateElement:Symbol.XamarinEMDK.SimulScan.SimulScanTemplateElement\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanTemplateGroup:Symbol.XamarinEMDK.SimulScan.SimulScanTemplateGroup\u0000" + 
	"com/symbol/emdk/simulscan/SimulScanTemplateRegion:Symbol.XamarinEMDK.SimulScan.SimulScanTemplateRegion" + 
						"";
					// Splitting gives 21 elements, RegionType through SimulScanTemplateRegion,
					// with no empty trailing element.
					package_com_symbol_emdk_simulscan_mappings = mappings.Split (new char [] {'\u0000'});
				}
				// Final shared step for simulscan names: the mapping lookup and then Type.GetType,
				// giving null if either one fails.
				return Lookup (package_com_symbol_emdk_simulscan_mappings, klass);
		}
	
	}
}
