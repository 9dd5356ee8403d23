/*
 * Lets managed code call int-returning Java instance methods of the Java class behind
 * Androidsdk_tspl, and lets Java calls reach managed overrides of them. A method name can have up
 * to three members here. A public virtual method copies managed arrays into new Java arrays,
 * invokes the Java method by name and JNI signature through _members, then copies the arrays back.
 * A static n_ callback takes Java's arrays, calls that virtual method on the managed peer, and
 * writes the results back. A static Get...Handler builds and caches the delegate for the callback.
 * Array contents flow both ways, so each array argument can carry output to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Tspl {
	public partial class Androidsdk_tspl : global::Java.Lang.Object {

		/// <summary>
		/// The JNI signature "(I[B[BI[I)I" reads as int, byte[], byte[], int, int[] returning int,
		/// and each managed parameter lines up with it in order; the third attribute argument names
		/// the handler getter used to bind the Java-to-managed direction.
		/// </summary>
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_reprint", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_set_reprint (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Each managed array is copied into a fresh Java array whose local reference is held
			// in native_pN until the finally block; the Java side only ever sees these copies,
			// never the managed arrays themselves.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray (p4);
			try {
				// The argument block lives on the stack, so it needs no freeing; its five slots
				// follow the signature order, with Java array references in slots 1, 2 and 4.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The lookup key is the Java method name and signature joined by a dot, and the
				// Java method's int result is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_reprint.(I[B[BI[I)I", this, __args);
			} finally {
				// Copying back runs in finally, so changes Java made to an array reach the managed
				// array even if the call throws; for example, if Java stores 7 in element 0 of the
				// int array, p4[0] reads 7 afterwards.
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					// The local reference is deleted only after its contents are copied back,
					// because the handle is invalid once deleted; freeing it keeps the JNI local
					// reference table from filling when this is called in a loop.
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// Keeps the managed arrays reachable until the copy-back has finished, so the
				// collector cannot reclaim them while the Java call is running.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the marshaling delegate for the set_ribbon callback on first request and caches
		/// it in a static field, so later requests reuse the same delegate instead of creating a
		/// new one each time.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Entry point Java reaches through the delegate above; it receives raw JNI handles for the
		/// environment, the Java object and each array, plus the two int arguments by value.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			// Finds the managed peer for the Java object; DoNotTransfer means the callback does
			// not take ownership of the handle, which stays owned by the Java caller.
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java arrays are copied into new managed arrays, so the managed method works on
			// copies, and nothing it writes reaches Java until the copy-back below.
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Calls through the virtual method, so an override in a managed subclass runs here
			// rather than the base version that calls back into Java.
			int __ret =  __this.Dalnerix_cmd_tspl_set_ribbon (p0, p1, p2, p3, p4);
			// Writes the managed arrays back into the caller's Java arrays so values the managed
			// method stored, such as results in the int array, are visible to Java; arrays that
			// came back null are skipped.
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			// No local references are deleted here because the array handles arrived as arguments
			// from Java, and the callback never owns them.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same five-argument shape as set_reprint; the handler getter named here is the one
		/// defined just above.
		/// </summary>
		[Register ("dalnerix_cmd_tspl_set_ribbon", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_set_ribbon (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Java copies of the managed arrays; their local references must be released in
			// finally, after the copy-back.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Dispatches to the Java set_ribbon method by name and signature and returns its
				// int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_ribbon.(I[B[BI[I)I", this, __args);
			} finally {
				// Copies back and then frees each Java array, in that order, only for arguments
				// that were not null.
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// Holds the managed arrays alive until the copy-back has completed.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the set_tear callback delegate, using the same five-argument
		/// delegate type as set_ribbon.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry for set_tear; it marshals the arguments exactly as the set_ribbon
		/// callback does.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Virtual dispatch lets a managed override of Dalnerix_cmd_tspl_set_tear take this
			// call.
			int __ret =  __this.Dalnerix_cmd_tspl_set_tear (p0, p1, p2, p3, p4);
			// Propagates any changes the managed method made to the arrays back into the Java
			// caller's arrays.
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call for set_tear with the same int, byte[], byte[], int, int[] layout.
		/// </summary>
		[Register ("dalnerix_cmd_tspl_set_tear", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_set_tear (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Allocates Java copies of each array argument before the call.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The name and signature string must match the Register attribute, or the Java
				// method lookup fails.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_tear.(I[B[BI[I)I", this, __args);
			} finally {
				// Runs even when the Java call throws, so array results and local reference
				// cleanup are not skipped.
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// Prevents the managed arrays from being collected before the finally block has
				// finished using them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the size callback delegate; size takes three byte arrays, so its delegate type
		/// differs from the five-argument methods.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLIL_I) n_Dalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry for size with three byte arrays, an int, and an int array.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The trailing int array is copied into a managed array the same way the byte arrays
			// are.
			int[] p5 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Argument order matches the JNI signature: int, three byte arrays, int, int array.
			int __ret =  __this.Dalnerix_cmd_tspl_size (p0, p1, p2, p3, p4, p5);
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			// The int array is copied back last; the order of copy-backs does not matter because
			// each targets a different Java array.
			if (p5 != null)
				Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature "(I[B[B[BI[I)I" gives six arguments, so the argument block below has six
		/// slots.
		/// </summary>
		[Register ("dalnerix_cmd_tspl_size", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_size (int p0, byte[]? p1, byte[]? p2, byte[]? p3, int p4, int[]? p5)
		{
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			// The third byte array gets its own Java copy, and that reference is released in
			// finally.
			IntPtr native_p3 = Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p5 = Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// Six slots on the stack, one per Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				// The plain int sits at index 4, between the byte arrays and the int array,
				// matching the signature.
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				// Invokes the Java size method and returns its int result directly.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_size.(I[B[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// The int array is copied back before its local reference is freed, like each
				// array before it.
				if (p5 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				// All four managed arrays are kept alive through the copy-back.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p5);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the sound callback delegate, using the same six-argument delegate type as size.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLIL_I) n_Dalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry for sound; its argument layout is identical to size.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p5 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
			// A managed override of Dalnerix_cmd_tspl_sound, if one exists, runs here through
			// virtual dispatch.
			int __ret =  __this.Dalnerix_cmd_tspl_sound (p0, p1, p2, p3, p4, p5);
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			// Returns any values written into the int array to the Java caller.
			if (p5 != null)
				Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call for sound with six arguments in signature order.
		/// </summary>
		[Register ("dalnerix_cmd_tspl_sound", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_sound (int p0, byte[]? p1, byte[]? p2, byte[]? p3, int p4, int[]? p5)
		{
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p5 = Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// One stack slot per Java parameter, six in all.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				// The Java method's int result is the return value; array outputs come back
				// through the finally block.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_sound.(I[B[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// Array outputs are copied back before each reference is deleted, and null
				// arguments are skipped.
				if (p5 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p5);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the specified_y_positon callback; its member names keep that
		/// spelling because the Java name in the Register attribute must match exactly.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry with the five-argument layout shared with set_ribbon, set_tear and
		/// speed.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Calls the virtual method so a managed subclass can override the Java behaviour.
			int __ret =  __this.Dalnerix_cmd_tspl_specified_y_positon (p0, p1, p2, p3, p4);
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call; the name in the Register attribute and in the invoke string must
		/// stay identical to the Java method's name.
		/// </summary>
		[Register ("dalnerix_cmd_tspl_specified_y_positon", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_specified_y_positon (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Dispatches by name and signature and returns the Java int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_specified_y_positon.(I[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// The int array's copy-back and release happen last, after both byte arrays.
				if (p4 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the speed callback delegate on first use.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_speed_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_speed_IarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_speed_IarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_speed_IarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_speed_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry for speed, marshaled like the other five-argument callbacks.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_speed_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p4 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed method sees copies of Java's arrays, and the copy-back below publishes
			// its changes.
			int __ret =  __this.Dalnerix_cmd_tspl_speed (p0, p1, p2, p3, p4);
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call for speed with the int, byte[], byte[], int, int[] layout.
		/// </summary>
		[Register ("dalnerix_cmd_tspl_speed", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_speed_IarrayBarrayBIarrayIHandler")]
		public unsafe virtual int Dalnerix_cmd_tspl_speed (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Invokes the Java speed method and returns its int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_speed.(I[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// Copies back and frees the int array's Java copy when the caller supplied one.
				if (p4 != null) {
					Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the text callback delegate; text takes eight byte arrays, an int and an int
		/// array, eleven arguments after the JNI environment and object handles.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLLLLLIL_I) n_Dalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry for text; parameters p1 through p8 are byte array handles, p9 is
		/// an int and p10 is an int array handle.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, IntPtr native_p8, int p9, IntPtr native_p10)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each of the eight byte arrays is copied into its own managed array before the call.
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p5 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p6 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p7 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p8 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p8, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The int array comes last, after the int p9, matching the signature order.
			int[] p10 = (int[]) Android.Runtime.JNIEnv.GetArray (native_p10, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Passes all eleven arguments in Java order to the virtual managed text method.
			int __ret =  __this.Dalnerix_cmd_tspl_text (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10);
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			if (p5 != null)
				Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
			if (p6 != null)
				Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
			if (p7 != null)
				Android.Runtime.JNIEnv.CopyArray (p7, native_p7);
			if (p8 != null)
				Android.Runtime.JNIEnv.CopyArray (p8, native_p8);
			// Each array that is not null is copied back, so outputs in any of the nine arrays
			// reach the Java caller.
			if (p10 != null)
				Android.Runtime.JNIEnv.CopyArray (p10, native_p10);
			// The managed method's int result is returned to Java unchanged.
			return __ret;
		}
#pragma warning restore 0169

	}
}
