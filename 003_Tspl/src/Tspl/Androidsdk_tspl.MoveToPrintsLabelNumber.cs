/*
 * Connects managed callers to seven Java instance methods of the bound class, six through public
 * wrappers and one through a handler getter alone, and lets Java calls reach managed overrides of
 * those six. Each public wrapper copies its managed arrays into new JNI arrays, calls the Java
 * method identified by name plus JNI signature, then copies array contents back so Java-side
 * writes become visible to the caller. For calls coming from Java, each handler getter lazily
 * builds and caches a delegate around a static n_ callback. The callback rebuilds managed arrays,
 * runs the virtual method, and writes the arrays back into the Java arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tspl
{
	public partial class Androidsdk_tspl : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_move' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_move", "(I[BI[I)I", "GetDalnerix_cmd_tspl_move_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_move (int p0, byte[] p1, int p2, int[] p3)
		{
			const string __id = "dalnerix_cmd_tspl_move.(I[BI[I)I";
			// Each byte[] and int[] gets its own JNI array holding a copy of the managed contents;
			// the Java side works on these copies, not on the managed arrays.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				// Arguments are packed in Java parameter order, with array handles in the array
				// slots; stackalloc keeps the buffer off the heap and it is released when the
				// method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				// The int result from Java is returned unchanged; if the Java call throws, the
				// finally block still runs the copy-back and release steps.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Null arrays are skipped here, so no copy-back or reference release is attempted
				// for a null argument.
				if (p1 != null) {
					// Copy-back must come before DeleteLocalRef, because the JNI array cannot be
					// read once its local reference is gone; this is how values Java writes into
					// p1 reach the caller.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// KeepAlive keeps the managed arrays reachable until the copy-back above has
				// finished.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Holds the cached Java-to-managed delegate for the move method; a static reference keeps
		/// it reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_move_IarrayBIarrayI;
#pragma warning disable 0169
		/// <summary>
		/// Found by its name in the Register attribute's third argument rather than called
		/// directly, which is why the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_move_IarrayBIarrayIHandler ()
		{
			// Built on first request and reused afterwards; the delegate type's parameter list
			// must line up with the n_ method below: environment, this, int, array, int, array.
			if (cb_dalnerix_cmd_tspl_move_IarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_move_IarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILIL_I) n_Dalnerix_cmd_tspl_move_IarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_move_IarrayBIarrayI;
		}

		/// <summary>
		/// Entry point for Java calls, receiving the JNI environment, the Java object handle and
		/// the raw arguments, including array handles that may be zero for null arrays.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_move_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			// DoNotTransfer leaves the incoming handle owned by the JNI caller, so the managed
			// peer does not release it.
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts each incoming Java array into a new managed array, so an override works on
			// a copy rather than on the Java memory.
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p3 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Virtual dispatch sends the call to a managed override if the peer's type defines
			// one.
			int __ret = __this.Dalnerix_cmd_tspl_move (p0, p1, p2, p3);
			// Writes any changes the managed method made back into the Java arrays so the Java
			// caller sees them; the handles are not deleted here because they belong to the
			// caller.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			// The managed result goes back to Java as the JNI int return value.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_offset' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_offset", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_offset_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_offset (int p0, byte[] p1, byte[] p2, int p3, int[] p4)
		{
			// Signature (I[B[BI[I)I: int, two byte arrays, int, int array, returning int; peel and
			// prints_label_number share this shape and differ only by method name.
			const string __id = "dalnerix_cmd_tspl_offset.(I[B[BI[I)I";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			// Three array arguments give three JNI copies; the two ints p0 and p3 pass by value
			// and need no cleanup.
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				// Five slots, one per Java parameter; p3 goes to index 3 after both byte array
				// handles, matching the signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Runs the Java offset method on this object's Java instance and returns its int
				// result.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// The int[] is copied back like the byte arrays, so any values Java places in p4
				// are seen by the caller after the call.
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// The three KeepAlive calls cover only the arrays; the int arguments need none.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the offset method; it stays null until the getter
		/// below first runs.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_offset_IarrayBarrayBIarrayI;
#pragma warning disable 0169
		static Delegate GetDalnerix_cmd_tspl_offset_IarrayBarrayBIarrayIHandler ()
		{
			// Lazy creation with a null check: the first caller builds the delegate and every
			// later call returns the stored one.
			if (cb_dalnerix_cmd_tspl_offset_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_offset_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_offset_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_offset_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Parameters follow JNI order: environment, object handle, int, two byte array handles,
		/// int, int array handle.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_offset_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The three managed arrays are fresh copies made by GetArray, so changes to them reach
			// Java only through the CopyArray steps that follow.
			int __ret = __this.Dalnerix_cmd_tspl_offset (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			// Each copy-back is guarded separately, so a null array in one position does not block
			// copy-back of the others.
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_open' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='int'] and parameter[6][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_open", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_open (int p0, byte[] p1, byte[] p2, byte[] p3, int p4, int[] p5)
		{
			// Signature (I[B[B[BI[I)I: int, three byte arrays, int, int array, returning int;
			// print uses the same shape under a different name.
			const string __id = "dalnerix_cmd_tspl_open.(I[B[B[BI[I)I";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			// Four JNI array copies are made before the try block; the int arguments p0 and p4 are
			// passed directly.
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// Six slots; the int p4 sits at index 4 between the last byte array and the
				// trailing int array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				// Invokes the Java open method; the identifier string selects it among all methods
				// of the Java class.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// The trailing int array is copied back and released last, after the three byte
				// arrays.
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the open method, created on demand by the getter
		/// below.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayI;
#pragma warning disable 0169
		static Delegate GetDalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayIHandler ()
		{
			// The cast fixes the delegate's native shape; a mismatch with the n_ parameter list
			// would corrupt arguments on each Java call.
			if (cb_dalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLIL_I) n_Dalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Receives three byte array handles, one int and one int array handle after the
		/// environment and object handles.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_open_IarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
		{
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p5 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed wrapper or an override runs on managed copies of all four arrays.
			int __ret = __this.Dalnerix_cmd_tspl_open (p0, p1, p2, p3, p4, p5);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			// After p1 to p3, the int array p5 is written back, so any value the managed side
			// places there is visible to Java.
			if (p5 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_pdf417' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]'] and parameter[6][@type='byte[]'] and parameter[7][@type='byte[]'] and parameter[8][@type='byte[]'] and parameter[9][@type='int'] and parameter[10][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_pdf417", "(I[B[B[B[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_pdf417 (int p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5, byte[] p6, byte[] p7, int p8, int[] p9)
		{
			// Signature (I[B[B[B[B[B[B[BI[I)I: int, seven byte arrays, int, int array, returning
			// int.
			const string __id = "dalnerix_cmd_tspl_pdf417.(I[B[B[B[B[B[B[BI[I)I";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewArray (p7);
			// Eight JNI arrays are created in total, seven for byte arrays and one for the int
			// array p9.
			IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewArray (p9);
			try {
				// Ten slots, one per Java parameter; index 8 holds the int p8 and index 9 the int
				// array handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				// p8 is the only argument besides p0 passed by value.
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (native_p9);
				// A single Java call, after which the finally block copies back and releases all
				// eight arrays.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
				if (p7 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p7, p7);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				}
				// The int array p9 is handled last; each of the eight arrays gets its own null
				// check before copy-back and release.
				if (p9 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p9, p9);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
				}
				// Eight KeepAlive calls, one per array argument, hold the managed arrays until
				// every copy-back is done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
				global::System.GC.KeepAlive (p7);
				global::System.GC.KeepAlive (p9);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the pdf417 method.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
#pragma warning disable 0169
		static Delegate GetDalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler ()
		{
			// The delegate type covers twelve native parameters: environment, object, int, seven
			// array handles, int and one more array handle.
			if (cb_dalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLLLLIL_I) n_Dalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Each of the eight array handles is turned into a managed array before the managed method
		/// runs.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_pdf417_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, int p8, IntPtr native_p9)
		{
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p5 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p6 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p7 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p9 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p9, JniHandleOwnership.DoNotTransfer, typeof (int));
			// All ten arguments are passed in Java order, with the arrays as managed copies.
			int __ret = __this.Dalnerix_cmd_tspl_pdf417 (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			if (p5 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
			if (p6 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
			if (p7 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p7, native_p7);
			// The int array p9 is written back last, after the seven byte arrays, before the
			// result is returned.
			if (p9 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p9, native_p9);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_peel' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_peel", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_peel_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_peel (int p0, byte[] p1, byte[] p2, int p3, int[] p4)
		{
			// Same JNI shape as the offset method, int, two byte arrays, int, int array; the name
			// alone selects the Java peel method.
			const string __id = "dalnerix_cmd_tspl_peel.(I[B[BI[I)I";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				// Five slots ordered as in the signature, with p3 after both byte array handles.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The Java peel method's int result is returned after the finally block copies
				// back and releases p1, p2 and p4.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the peel method.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_peel_IarrayBarrayBIarrayI;
#pragma warning disable 0169
		static Delegate GetDalnerix_cmd_tspl_peel_IarrayBarrayBIarrayIHandler ()
		{
			// Built once on first request; the same delegate type as for offset, since the two
			// share a parameter shape.
			if (cb_dalnerix_cmd_tspl_peel_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_peel_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_peel_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_peel_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Mirrors the offset callback: environment, object, int, two byte array handles, int, int
		/// array handle.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_peel_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Calls the virtual peel method on the managed peer, then copies p1, p2 and p4 back to
			// Java.
			int __ret = __this.Dalnerix_cmd_tspl_peel (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_print' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='int'] and parameter[6][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_print", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_print (int p0, byte[] p1, byte[] p2, byte[] p3, int p4, int[] p5)
		{
			// Same shape as the open method, int, three byte arrays, int, int array, told apart
			// only by the name print.
			const string __id = "dalnerix_cmd_tspl_print.(I[B[B[BI[I)I";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// Six slots; p4 at index 4 is passed by value between the byte arrays and the int
				// array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				// Returns the Java print method's int result; the three byte arrays and the int
				// array are copied back and released afterwards.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the print method.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayI;
#pragma warning disable 0169
		/// <summary>
		/// Found by name in the Register attribute on the print wrapper.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLIL_I) n_Dalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Parameter order matches the open callback: three byte array handles, then an int, then
		/// an int array handle.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_print_IarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
		{
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p5 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed print method runs on copies; the guarded CopyArray calls below write
			// them back to Java.
			int __ret = __this.Dalnerix_cmd_tspl_print (p0, p1, p2, p3, p4, p5);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			if (p5 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_prints_label_number' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_prints_label_number", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_prints_label_number (int p0, byte[] p1, byte[] p2, int p3, int[] p4)
		{
			const string __id = "dalnerix_cmd_tspl_prints_label_number.(I[B[BI[I)I";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				// Five slots in signature order: int, two byte array handles, int, int array
				// handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Calls the Java method and returns its int result unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// The int array p4 is copied back and its JNI reference deleted, as for the byte
				// arrays above.
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the prints_label_number method.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayI;
#pragma warning disable 0169
		static Delegate GetDalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayIHandler ()
		{
			// Lazy creation on first use, with the same delegate type as offset and peel.
			if (cb_dalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Receives the JNI environment, the object handle and five raw arguments, two byte array
		/// handles and one int array handle among them.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_prints_label_number_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Virtual dispatch lets a managed override handle the Java call.
			int __ret = __this.Dalnerix_cmd_tspl_prints_label_number (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			// Returns the managed result after p1, p2 and p4 are written back to the Java arrays.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to the putbmp method, with four byte arrays between the
		/// leading int and the trailing int and int array.
		/// </summary>
		static Delegate cb_dalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayI;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the putbmp callback delegate and returns the cached instance on later
		/// calls.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayIHandler ()
		{
			// The delegate type lists environment, object, int, four array handles, int and an int
			// array handle, and must match the n_ putbmp callback exactly.
			if (cb_dalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLIL_I) n_Dalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayI);
			// Every later request gets this same cached delegate, which stays reachable through
			// the static field.
			return cb_dalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayI;
		}
#pragma warning restore 0169
	}
}
