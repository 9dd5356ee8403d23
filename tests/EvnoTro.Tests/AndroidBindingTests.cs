/*
 * Drives the generated Java binding classes, Androidsdk_tspl and OSDevice, against JavaSide.
 * JavaSide records each call's class, method, JNI signature and arguments in Calls, and Answer
 * scripts what a method returns or writes back. Every test calls JavaSide.Reset first, so no call
 * or answer is left over from an earlier test. The last test checks TypeManager's map from Java
 * class names to managed type names.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using Com.OneSignal.Android;
using Java.Interop;
using Tspl;
using Xunit;

namespace EvnoTro.Tests
{
    // 003, 005 and 006 through their binding code against the stand-in Java side (one class: its state is shared).
    public class AndroidBindingTests
    {
        /// <summary>
        /// ASCII bytes let the expected arguments compare element by element with the recorded byte
        /// arrays.
        /// </summary>
        static byte[] B(string s) => Encoding.ASCII.GetBytes(s);

        [Fact]
        public void Tspl_command_reaches_java_with_its_arguments()
        {
            JavaSide.Reset();
            // No answer is scripted here, so the call gets the default status of 0.
            var status = new Androidsdk_tspl().Dalnerix_cmd_tspl_size(0, B("40 mm"), B("30 mm"), new byte[8], 8, new int[1]);

            var call = JavaSide.Calls.Last();
            // The JNI signature means int, three byte arrays, int and int array, returning int, in
            // the same order as the C# arguments.
            Assert.Equal(("tspl/androidsdk_tspl", "dalnerix_cmd_tspl_size", "(I[B[B[BI[I)I"), (call.Class, call.Method, call.Signature));
            // The int[1] reaches Java still holding 0, because nothing writes to it.
            Assert.Equal(new object[] { 0, B("40 mm"), B("30 mm"), new byte[8], 8, new[] { 0 } }, call.Args);
            Assert.Equal(0, status);
        }

        [Fact]
        public void Arrays_written_by_java_come_back_to_the_caller()
        {
            JavaSide.Reset();
            JavaSide.Answer("tspl/androidsdk_tspl", "dalnerix_cmd_tspl_cls", call =>
            {
                // Args[1] is the caller's buffer and Args[3] its length array. The answer writes
                // into them in place, and the test checks what the caller sees afterwards.
                B("CLS\r\n").CopyTo((byte[])call.Args[1], 0);
                ((int[])call.Args[3])[0] = 5;
                return 1;
            });
            var buffer = new byte[8];
            var length = new int[1];

            var status = new Androidsdk_tspl().Dalnerix_cmd_tspl_cls(0, buffer, buffer.Length, length);

            // The buffer holds 8 bytes, and "CLS\r\n" fills 5 of them, so three zero bytes remain.
            // The length 5 comes from the script.
            Assert.Equal((1, 5, "CLS\r\n\0\0\0"), (status, length[0], Encoding.ASCII.GetString(buffer)));
        }

        [Fact]
        public void OneSignal_device_state_is_read_from_java()
        {
            JavaSide.Reset();
            // Only two getters are answered. The unanswered PushToken reads as null and
            // IsUserSubscribed as false.
            JavaSide.Answer("com/onesignal/OSDevice", "getUserId", "u-1");
            JavaSide.Answer("com/onesignal/OSDevice", "isSubscribed", true);

            var device = new OSDevice();

            Assert.Equal(("u-1", null, true, false), (device.UserId, device.PushToken, device.IsSubscribed, device.IsUserSubscribed));
            // The first recorded call is the constructor, so OSDevice creates its Java object
            // before any getter runs.
            Assert.Equal("<init>", JavaSide.Calls.First().Method);
        }

        /// <summary>
        /// Java marks nested classes with $ and managed names mark them with /. The names are not
        /// mapped one to one: DecoderParams becomes DecoderParameters, and an unknown class gives
        /// null.
        /// </summary>
        [Theory]
        [InlineData("com/symbol/emdk/EMDKManager$StatusData", "Symbol.XamarinEMDK.EMDKManager/StatusData")]
        [InlineData("com/symbol/emdk/barcode/ScannerConfig$AimType", "Symbol.XamarinEMDK.Barcode.ScannerConfig/AimType")]
        [InlineData("com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UpcEanParams", "Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UpcEanParameters")]
        [InlineData("com/symbol/emdk/barcode/ScannerConfig$GridMatrixInverse", "Symbol.XamarinEMDK.Barcode.ScannerConfig/GridMatrixInverse")]
        [InlineData("com/symbol/emdk/barcode/ScannerConfig$GridMatrixMirror", "Symbol.XamarinEMDK.Barcode.ScannerConfig/GridMatrixMirror")]
        [InlineData("com/symbol/emdk/barcode/ScannerConfig$Missing", null)]
        public void Type_map_finds_the_managed_name_of_each_java_class(string javaName, string managedName)
        {
            // The JavaInterop assembly is registered before each lookup, so every case finds the
            // map loaded.
            TypeManager.RegisterAssembly(Assembly.Load("JavaInterop"));

            TypeManager.GetJavaToManagedType(javaName, out var found);

            Assert.Equal(managedName, found);
        }
    }
}
