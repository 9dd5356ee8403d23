/*
 * Sets up the Java peer: one shared lookup table for tspl/dalnerix_printer_helper_cmd that every
 * call in the class uses, two constructors, and the static cb_ fields where the Get...Handler
 * methods cache their callback delegates on first use. The class also holds the send_real_time
 * handler getter and the bar code width call, which follow the same array copy-in and copy-out
 * steps as the other bound methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tspl
{
	// The class header, the cb_* fields, send_real_time's handler and the set_bar_code_width method. The
	// other commands lie in Dalnerix_printer_helper_cmd.SendRealTimeRequestToSetBarCodeHeight.cs.
	// Metadata.xml XPath class reference: path="/api/package[@name='tspl']/class[@name='dalnerix_printer_helper_cmd']"
	[global::Android.Runtime.Register ("tspl/dalnerix_printer_helper_cmd", DoNotGenerateAcw=true)]
	public partial class Dalnerix_printer_helper_cmd : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class name here must match the Register attribute on the class, since all method
		/// lookups are made against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tspl/dalnerix_printer_helper_cmd", typeof (Dalnerix_printer_helper_cmd));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These overrides tell the base Java.Lang.Object which Java class and managed type this
		/// binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object by its handle. transfer says whether this wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected Dalnerix_printer_helper_cmd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Dalnerix_printer_helper_cmd () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this object already wraps a Java instance, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// These three steps run in a fixed order. StartCreateInstance makes the Java object
			// for the runtime type, SetHandle takes ownership of the returned local reference, and
			// FinishCreateInstance completes creation with the same ()V signature.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each field stays null until its getter is first called. After that, the static field
		/// keeps the delegate referenced.
		/// </summary>
		static Delegate cb_dalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_123track_card_reader_mode_wrap_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_1_2track_card_reader_mode_wrap_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_1track_card_reader_mode_wrap_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_2track_card_reader_mode_wrap_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_3track_card_reader_mode_wrap_IarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_absolute_print_position_wrap_IIarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_absolute_vertical_print_position_in_page_mode_wrap_IIarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_bar_code_height_wrap_IBarrayBIarrayI;
		static Delegate cb_dalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayI;

		/// <summary>
		/// Same lazy caching as the other getters. The cast builds the same delegate type that a
		/// new expression would.
		/// </summary>
		static Delegate GetDalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayI == null)
				cb_dalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIBLIL_I) n_Dalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayI);
			return cb_dalnerix_cmd_send_real_time_request_to_printer_wrap_IBarrayBIarrayI;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='dalnerix_printer_helper_cmd']/method[@name='dalnerix_cmd_set_bar_code_width_wrap']"
		[Register ("dalnerix_cmd_set_bar_code_width_wrap", "(IB[BI[I)I", "GetDalnerix_cmd_set_bar_code_width_wrap_IBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_set_bar_code_width_wrap (int p0, sbyte p1, byte[] p2, int p3, int[] p4)
		{
			// Returning from inside try still runs finally, so the arrays are copied back and the
			// local references released before the caller sees the result.
			const string __id = "dalnerix_cmd_set_bar_code_width_wrap.(IB[BI[I)I";
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// The copy comes before the delete, so values Java wrote into p2 survive in the
				// managed array.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}
	}
}
