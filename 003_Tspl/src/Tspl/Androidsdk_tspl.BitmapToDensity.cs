/*
 * Exposes methods of a Java class to managed code through JNI. Managed callers go through the
 * public virtual methods. These copy each managed array into a new Java array, call the Java
 * method by name and JNI signature, then copy the Java arrays back into the caller's arrays and
 * release the local references. Java callers reach the static n_ methods, which turn the Java
 * arrays into new managed arrays, call the same virtual method so a managed override runs, and
 * copy the results back into the Java arrays. Each Get...Handler shown builds its n_ delegate once
 * and keeps it in a static cb_ field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tspl
{
	public partial class Androidsdk_tspl : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_bitmap' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]'] and parameter[6][@type='byte[]'] and parameter[7][@type='byte[]'] and parameter[8][@type='byte[]'] and parameter[9][@type='int'] and parameter[10][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_bitmap", "(I[B[B[B[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_bitmap (int p0, byte[]? p1, byte[]? p2, byte[]? p3, byte[]? p4, byte[]? p5, byte[]? p6, byte[]? p7, int p8, int[]? p9)
		{
			// Each managed byte array is copied into a new Java array here, before the try, so the
			// handles exist for both the call and the finally block. The Java side works on these
			// copies, not on the managed arrays.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewArray (p7);
			// The int array is handled the same way; the two plain int arguments need no
			// conversion and go straight into their argument slots.
			IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewArray (p9);
			// The try/finally makes the copy-back and reference release happen even when the Java
			// method throws, so local references do not pile up across repeated calls.
			try {
				// One JniArgumentValue slot per Java parameter, in signature order. Slots 0 and 8
				// carry ints, slots 1 to 7 the byte array handles, and slot 9 the int array
				// handle. A handle in the wrong slot would reach the wrong Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (native_p9);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_bitmap.(I[B[B[B[B[B[B[BI[I)I", this, __args);
			} finally {
				// Copying back comes before DeleteLocalRef because the handle is no longer valid
				// once deleted. This is how values the Java method writes, for example into the
				// trailing int array, become visible in the caller's arrays. Null arrays are
				// skipped in both steps.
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
				if (p9 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p9, p9);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
				}
				// KeepAlive keeps every managed array reachable until after the copy-back, so none
				// is collected while its contents are still being read or written through JNI.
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
		/// Creates the callback delegate for Java-to-managed calls of bline the first time it is
		/// asked for, and returns the cached one afterwards. The Register attribute on
		/// Dalnerix_cmd_tspl_bline names this method as its handler.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLIL_I) n_Dalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Runs when Java calls bline on an object that has a managed peer. Each Java array becomes
		/// a new managed array, the virtual method is called so an override in a subclass gets the
		/// data, and any changes are copied back into the Java arrays before the int result is
		/// returned to Java.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
		{
			// DoNotTransfer leaves the handle owned by the Java caller, so the managed wrapper
			// does not release it; the same holds for the array handles read below.
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p5 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.Dalnerix_cmd_tspl_bline (p0, p1, p2, p3, p4, p5);
			// Here the copy goes from managed to Java, the reverse of the finally block in the
			// public method, so the Java caller sees what the override wrote.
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

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_bline' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='int'] and parameter[6][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_bline", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_bline (int p0, byte[]? p1, byte[]? p2, byte[]? p3, int p4, int[]? p5)
		{
			// Follows the same pattern as the bitmap call, with six parameters: three byte arrays
			// and one int array are copied to Java, and the two ints pass through.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// Six slots for (I[B[B[BI[I)I: ints in slots 0 and 4, byte array handles in slots
				// 1 to 3, and the int array handle in slot 5.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_bline.(I[B[B[BI[I)I", this, __args);
			} finally {
				// Each non-null array gets its Java contents back before its local reference is
				// freed.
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
				// Keeps the managed arrays alive until the JNI work on them has ended.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Lazily creates and caches the Java-to-managed delegate for box, which the Register
		/// attribute of Dalnerix_cmd_tspl_box names as its handler.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLLLIL_I) n_Dalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// The Java-side entry for box rebuilds the six byte arrays and the int array as managed
		/// arrays, calls the virtual method, and writes non-null arrays back into their Java
		/// originals.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, int p7, IntPtr native_p8)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p4 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p5 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p6 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p8 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p8, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Calling through __this dispatches to an override when the object's managed peer is a
			// subclass.
			int __ret = __this.Dalnerix_cmd_tspl_box (p0, p1, p2, p3, p4, p5, p6, p7, p8);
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
			if (p8 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p8, native_p8);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_box' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]'] and parameter[6][@type='byte[]'] and parameter[7][@type='byte[]'] and parameter[8][@type='int'] and parameter[9][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_box", "(I[B[B[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_box (int p0, byte[]? p1, byte[]? p2, byte[]? p3, byte[]? p4, byte[]? p5, byte[]? p6, int p7, int[]? p8)
		{
			// Seven arrays for box are copied to Java before the call; the int arguments go into
			// slots 0 and 7.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			IntPtr native_p8 = global::Android.Runtime.JNIEnv.NewArray (p8);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (native_p8);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_box.(I[B[B[B[B[B[BI[I)I", this, __args);
			} finally {
				// Array contents are copied back and local references freed one array at a time,
				// and only for arrays that were passed non-null.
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
				if (p8 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p8, p8);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
				}
				// Keeps the managed arrays reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
				global::System.GC.KeepAlive (p8);
			}
		}

		/// <summary>
		/// Builds the delegate for Java calls of cls once. cls and cut share the marshal type
		/// _JniMarshal_PPILIL_I because both take int, byte array, int, int array.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_cls_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_cls_IarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_cls_IarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILIL_I) n_Dalnerix_cmd_tspl_cls_IarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_cls_IarrayBIarrayI;
		}

		/// <summary>
		/// Rebuilds the one byte array and the one int array as managed arrays, calls the virtual
		/// cls, and writes both back to Java when they are non-null.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_cls_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.Dalnerix_cmd_tspl_cls (p0, p1, p2, p3);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_cls' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_cls", "(I[BI[I)I", "GetDalnerix_cmd_tspl_cls_IarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_cls (int p0, byte[]? p1, int p2, int[]? p3)
		{
			// Only two arrays are copied for (I[BI[I)I: the byte array in slot 1 and the int array
			// in slot 3, while the ints sit in slots 0 and 2.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_cls.(I[BI[I)I", this, __args);
			} finally {
				// Copy-back, then release. For example, if Java writes into element 0 of the int
				// array, the caller's int array holds that value after return.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Builds the delegate for Java calls of codepage. codepage, density and direction share
		/// _JniMarshal_PPILLIL_I because each takes int, two byte arrays, int and an int array.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// The Java-side entry for codepage turns both byte arrays and the int array into managed
		/// arrays, calls the virtual method, and copies non-null arrays back to Java.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.Dalnerix_cmd_tspl_codepage (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_codepage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_codepage", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_codepage (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Three arrays are copied for (I[B[BI[I)I; the int arguments land in slots 0 and 3.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_codepage.(I[B[BI[I)I", this, __args);
			} finally {
				// As elsewhere, each non-null array is refreshed from Java before its handle is
				// deleted.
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
		/// Builds the cut delegate once and reuses it on later requests.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_cut_IarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_cut_IarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_cut_IarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILIL_I) n_Dalnerix_cmd_tspl_cut_IarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_cut_IarrayBIarrayI;
		}

		/// <summary>
		/// Same shape as the cls path; only the virtual method it calls differs.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_cut_IarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.Dalnerix_cmd_tspl_cut (p0, p1, p2, p3);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_cut' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_cut", "(I[BI[I)I", "GetDalnerix_cmd_tspl_cut_IarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_cut (int p0, byte[]? p1, int p2, int[]? p3)
		{
			// cut has the same argument layout as cls and is marshalled the same way.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_cut.(I[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Builds the density delegate once, using the marshal type it shares with codepage and
		/// direction.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_density_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_density_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_density_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_density_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_density_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// The Java-side entry for density, with the same array handling as codepage.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_density_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.Dalnerix_cmd_tspl_density (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_density' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[Register ("dalnerix_cmd_tspl_density", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_density_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_density (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Copies two byte arrays and the int array to Java for (I[B[BI[I)I; the ints go into
			// slots 0 and 3.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_density.(I[B[BI[I)I", this, __args);
			} finally {
				// Copies back before releasing, so the caller's arrays hold whatever the Java
				// method wrote.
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
		/// Builds the direction delegate once and caches it in its static field.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_direction_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_direction_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_direction_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_direction_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_direction_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// The Java-side entry for direction: arrays are rebuilt as managed arrays, the virtual
		/// method runs, and non-null arrays are written back.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_direction_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.Dalnerix_cmd_tspl_direction (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			// The int result of the managed method goes back to Java unchanged.
			return __ret;
		}
	}
}
