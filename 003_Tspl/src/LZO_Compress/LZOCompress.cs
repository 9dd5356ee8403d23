/*
 * Binds the Java class LZO_Compress/LZOCompress so that .NET code can call its lzoCompressData
 * method and Java can reach a managed override of it. For an outbound call, LzoCompressData copies
 * its four managed arrays into new JNI arrays and invokes the Java method by its descriptor. It
 * then copies each non-null array back, so the caller sees any writes Java made. For an inbound
 * call, the handler name in the Register attribute leads to a cached delegate. That delegate
 * unwraps the JNI arrays, calls the virtual method and writes the arrays back before returning its
 * int.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace LZO_Compress {
	// Metadata.xml XPath class reference: path="/api/package[@name='LZO_Compress']/class[@name='LZOCompress']"
	[global::Android.Runtime.Register ("LZO_Compress/LZOCompress", DoNotGenerateAcw=true)]
	public class LZOCompress : global::Java.Lang.Object {
		/// <summary>
		/// The one JNI lookup table for "LZO_Compress/LZOCompress", shared by class_ref, the
		/// overrides, the constructor and the outbound call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("LZO_Compress/LZOCompress", typeof (LZOCompress));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java instance must be wrapped; it is protected so subclasses can
		/// pass the reference and ownership mode through.
		/// </summary>
		protected LZOCompress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='LZO_Compress']/class[@name='LZOCompress']/constructor[@name='LZOCompress' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LZOCompress () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, return rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object with its "()V" constructor for the runtime type, binds
				// the new local reference, then completes creation with this.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached inbound delegate; it stays null until the handler below is first asked for it.
		/// </summary>
		static Delegate cb_lzoCompressData_arrayBIarrayBarrayIarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LzoCompressData. It builds the delegate once and
		/// returns the cached one on every later call.
		/// </summary>
		static Delegate GetLzoCompressData_arrayBIarrayBarrayIarrayBHandler ()
		{
			// The cast to _JniMarshal_PPLILLL_I matches the callback's shape: env, this, then
			// array, int, array, array, array.
			if (cb_lzoCompressData_arrayBIarrayBarrayIarrayB == null)
				cb_lzoCompressData_arrayBIarrayBarrayIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILLL_I) n_LzoCompressData_arrayBIarrayBarrayIarrayB);
			return cb_lzoCompressData_arrayBIarrayBarrayIarrayB;
		}

		/// <summary>
		/// Java enters here: native_p0, native_p2, native_p3 and native_p4 are JNI array
		/// references, and p1 is a plain int, as in "([BI[B[I[B)I".
		/// </summary>
		static int n_LzoCompressData_arrayBIarrayBarrayIarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			// Looks up the managed wrapper for the Java this; DoNotTransfer because the caller
			// still owns that reference.
			global::LZO_Compress.LZOCompress __this = global::Java.Lang.Object.GetObject<global::LZO_Compress.LZOCompress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each JNI array is copied into a new managed array; the null checks below skip any
			// that come back null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Dispatches to the managed implementation, which may be a subclass override.
			int __ret = __this.LzoCompressData (p0, p1, p2, p3, p4);
			// Copies writes made by the managed method back into the Java arrays; without this
			// step, changes to p0, p2, p3 or p4 would stay in the managed copies only.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='LZO_Compress']/class[@name='LZOCompress']/method[@name='lzoCompressData' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int[]'] and parameter[5][@type='byte[]']]"
		[global::Android.Runtime.Register ("lzoCompressData", "([BI[B[I[B)I", "GetLzoCompressData_arrayBIarrayBarrayIarrayBHandler")]
		public virtual unsafe int LzoCompressData (byte[] p0, int p1, byte[] p2, int[] p3, byte[] p4)
		{
			const string __id = "lzoCompressData.([BI[B[I[B)I";
			// Each array becomes a new JNI local reference holding a copy of its contents; the
			// finally block releases it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				// Five argument slots in descriptor order; p1 goes by value and the other four as
				// array references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Returns the int produced by the Java method.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// This runs even if the call throws. It copies Java's writes into each non-null
				// managed array, then deletes that local reference so repeated calls do not pile
				// up references.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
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
				// Keeps the managed arrays reachable until the copies and deletes above are done.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

	}
}
