/*
 * Binds the Java class tspl/androidsdk_tspl to a managed peer, so C# code can call its command
 * methods and Java can call back into C# overrides. Calls from C# go outward. Each wrapper copies
 * its byte[] and int[] arguments into new Java arrays and invokes the Java method through the
 * shared _members table. It then copies every non-null Java array back into the caller's array, so
 * values written on the Java side are returned. Calls from Java go inward through a cached cb_*
 * delegate, built on first use by its Get…Handler method. That delegate reaches an n_* method,
 * which finds the managed peer, copies the arrays in, runs the virtual C# method and copies the
 * arrays back out.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tspl
{
	// The class header, the cb_* fields, bitmap's handler, and the direction and text methods. The
	// other commands lie in the Androidsdk_tspl.*.cs files, each named by the commands it holds.
	// Metadata.xml XPath class reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']"
	[global::Android.Runtime.Register ("tspl/androidsdk_tspl", DoNotGenerateAcw=true)]
	public partial class Androidsdk_tspl : global::Java.Lang.Object {
		/// <summary>
		/// Built once per type from the JNI class name and the managed type. Every class handle
		/// lookup, constructor call and method invocation here goes through it, so the name must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tspl/androidsdk_tspl", typeof (Androidsdk_tspl));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this peer belongs to. Both are read from _members, so they always agree
		/// with class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// JNI reference or leaves it with the caller.
		/// </summary>
		protected Androidsdk_tspl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Androidsdk_tspl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split in two steps. StartCreateInstance allocates the Java object for
			// the no-argument signature ()V, and SetHandle adopts that local reference. Only then
			// does FinishCreateInstance run the Java constructor, so the peer already holds its
			// handle while the constructor body runs.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_dalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_bline_IarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_box_IarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_cls_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_codepage_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_cut_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_density_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_direction_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_run_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_selftest_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_ribbon_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_set_tear_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_size_IarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_sound_IarrayBarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_specified_y_positon_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_speed_IarrayBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;

		/// <summary>
		/// Creates the bitmap callback on the first request and returns the cached one after that.
		/// The marshal type has to fit n_Dalnerix_cmd_tspl_bitmap's parameters: env and this
		/// pointers, an int, seven array references, an int and one more reference, returning int.
		/// </summary>
		static Delegate GetDalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI == null)
				cb_dalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLLLLIL_I) n_Dalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI);
			return cb_dalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
		}

		static int n_Dalnerix_cmd_tspl_bitmap_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, int p8, IntPtr native_p9)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller; the arrays fetched below
			// are handled the same way.
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each Java array is copied into a new managed array; the null checks after the call
			// cover arrays Java passed as null.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p5 = (byte[]) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p6 = (byte[]) JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p7 = (byte[]) JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p9 = (int[]) JNIEnv.GetArray (native_p9, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Runs the virtual C# method, so a managed override handles the call; p0 and p8 are
			// plain ints and need no copying.
			int __ret = __this.Dalnerix_cmd_tspl_bitmap (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
			// Writes each managed array back into its Java array, so changes the C# method made,
			// such as results put in the int[] p9, reach the Java caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
			if (p6 != null)
				JNIEnv.CopyArray (p6, native_p6);
			if (p7 != null)
				JNIEnv.CopyArray (p7, native_p7);
			if (p9 != null)
				JNIEnv.CopyArray (p9, native_p9);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_direction']"
		[Register ("dalnerix_cmd_tspl_direction", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_direction_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_direction (int p0, byte[] p1, byte[] p2, int p3, int[] p4)
		{
			const string __id = "dalnerix_cmd_tspl_direction.(I[B[BI[I)I";
			// The managed arrays are copied into new Java arrays before the call; p0 and p3 go by
			// value.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				// Five slots, one per parameter in signature order; a slot out of order would hand
				// a value to the wrong Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Dispatches virtually, so an override in a Java subclass runs; the int the Java
				// method returns is passed straight back.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// This runs even when the Java call throws. Each non-null array gets the Java
				// contents copied back into the caller's array, and then its local reference is
				// deleted so references do not pile up over repeated calls.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				// Keeps the managed arrays reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_text']"
		[Register ("dalnerix_cmd_tspl_text", "(I[B[B[B[B[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_text_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_text (int p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5, byte[] p6, byte[] p7, byte[] p8, int p9, int[] p10)
		{
			// Eleven parameters: p0 int, p1 to p8 byte arrays, p9 int, p10 int array, returning
			// int.
			const string __id = "dalnerix_cmd_tspl_text.(I[B[B[B[B[B[B[B[BI[I)I";
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			IntPtr native_p7 = JNIEnv.NewArray (p7);
			IntPtr native_p8 = JNIEnv.NewArray (p8);
			IntPtr native_p10 = JNIEnv.NewArray (p10);
			try {
				// Indices 0 to 10 follow the signature, so p8, the last byte array, sits in slot 8
				// and p10 in slot 10.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (native_p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (native_p10);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Same copy-back and cleanup as in direction, done for all eight byte arrays and
				// the int array; p0 and p9 need none.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				if (p5 != null) {
					JNIEnv.CopyArray (native_p5, p5);
					JNIEnv.DeleteLocalRef (native_p5);
				}
				if (p6 != null) {
					JNIEnv.CopyArray (native_p6, p6);
					JNIEnv.DeleteLocalRef (native_p6);
				}
				if (p7 != null) {
					JNIEnv.CopyArray (native_p7, p7);
					JNIEnv.DeleteLocalRef (native_p7);
				}
				if (p8 != null) {
					JNIEnv.CopyArray (native_p8, p8);
					JNIEnv.DeleteLocalRef (native_p8);
				}
				if (p10 != null) {
					JNIEnv.CopyArray (native_p10, p10);
					JNIEnv.DeleteLocalRef (native_p10);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
				GC.KeepAlive (p6);
				GC.KeepAlive (p7);
				GC.KeepAlive (p8);
				GC.KeepAlive (p10);
			}
		}
	}
}
