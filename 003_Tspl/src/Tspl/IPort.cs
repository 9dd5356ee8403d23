using Android.Runtime;

using System;
namespace Tspl {
	// Metadata.xml XPath interface reference: path="/api/package[@name='tspl']/interface[@name='IPort']"
	[Register ("tspl/IPort", "", "Tspl.IPortInvoker")]
	public interface IPort : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Managed and Java sides reach each other through the IPortInvoker named in Register. For
		/// each member, the Register entry holds the Java method name, its JNI signature and the
		/// handler connector. All three must agree with the Java interface, and renaming a member
		/// means changing each of them.
		/// </summary>
		bool IsOpen {
			// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='IsOpen' and count(parameter)=0]"
			[Register ("IsOpen", "()Z", "GetIsOpenHandler:Tspl.IPortInvoker, JarBinding")]
			get;
		}
		/// <summary>
		/// Properties bind to Java getter methods, not fields. PortType calls GetPortType with
		/// signature ()Ljava/lang/String;, while IsOpen calls a Java method that is itself named
		/// IsOpen.
		/// </summary>
		string PortType {
			// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='GetPortType' and count(parameter)=0]"
			[Register ("GetPortType", "()Ljava/lang/String;", "GetGetPortTypeHandler:Tspl.IPortInvoker, JarBinding")]
			get;
		}
		string PrinterModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='GetPrinterModel' and count(parameter)=0]"
			[Register ("GetPrinterModel", "()Ljava/lang/String;", "GetGetPrinterModelHandler:Tspl.IPortInvoker, JarBinding")]
			get;
		}
		/// <summary>
		/// The OpenPort and WriteData overloads below are told apart only by their JNI signatures,
		/// so a new overload needs its own signature and handler name. InitWithSocket binds to Java
		/// initWithSocket, the only lower-case Java name here, and the Register string must keep
		/// that casing. IsBLEType is a void method taking a bool, not a property.
		/// </summary>
		string PrinterName {
			// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='GetPrinterName' and count(parameter)=0]"
			[Register ("GetPrinterName", "()Ljava/lang/String;", "GetGetPrinterNameHandler:Tspl.IPortInvoker, JarBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='ClosePort' and count(parameter)=0]"
		[Register ("ClosePort", "()Z", "GetClosePortHandler:Tspl.IPortInvoker, JarBinding")]
		bool ClosePort ();

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='InitPort' and count(parameter)=0]"
		[Register ("InitPort", "()V", "GetInitPortHandler:Tspl.IPortInvoker, JarBinding")]
		void InitPort ();

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='IsBLEType' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("IsBLEType", "(Z)V", "GetIsBLEType_ZHandler:Tspl.IPortInvoker, JarBinding")]
		void IsBLEType (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='OpenPort' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
		[Register ("OpenPort", "(Landroid/hardware/usb/UsbDevice;)Z", "GetOpenPort_Landroid_hardware_usb_UsbDevice_Handler:Tspl.IPortInvoker, JarBinding")]
		bool OpenPort (global::Android.Hardware.Usb.UsbDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='OpenPort' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("OpenPort", "(Ljava/lang/String;)Z", "GetOpenPort_Ljava_lang_String_Handler:Tspl.IPortInvoker, JarBinding")]
		bool OpenPort (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='OpenPort' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("OpenPort", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetOpenPort_Ljava_lang_String_Ljava_lang_String_Handler:Tspl.IPortInvoker, JarBinding")]
		bool OpenPort (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='ReadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("ReadData", "(I)[B", "GetReadData_IHandler:Tspl.IPortInvoker, JarBinding")]
		byte[] ReadData (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='SetReadTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("SetReadTimeout", "(I)V", "GetSetReadTimeout_IHandler:Tspl.IPortInvoker, JarBinding")]
		void SetReadTimeout (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='SetWriteTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("SetWriteTimeout", "(I)V", "GetSetWriteTimeout_IHandler:Tspl.IPortInvoker, JarBinding")]
		void SetWriteTimeout (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='WriteData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("WriteData", "([B)I", "GetWriteData_arrayBHandler:Tspl.IPortInvoker, JarBinding")]
		int WriteData (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='WriteData' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("WriteData", "([BI)I", "GetWriteData_arrayBIHandler:Tspl.IPortInvoker, JarBinding")]
		int WriteData (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='WriteData' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("WriteData", "([BII)I", "GetWriteData_arrayBIIHandler:Tspl.IPortInvoker, JarBinding")]
		int WriteData (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/interface[@name='IPort']/method[@name='initWithSocket' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothSocket']]"
		[Register ("initWithSocket", "(Landroid/bluetooth/BluetoothSocket;)V", "GetInitWithSocket_Landroid_bluetooth_BluetoothSocket_Handler:Tspl.IPortInvoker, JarBinding")]
		void InitWithSocket (global::Android.Bluetooth.BluetoothSocket p0);
	}
}
