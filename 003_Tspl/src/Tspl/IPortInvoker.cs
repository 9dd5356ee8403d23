/*
 * Connects the Java interface tspl/IPort and managed code in both directions. Managed calls on an
 * invoker go through _members, which finds each Java method by a "name.signature" string and
 * invokes it on the wrapped Java object. Strings, byte arrays and Java objects are converted into
 * JNI arguments on the way in, and results are converted back. The static Get…Handler methods
 * build, on first request, a delegate that Java can call. Each delegate uses Peer to find the
 * managed IPort behind the Java reference, forwards the call, and turns the result back into a JNI
 * value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tspl {
	// The invoker that IPort's Register connectors name: wraps a Java object implementing tspl/IPort, and
	// holds the handlers through which Java calls a managed IPort implementation.
	[global::Android.Runtime.Register ("tspl/IPort", DoNotGenerateAcw=true)]
	internal partial class IPortInvoker : global::Java.Lang.Object, IPort {
		/// <summary>
		/// Shared by every instance; the strings given to InstanceMethods are matched against this
		/// Java type, so each must name an existing method and its exact JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tspl/IPort", typeof (IPortInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Both threshold members read from _members, so they report the tspl/IPort Java class
			// handle and the IPortInvoker type to the Java.Lang.Object base.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing JNI reference; transfer states whether the wrapper takes over that
		/// reference or only borrows it.
		/// </summary>
		public IPortInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static IPort GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Resolves the handle through Java.Lang.Object.GetObject, applying the caller's
			// transfer choice to the reference.
			return global::Java.Lang.Object.GetObject<IPort> (handle, transfer);
		}

		static IPort Peer (IntPtr jnienv, IntPtr native__this)
		{
			// Used by every handler below; DoNotTransfer because native__this belongs to the
			// calling JNI frame and must not be released by the managed side.
			return global::Java.Lang.Object.GetObject<IPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		static IntPtr JavaObject (global::Java.Lang.Object value)
		{
			// A null argument becomes IntPtr.Zero, which JNI passes to Java as null.
			return value == null ? IntPtr.Zero : value.Handle;
		}

		static Delegate cb_IsOpen;
		static Delegate GetIsOpenHandler ()
		{
			// The delegate is created once and kept in cb_IsOpen, so every later request returns
			// the same instance; the boolean comes straight from the managed IsOpen property.
			return cb_IsOpen ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) ((env, self) => Peer (env, self).IsOpen));
		}

		public unsafe bool IsOpen {
			// No arguments, so null stands in for the argument buffer.
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("IsOpen.()Z", this, null); }
		}

		static Delegate cb_GetPortType;
		static Delegate GetGetPortTypeHandler ()
		{
			// The managed string is copied into a new Java string whose local reference Java
			// receives as the result.
			return cb_GetPortType ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) ((env, self) => JNIEnv.NewString (Peer (env, self).PortType)));
		}

		public unsafe string PortType {
			// TransferLocalRef lets GetString free the local reference to the returned Java string
			// once it is copied into a managed string.
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("GetPortType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate cb_GetPrinterModel;
		static Delegate GetGetPrinterModelHandler ()
		{
			return cb_GetPrinterModel ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) ((env, self) => JNIEnv.NewString (Peer (env, self).PrinterModel)));
		}

		public unsafe string PrinterModel {
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("GetPrinterModel.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate cb_GetPrinterName;
		static Delegate GetGetPrinterNameHandler ()
		{
			return cb_GetPrinterName ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) ((env, self) => JNIEnv.NewString (Peer (env, self).PrinterName)));
		}

		public unsafe string PrinterName {
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("GetPrinterName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate cb_ClosePort;
		static Delegate GetClosePortHandler ()
		{
			// The boolean result of the managed ClosePort is passed back to Java unchanged.
			return cb_ClosePort ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) ((env, self) => Peer (env, self).ClosePort ()));
		}

		public unsafe bool ClosePort ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("ClosePort.()Z", this, null);
		}

		static Delegate cb_InitPort;
		static Delegate GetInitPortHandler ()
		{
			return cb_InitPort ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) ((env, self) => Peer (env, self).InitPort ()));
		}

		public unsafe void InitPort ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("InitPort.()V", this, null);
		}

		static Delegate cb_IsBLEType_Z;
		static Delegate GetIsBLEType_ZHandler ()
		{
			return cb_IsBLEType_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) ((env, self, p0) => Peer (env, self).IsBLEType (p0)));
		}

		public unsafe void IsBLEType (bool p0)
		{
			// One stack slot, matching the single Z parameter in the signature string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("IsBLEType.(Z)V", this, __args);
		}

		static Delegate cb_OpenPort_Landroid_hardware_usb_UsbDevice_;
		static Delegate GetOpenPort_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			// The UsbDevice reference belongs to the calling frame, so it is wrapped with
			// DoNotTransfer.
			return cb_OpenPort_Landroid_hardware_usb_UsbDevice_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) ((env, self, p0) =>
				Peer (env, self).OpenPort (global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (p0, JniHandleOwnership.DoNotTransfer))));
		}

		public unsafe bool OpenPort (global::Android.Hardware.Usb.UsbDevice p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (JavaObject (p0));
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("OpenPort.(Landroid/hardware/usb/UsbDevice;)Z", this, __args);
		}

		static Delegate cb_OpenPort_Ljava_lang_String_;
		static Delegate GetOpenPort_Ljava_lang_String_Handler ()
		{
			return cb_OpenPort_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) ((env, self, p0) =>
				Peer (env, self).OpenPort (JNIEnv.GetString (p0, JniHandleOwnership.DoNotTransfer))));
		}

		public unsafe bool OpenPort (string p0)
		{
			// The Java copy of p0 is a local reference owned here, so the finally block deletes it
			// even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("OpenPort.(Ljava/lang/String;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_OpenPort_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetOpenPort_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			return cb_OpenPort_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) ((env, self, p0, p1) =>
				Peer (env, self).OpenPort (JNIEnv.GetString (p0, JniHandleOwnership.DoNotTransfer), JNIEnv.GetString (p1, JniHandleOwnership.DoNotTransfer))));
		}

		public unsafe bool OpenPort (string p0, string p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Slot order p0 then p1 follows the two String parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("OpenPort.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
			} finally {
				// Both local string references are freed whatever the call's outcome.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_ReadData_I;
		static Delegate GetReadData_IHandler ()
		{
			// The managed byte[] from ReadData is copied into a new Java byte array whose
			// reference becomes the Java result.
			return cb_ReadData_I ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) ((env, self, p0) => JNIEnv.NewArray (Peer (env, self).ReadData (p0))));
		}

		public unsafe byte[] ReadData (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("ReadData.(I)[B", this, __args);
			// GetArray copies the returned Java byte[] into a managed array and, with
			// TransferLocalRef, frees the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_SetReadTimeout_I;
		static Delegate GetSetReadTimeout_IHandler ()
		{
			return cb_SetReadTimeout_I ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) ((env, self, p0) => Peer (env, self).SetReadTimeout (p0)));
		}

		public unsafe void SetReadTimeout (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("SetReadTimeout.(I)V", this, __args);
		}

		static Delegate cb_SetWriteTimeout_I;
		static Delegate GetSetWriteTimeout_IHandler ()
		{
			return cb_SetWriteTimeout_I ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) ((env, self, p0) => Peer (env, self).SetWriteTimeout (p0)));
		}

		public unsafe void SetWriteTimeout (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("SetWriteTimeout.(I)V", this, __args);
		}

		static Delegate cb_WriteData_arrayB;
		static Delegate GetWriteData_arrayBHandler ()
		{
			// The handler copies the Java array into a managed byte[] before calling the managed
			// WriteData.
			return cb_WriteData_arrayB ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) ((env, self, p0) =>
				Peer (env, self).WriteData ((byte[]) JNIEnv.GetArray (p0, JniHandleOwnership.DoNotTransfer, typeof (byte)))));
		}

		public unsafe int WriteData (byte[] p0)
		{
			return WriteData ("WriteData.([B)I", p0, 0, 0);
		}

		static Delegate cb_WriteData_arrayBI;
		static Delegate GetWriteData_arrayBIHandler ()
		{
			return cb_WriteData_arrayBI ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) ((env, self, p0, p1) =>
				Peer (env, self).WriteData ((byte[]) JNIEnv.GetArray (p0, JniHandleOwnership.DoNotTransfer, typeof (byte)), p1)));
		}

		public unsafe int WriteData (byte[] p0, int p1)
		{
			// Only p2's slot is unused here, filled with zero.
			return WriteData ("WriteData.([BI)I", p0, p1, 0);
		}

		static Delegate cb_WriteData_arrayBII;
		static Delegate GetWriteData_arrayBIIHandler ()
		{
			return cb_WriteData_arrayBII ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) ((env, self, p0, p1, p2) =>
				Peer (env, self).WriteData ((byte[]) JNIEnv.GetArray (p0, JniHandleOwnership.DoNotTransfer, typeof (byte)), p1, p2)));
		}

		public unsafe int WriteData (byte[] p0, int p1, int p2)
		{
			return WriteData ("WriteData.([BII)I", p0, p1, p2);
		}

		// The three WriteData overloads differ only in how many of (data, p1, p2) the signature takes.
		unsafe int WriteData (string __id, byte[] p0, int p1, int p2)
		{
			// NewArray copies p0 into a new Java byte array held as a local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Three slots serve all three signatures; each signature reads only as many as it
				// declares.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// After the call the Java array's contents are copied back into p0, so bytes the
				// Java side changed reach the caller, then the local reference is freed; both
				// steps are skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_initWithSocket_Landroid_bluetooth_BluetoothSocket_;
		static Delegate GetInitWithSocket_Landroid_bluetooth_BluetoothSocket_Handler ()
		{
			// The BluetoothSocket reference belongs to the calling frame, so it is wrapped without
			// taking ownership.
			return cb_initWithSocket_Landroid_bluetooth_BluetoothSocket_ ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) ((env, self, p0) =>
				Peer (env, self).InitWithSocket (global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothSocket> (p0, JniHandleOwnership.DoNotTransfer))));
		}

		public unsafe void InitWithSocket (global::Android.Bluetooth.BluetoothSocket p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (JavaObject (p0));
			// The Java method name starts with a lowercase i, unlike the managed InitWithSocket,
			// so this string must keep that spelling.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initWithSocket.(Landroid/bluetooth/BluetoothSocket;)V", this, __args);
		}
	}
}
