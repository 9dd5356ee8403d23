/*
 * Binds the Java class tspl/dalnerix_printer_helper_cmd to managed virtual methods in both
 * directions. Each public method copies its managed byte and int arrays into new Java arrays and
 * calls the Java method by name and JNI signature through the shared _members table. It then
 * copies the Java arrays back, so values the Java side wrote reach the caller. Each n_ method is
 * the reverse path: Java calls it with raw JNI handles, and it finds the managed peer, turns the
 * Java arrays into managed copies, calls the virtual method so a managed override runs, and writes
 * the arrays back. Each Get...Handler builds its n_ delegate once and caches it in a cb_ field.
 */
using String = System.String;
using IntPtr = global::System.IntPtr;
using Android.Runtime;
using Java.Interop;

namespace Tspl {

	// Metadata.xml XPath class reference: path="/api/package[@name='tspl']/class[@name='dalnerix_printer_helper_cmd']"
	public partial class Dalnerix_printer_helper_cmd : global::Java.Lang.Object {
#pragma warning disable 0414
		/// <summary>
		/// Entry point for Java calls to dalnerix_cmd_send_real_time_request_to_printer_wrap,
		/// reached through the delegate that
		/// GetDalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayIHandler builds.
		/// Its parameter list must stay in step with the _JniMarshal_PPIBLIL_I delegate type used
		/// there. p1 arrives as sbyte because a Java byte is signed.
		/// </summary>
		static int n_Dalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			// DoNotTransfer leaves the JNI reference owned by the Java caller. The result is the
			// managed object that wraps this Java instance.
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetArray makes a managed copy of the Java array, so anything the managed method
			// writes into p2 or p4 reaches Java only through the CopyArray calls below. If the
			// conversion yields null, the ! only quiets the nullable check and the null is passed
			// on.
			var p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// Calls through the virtual method, so an override in a managed subclass handles the
			// request.
			var __ret = __this.Dalnerix_cmd_send_real_time_request_to_printer_wrap (p0, p1, p2!, p3, p4!);
			// Writing the managed copies back after the call makes the elements the managed method
			// changed visible to the Java caller. A null array has nothing to copy into and is
			// skipped.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			// The int result goes back to Java unchanged.
			return __ret;
		}
#pragma warning restore 0414

