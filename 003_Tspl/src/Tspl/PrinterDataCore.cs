/*
 * Binds the Java class tspl/PrinterDataCore to .NET through JNI. It exposes five Java instance
 * fields (two int and three byte) as properties, plus two methods that each return a byte array:
 * PrintDataFormat takes a Bitmap and SysCopy takes a list of byte arrays. Each property get or set
 * reads or writes the live Java field through the static _members table, and nothing is cached on
 * the managed side. Each method copies its argument into a Java reference, calls Java, and copies
 * the returned Java array into a new managed byte[]. Handler methods named in the Register
 * attributes let Java reach managed overrides of the two methods through n_ callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

using Android.Graphics;
using Java.Util;
namespace Tspl
{
    // Metadata.xml XPath class reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']"
    [global::Android.Runtime.Register("tspl/PrinterDataCore", DoNotGenerateAcw=true)]
    public partial class PrinterDataCore : global::Java.Lang.Object
    {
        
        // Metadata.xml XPath field reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/field[@name='BitmapWidth']"
        [Register ("BitmapWidth")]
        public int BitmapWidth {
            // Reads the Java int field found by the key "BitmapWidth.I" ("I" is the JNI type code
            // for int) at every access.
            get {
                return _members.InstanceFields.GetInt32Value ("BitmapWidth.I", this);
            }
            set {
                // Writes directly into the Java object, so Java code reading BitmapWidth sees the
                // new value at once.
                _members.InstanceFields.SetValue ("BitmapWidth.I", this, value);
            }
        }
        
        // Metadata.xml XPath field reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/field[@name='CompressMode']"
        [Register ("CompressMode")]
        public sbyte CompressMode {
            // Java byte is signed, so this field maps to sbyte and holds -128 to 127; "B" is the
            // JNI type code for byte.
            get {
                return _members.InstanceFields.GetSByteValue ("CompressMode.B", this);
            }
            set {
                _members.InstanceFields.SetValue ("CompressMode.B", this, value);
            }
        }
        
        // Metadata.xml XPath field reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/field[@name='HalftoneMode']"
        [Register ("HalftoneMode")]
        public sbyte HalftoneMode {
            get {
                return _members.InstanceFields.GetSByteValue ("HalftoneMode.B", this);
            }
            set {
                _members.InstanceFields.SetValue ("HalftoneMode.B", this, value);
            }
        }
        
        // Metadata.xml XPath field reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/field[@name='PrintDataHeight']"
        [Register ("PrintDataHeight")]
        public int PrintDataHeight {
            // PrintDataHeight is an int field read and written through JNI, like BitmapWidth.
            get {
                return _members.InstanceFields.GetInt32Value ("PrintDataHeight.I", this);
            }
            set {
                _members.InstanceFields.SetValue ("PrintDataHeight.I", this, value);
            }
        }
        
        // Metadata.xml XPath field reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/field[@name='ScaleMode']"
        [Register ("ScaleMode")]
        public sbyte ScaleMode {
            // ScaleMode is another signed byte field, limited to -128..127 like CompressMode and
            // HalftoneMode.
            get {
                return _members.InstanceFields.GetSByteValue ("ScaleMode.B", this);
            }
            set {
                _members.InstanceFields.SetValue ("ScaleMode.B", this, value);
            }
        }
        
        /// <summary>
        /// JNI class handle of tspl/PrinterDataCore, taken from the shared _members.
        /// </summary>
        internal static new IntPtr class_ref {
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
        /// Wraps an existing Java PrinterDataCore for the runtime; transfer says whether this
        /// wrapper takes ownership of the reference.
        /// </summary>
        protected PrinterDataCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Shared member table; the field keys such as "ScaleMode.B" and the method keys are
        /// resolved and cached through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("tspl/PrinterDataCore", typeof (PrinterDataCore));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe PrinterDataCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when the runtime has already attached this object to an existing Java
            // instance, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        #region Methods
        /// <summary>
        /// Cached delegates through which Java calls reach managed overrides of PrintDataFormat and
        /// SysCopy; each is built on first request.
        /// </summary>
        static Delegate cb_PrintDataFormat_Landroid_graphics_Bitmap_;
        static Delegate cb_sysCopy_Ljava_util_List_;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/method[@name='PrintDataFormat' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [Register ("PrintDataFormat", "(Landroid/graphics/Bitmap;)[B", "GetPrintDataFormat_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe byte[] PrintDataFormat (global::Android.Graphics.Bitmap p0)
        {
            // "(Landroid/graphics/Bitmap;)[B" means one Bitmap argument and a byte array result.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null bitmap is passed to Java as a null reference, IntPtr.Zero.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("PrintDataFormat.(Landroid/graphics/Bitmap;)[B", this, __args);
                // GetArray copies the Java byte array into a new managed array; TransferLocalRef
                // also releases the local reference Java returned.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Keeps the Bitmap wrapper alive until after the JNI call, so its handle is still
                // valid while Java uses it.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector named in PrintDataFormat's Register attribute, returning one cached delegate
        /// that takes the environment, object and one reference and returns a reference.
        /// </summary>
        static Delegate GetPrintDataFormat_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_PrintDataFormat_Landroid_graphics_Bitmap_ == null)
                cb_PrintDataFormat_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PrintDataFormat_Landroid_graphics_Bitmap_);
            return cb_PrintDataFormat_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Java-to-managed path: it resolves both peers, runs the virtual PrintDataFormat and hands
        /// the result back to Java.
        /// </summary>
        static IntPtr n_PrintDataFormat_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Tspl.PrinterDataCore __this = global::Java.Lang.Object.GetObject<global::Tspl.PrinterDataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bitmap wrapper is looked up without taking ownership, because the reference
            // still belongs to the Java caller.
            global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed bytes into a new Java byte array and returns its
            // reference to the Java caller.
            return JNIEnv.NewArray (__this.PrintDataFormat (p0));
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='PrinterDataCore']/method[@name='sysCopy' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;byte[]&gt;']]"
        [Register ("sysCopy", "(Ljava/util/List;)[B", "GetSysCopy_Ljava_util_List_Handler")]
        public virtual unsafe byte[] SysCopy (global::System.Collections.Generic.IList<byte[]> p0)
        {
            // Builds a local Java List reference from the managed list so it can be passed as the
            // JNI argument.
            var native_p0 = global::Android.Runtime.JavaList<byte[]>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sysCopy.(Ljava/util/List;)[B", this, __args);
                // The Java result is copied into a managed byte[] and its local reference is
                // released.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Frees the local list reference even when the call throws; without this, local
                // references would pile up on the thread's JNI frame.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        static Delegate GetSysCopy_Ljava_util_List_Handler ()
        {
            if (cb_sysCopy_Ljava_util_List_ == null)
                cb_sysCopy_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SysCopy_Ljava_util_List_);
            return cb_sysCopy_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-managed path of sysCopy: the Java list is exposed as an IList&lt;byte[]&gt; and
        /// passed to the virtual SysCopy.
        /// </summary>
        static IntPtr n_SysCopy_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Tspl.PrinterDataCore __this = global::Java.Lang.Object.GetObject<global::Tspl.PrinterDataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle with DoNotTransfer wraps the caller's list and leaves that reference
            // owned by Java.
            global::System.Collections.Generic.IList<byte[]> p0 = global::Android.Runtime.JavaList<byte[]>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed byte[] result is copied into a new Java array and returned to Java.
            return JNIEnv.NewArray (__this.SysCopy (p0));
        }
        #endregion
    }
}