		/// <summary>
		/// Ties this method to the Java method name, its JNI signature (int, byte, byte[], int,
		/// int[]) returning int, and the getter that supplies the native callback.
		/// </summary>
		[global::Android.Runtime.Register ("dalnerix_cmd_send_real_time_request_to_printer_wrap", "(IB[BI[I)I", "GetDalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_send_real_time_request_to_printer_wrap (int p0, sbyte p1, byte[] p2, int p3, int[] p4)
		{
			// Lookup key for _members in the form name.signature. It must match the Register
			// attribute exactly, or the Java method cannot be found when the call is made.
			const string __id = "dalnerix_cmd_send_real_time_request_to_printer_wrap.(IB[BI[I)I";
			// NewArray makes fresh Java copies of the managed arrays. They are local references,
			// which the finally block releases.
			var p2_ = JNIEnv.NewArray (p2);
			var p4_ = JNIEnv.NewArray (p4);
			try {
				// Five stack slots, one per Java parameter, filled in signature order. Swapping
				// two slots would hand the Java method values of the wrong type or meaning.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4_);
				// Calls the Java method on this object's Java instance and returns its int result.
				// The finally block runs afterward, also when the call throws.
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// The copy must come before DeleteLocalRef, because a deleted reference can no
				// longer be read. This copy is how values the Java method wrote reach the caller:
				// if Java sets p4[0] to 7, the caller's p4[0] is 7 after return.
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					// Releasing each local reference keeps repeated calls from filling the
					// thread's JNI local reference table.
					JNIEnv.DeleteLocalRef (p2_);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (p4_, p4);
					JNIEnv.DeleteLocalRef (p4_);
				}
				// Keeps both managed arrays reachable until the JNI work above is finished.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Builds the native callback on the first request and stores it in the cb_ field, so every
		/// later request returns the same delegate. The delegate type has no byte slot, matching
		/// the four-argument n_ method below.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayI == null)
				cb_dalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILIL_I (n_Dalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayI));
			return cb_dalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayI;
		}

		/// <summary>
		/// Java-side entry for dalnerix_cmd_set_123track_card_reader_mode_wrap, with signature
		/// (int, byte[], int, int[]) returning int. It finds the peer, copies the arrays in, calls
		/// the virtual method and copies the arrays out.
		/// </summary>
		static int n_Dalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// An override may receive null for p1 or p3 when GetArray returns null for them.
			var __ret = __this.Dalnerix_cmd_set_123track_card_reader_mode_wrap (p0, p1!, p2, p3!);
			// Copy-back runs only for arrays that exist, after the managed method has finished
			// writing them.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0414

		/// <summary>
		/// Signature (I[BI[I)I: int, byte[], int, int[] in that order, returning int.
		/// </summary>
		[global::Android.Runtime.Register ("dalnerix_cmd_set_123track_card_reader_mode_wrap", "(I[BI[I)I", "GetDalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_123track_card_reader_mode_wrap (int p0, byte[] p1, int p2, int[] p3)
		{
			// Must stay identical to the name and signature in the Register attribute above.
			const string __id = "dalnerix_cmd_set_123track_card_reader_mode_wrap.(I[BI[I)I";
			// Each managed array gets its own Java copy. A null managed array skips the copy-back
			// and release in finally.
			var p1_ = JNIEnv.NewArray (p1);
			var p3_ = JNIEnv.NewArray (p3);
			try {
				// Four slots, with the array handles in positions 1 and 3, where the signature
				// places them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3_);
				// The Java method may write into p1_ and p3_. Those writes reach the caller
				// through the finally block.
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// Copy out first, then release the local reference. Reversing these two steps
				// would read through a deleted reference.
				if (p1 != null) {
					JNIEnv.CopyArray (p1_, p1);
					JNIEnv.DeleteLocalRef (p1_);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (p3_, p3);
					JNIEnv.DeleteLocalRef (p3_);
				}
				// Keeps the managed arrays alive until the whole JNI exchange is done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Lazily creates and caches the callback for the 1_2track method. The delegate type
		/// matches the n_ method's parameters: two pointers, int, reference, int, reference,
		/// returning int.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayI == null)
				cb_dalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILIL_I (n_Dalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayI));
			return cb_dalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayI;
		}

		/// <summary>
		/// Called from Java with raw handles. It wraps the Java this, copies both arrays into
		/// managed form, runs the virtual method and writes the arrays back before returning its
		/// int.
		/// </summary>
		static int n_Dalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed method works on managed copies, so its writes are lost unless the
			// CopyArray calls below run.
			var __ret = __this.Dalnerix_cmd_set_1_2track_card_reader_mode_wrap (p0, p1!, p2, p3!);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0414

		/// <summary>
		/// Same Java signature as the other track reader modes: int, byte[], int, int[] returning
		/// int.
		/// </summary>
		[global::Android.Runtime.Register ("dalnerix_cmd_set_1_2track_card_reader_mode_wrap", "(I[BI[I)I", "GetDalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_1_2track_card_reader_mode_wrap (int p0, byte[] p1, int p2, int[] p3)
		{
			// Key used by _members to resolve and call the Java method. The text after the dot is
			// the JNI signature.
			const string __id = "dalnerix_cmd_set_1_2track_card_reader_mode_wrap.(I[BI[I)I";
			var p1_ = JNIEnv.NewArray (p1);
			var p3_ = JNIEnv.NewArray (p3);
			try {
				// Argument order is fixed by the signature: int, array handle, int, array handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3_);
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// The copy-back here returns values written by Java into the caller's p1 and p3
				// before the local references go away.
				if (p1 != null) {
					JNIEnv.CopyArray (p1_, p1);
					JNIEnv.DeleteLocalRef (p1_);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (p3_, p3);
					JNIEnv.DeleteLocalRef (p3_);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// First call creates the delegate and caches it. Later calls return the cached one without
		/// creating another.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayI == null)
				cb_dalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILIL_I (n_Dalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayI));
			return cb_dalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayI;
		}

		/// <summary>
		/// Java reaches dalnerix_cmd_set_1track_card_reader_mode_wrap overrides through this
		/// method.
		/// </summary>
		static int n_Dalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// p0 and p2 pass through as plain ints. Only the two arrays need conversion before and
			// after the call.
			var __ret = __this.Dalnerix_cmd_set_1track_card_reader_mode_wrap (p0, p1!, p2, p3!);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0414

		[global::Android.Runtime.Register ("dalnerix_cmd_set_1track_card_reader_mode_wrap", "(I[BI[I)I", "GetDalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_1track_card_reader_mode_wrap (int p0, byte[] p1, int p2, int[] p3)
		{
			// Lookup key for the Java method. The signature part must match the argument slots
			// filled below.
			const string __id = "dalnerix_cmd_set_1track_card_reader_mode_wrap.(I[BI[I)I";
			var p1_ = JNIEnv.NewArray (p1);
			var p3_ = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3_);
				// The Java call's int result is returned after the finally block has copied the
				// arrays back.
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// Java writes to the array are copied back before the local reference is deleted,
				// in that order.
				if (p1 != null) {
					JNIEnv.CopyArray (p1_, p1);
					JNIEnv.DeleteLocalRef (p1_);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (p3_, p3);
					JNIEnv.DeleteLocalRef (p3_);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Caches the callback for the 2track method in its cb_ field on first use.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayI == null)
				cb_dalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILIL_I (n_Dalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayI));
			return cb_dalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayI;
		}

		/// <summary>
		/// Reverse call path: it converts JNI handles into the managed peer and managed arrays,
		/// then invokes the overridable managed method.
		/// </summary>
		static int n_Dalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			var __ret = __this.Dalnerix_cmd_set_2track_card_reader_mode_wrap (p0, p1!, p2, p3!);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			// p3 is copied back like p1, so an override can return extra int values through it.
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0414

		[global::Android.Runtime.Register ("dalnerix_cmd_set_2track_card_reader_mode_wrap", "(I[BI[I)I", "GetDalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_2track_card_reader_mode_wrap (int p0, byte[] p1, int p2, int[] p3)
		{
			// Key for dalnerix_cmd_set_2track_card_reader_mode_wrap with signature (I[BI[I)I.
			const string __id = "dalnerix_cmd_set_2track_card_reader_mode_wrap.(I[BI[I)I";
			var p1_ = JNIEnv.NewArray (p1);
			var p3_ = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3_);
				// The call runs against this object's Java instance. The array arguments are the
				// Java copies made above, not the managed arrays.
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (p1_, p1);
					JNIEnv.DeleteLocalRef (p1_);
				}
				// Without this copy, values written by Java into p3_ would never reach the
				// caller's p3.
				if (p3 != null) {
					JNIEnv.CopyArray (p3_, p3);
					JNIEnv.DeleteLocalRef (p3_);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Returns the cached callback for the 3track method, creating it on the first request.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayI == null)
				cb_dalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILIL_I (n_Dalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayI));
			return cb_dalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayI;
		}

		/// <summary>
		/// Same steps as the other card reader callbacks: peer lookup, array copy-in, virtual call,
		/// array copy-out.
		/// </summary>
		static int n_Dalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			var __ret = __this.Dalnerix_cmd_set_3track_card_reader_mode_wrap (p0, p1!, p2, p3!);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0414

		/// <summary>
		/// Maps to the Java method dalnerix_cmd_set_3track_card_reader_mode_wrap, with signature
		/// int, byte[], int, int[] returning int.
		/// </summary>
		[global::Android.Runtime.Register ("dalnerix_cmd_set_3track_card_reader_mode_wrap", "(I[BI[I)I", "GetDalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_3track_card_reader_mode_wrap (int p0, byte[] p1, int p2, int[] p3)
		{
			const string __id = "dalnerix_cmd_set_3track_card_reader_mode_wrap.(I[BI[I)I";
			var p1_ = JNIEnv.NewArray (p1);
			var p3_ = JNIEnv.NewArray (p3);
			// The try block guarantees that the local references from NewArray are released even
			// when the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3_);
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (p1_, p1);
					JNIEnv.DeleteLocalRef (p1_);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (p3_, p3);
					JNIEnv.DeleteLocalRef (p3_);
				}
				// Holds the managed arrays alive until the copy-back and release above have run.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Creates the callback with a delegate type taking two ints before the first array,
		/// matching the five-argument n_ method below.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayI == null)
				cb_dalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILIL_I (n_Dalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayI));
			return cb_dalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayI;
		}

		/// <summary>
		/// Java entry for dalnerix_cmd_set_absolute_print_position_wrap with signature (int, int,
		/// byte[], int, int[]) returning int.
		/// </summary>
		static int n_Dalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// p0 and p1 are passed as plain ints. The arrays are the converted managed copies.
			var __ret = __this.Dalnerix_cmd_set_absolute_print_position_wrap (p0, p1, p2!, p3, p4!);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0414

		/// <summary>
		/// Two int parameters lead this signature, so the byte array moves to the third position.
		/// </summary>
		[global::Android.Runtime.Register ("dalnerix_cmd_set_absolute_print_position_wrap", "(II[BI[I)I", "GetDalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_absolute_print_position_wrap (int p0, int p1, byte[] p2, int p3, int[] p4)
		{
			const string __id = "dalnerix_cmd_set_absolute_print_position_wrap.(II[BI[I)I";
			var p2_ = JNIEnv.NewArray (p2);
			var p4_ = JNIEnv.NewArray (p4);
			try {
				// Five slots: two ints, the byte array handle, an int and the int array handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4_);
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// Writes made by Java into either array reach the caller only through these
				// copies.
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					JNIEnv.DeleteLocalRef (p2_);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (p4_, p4);
					JNIEnv.DeleteLocalRef (p4_);
				}
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Lazily builds the callback for the absolute vertical position method. Its parameter
		/// shape is the same as the absolute print position callback.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayI == null)
				cb_dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILIL_I (n_Dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayI));
			return cb_dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayI;
		}

		/// <summary>
		/// Converts the Java call into a managed one for
		/// dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap, with both arrays
		/// copied in and out.
		/// </summary>
		static int n_Dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// A managed override receives the converted arrays. Whatever it writes is copied to
			// the Java arrays right after.
			var __ret = __this.Dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap (p0, p1, p2!, p3, p4!);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0414

		[global::Android.Runtime.Register ("dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap", "(II[BI[I)I", "GetDalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap (int p0, int p1, byte[] p2, int p3, int[] p4)
		{
			// Lookup key that pairs the Java method name with its JNI signature (II[BI[I)I.
			const string __id = "dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap.(II[BI[I)I";
			var p2_ = JNIEnv.NewArray (p2);
			var p4_ = JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4_);
				// Calls the Java method and keeps its int result.
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// Copy, then delete. The managed arrays end up holding the Java side's final
				// contents.
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					JNIEnv.DeleteLocalRef (p2_);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (p4_, p4);
					JNIEnv.DeleteLocalRef (p4_);
				}
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Caches the bar code height callback. It has the same delegate shape as the
		/// send_real_time callback, because both Java methods share the signature (IB[BI[I)I.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayI == null)
				cb_dalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIBLIL_I (n_Dalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayI));
			return cb_dalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayI;
		}

		/// <summary>
		/// Entry from Java for dalnerix_cmd_set_bar_code_height_wrap. p1 arrives as a signed byte.
		/// </summary>
		static int n_Dalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// Dispatches to the virtual method, so a managed subclass can override the handling.
			var __ret = __this.Dalnerix_cmd_set_bar_code_height_wrap (p0, p1, p2!, p3, p4!);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0414

		[global::Android.Runtime.Register ("dalnerix_cmd_set_bar_code_height_wrap", "(IB[BI[I)I", "GetDalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_bar_code_height_wrap (int p0, sbyte p1, byte[] p2, int p3, int[] p4)
		{
			// Key for the height method. The IB at the start of the signature is an int followed
			// by a byte.
			const string __id = "dalnerix_cmd_set_bar_code_height_wrap.(IB[BI[I)I";
			var p2_ = JNIEnv.NewArray (p2);
			var p4_ = JNIEnv.NewArray (p4);
			try {
				// The sbyte goes into slot 1 as a JNI byte argument, in signature order with the
				// other four values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4_);
				var __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __ret;
			} finally {
				// Copies the Java contents of p2_ into p2 and then deletes the local reference. p4
				// is handled the same way.
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					JNIEnv.DeleteLocalRef (p2_);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (p4_, p4);
					JNIEnv.DeleteLocalRef (p4_);
				}
				// Keeps both arrays reachable until the end of the call.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0414
		/// <summary>
		/// Builds and caches the bar code width callback, using the same delegate type as the
		/// height callback.
		/// </summary>
		static global::System.Delegate GetDalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayI == null)
				cb_dalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIBLIL_I (n_Dalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayI));
			return cb_dalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayI;
		}

		/// <summary>
		/// Java-side entry for dalnerix_cmd_set_bar_code_width_wrap. The managed method it calls is
		/// the one declared in the class header.
		/// </summary>
		static int n_Dalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Dalnerix_printer_helper_cmd> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed copies of the arrays are written back to Java after this call.
			var __ret = __this.Dalnerix_cmd_set_bar_code_width_wrap (p0, p1, p2!, p3, p4!);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0414
	}
}
