/*
 * Binds the Java class tspl/Print to .NET through JNI, exposing the Java boolean accessors
 * isBT/setBT, isLzo/setLzo, isUsb/setUsb and isWifi/setWifi as the properties BT, Lzo, Usb and
 * Wifi. Calls from .NET go through the static _members table, which finds each Java method by a
 * "name.signature" key and invokes it on the Java peer. Calls in the other direction, when Java
 * invokes one of these methods on a managed subclass that overrides the property, reach the
 * Register attribute's handler method. That handler builds and caches a delegate to the matching
 * n_ method, which finds the managed peer and calls the virtual property. An instance must hold a
 * Java handle before any property is used, which the public constructor provides.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Java.IO;
namespace Tspl
{
    // Metadata.xml XPath class reference: path="/api/package[@name='tspl']/class[@name='Print']"
    [global::Android.Runtime.Register("tspl/Print", DoNotGenerateAcw=true)]
    public partial class Print : global::Java.Lang.Object
    {

        /// <summary>
        /// Delegates Java uses to call back into the managed BT getter and setter; each stays null
        /// until its handler method first builds it, then the same instance is reused.
        /// </summary>
        static Delegate cb_isBT;
        static Delegate cb_setBT_Z;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='Print']/method[@name='isBT' and count(parameter)=0]"
        public virtual unsafe bool BT {
            // "()Z" is the JNI signature for no arguments returning boolean; GetIsBTHandler is the
            // connector a managed subclass uses to route Java's isBT calls to n_IsBT.
            [Register ("isBT", "()Z", "GetIsBTHandler")]
            get {
                // JniPeerMembers makes a virtual JNI call only when this object's type is Print;
                // for a managed subclass it calls Print's Java isBT non-virtually, so base.BT
                // inside an override does not loop back through n_IsBT.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBT.()Z", this, null);
            }
            [Register ("setBT", "(Z)V", "GetSetBT_ZHandler")]
            set {
                // One stack slot holds the single boolean argument required by "(Z)V"; it lives
                // only for this call, so the setter allocates nothing on the heap.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setBT.(Z)V", this, __args);
            }
        }

        /// <summary>
        /// Connector named in the getter's Register attribute; it returns one cached delegate,
        /// typed as a native signature taking the JNI environment and object and returning boolean.
        /// </summary>
        private static Delegate GetIsBTHandler ()
        {
            if (cb_isBT == null)
                cb_isBT = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBT);
            return cb_isBT;
        }

        /// <summary>
        /// Entry point for Java into managed code: it finds the .NET wrapper for the Java object
        /// and reads the virtual BT, so a managed override supplies the value Java receives.
        /// </summary>
        private static bool n_IsBT (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the handle owned by the Java caller; the wrapper neither frees
            // nor takes over the reference.
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BT;
        }

        private static Delegate GetSetBT_ZHandler ()
        {
            if (cb_setBT_Z == null)
                cb_setBT_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBT_Z);
            return cb_setBT_Z;
        }

        /// <summary>
        /// Java-to-managed path of setBT: the boolean Java passes is assigned to the virtual BT,
        /// which runs any managed override.
        /// </summary>
        private static void n_SetBT_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BT = p0;
        }

        static Delegate cb_isLzo;
        static Delegate cb_setLzo_Z;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='Print']/method[@name='isLzo' and count(parameter)=0]"
        public virtual unsafe bool Lzo {
            // Lzo uses the same pattern as BT, with its own delegate fields, handlers and
            // "isLzo.()Z"/"setLzo.(Z)V" keys; a key mistyped here fails only at call time, when
            // the Java method lookup runs.
            [Register ("isLzo", "()Z", "GetIsLzoHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLzo.()Z", this, null);
            }
            [Register ("setLzo", "(Z)V", "GetSetLzo_ZHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLzo.(Z)V", this, __args);
            }
        }

        private static Delegate GetIsLzoHandler ()
        {
            if (cb_isLzo == null)
                cb_isLzo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLzo);
            return cb_isLzo;
        }

        private static bool n_IsLzo (IntPtr jnienv, IntPtr native__this)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Lzo;
        }

        private static Delegate GetSetLzo_ZHandler ()
        {
            if (cb_setLzo_Z == null)
                cb_setLzo_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLzo_Z);
            return cb_setLzo_Z;
        }

        private static void n_SetLzo_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Lzo = p0;
        }

        /// <summary>
        /// Usb uses the same lazily built delegate pair as BT.
        /// </summary>
        static Delegate cb_isUsb;
        static Delegate cb_setUsb_Z;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='Print']/method[@name='isUsb' and count(parameter)=0]"
        public virtual unsafe bool Usb {
            [Register ("isUsb", "()Z", "GetIsUsbHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUsb.()Z", this, null);
            }
            [Register ("setUsb", "(Z)V", "GetSetUsb_ZHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setUsb.(Z)V", this, __args);
            }
        }

        private static Delegate GetIsUsbHandler ()
        {
            if (cb_isUsb == null)
                cb_isUsb = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUsb);
            return cb_isUsb;
        }

        private static bool n_IsUsb (IntPtr jnienv, IntPtr native__this)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Usb;
        }

        private static Delegate GetSetUsb_ZHandler ()
        {
            if (cb_setUsb_Z == null)
                cb_setUsb_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUsb_Z);
            return cb_setUsb_Z;
        }

        private static void n_SetUsb_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Usb = p0;
        }

        /// <summary>
        /// Wifi uses the same pattern as BT, with setWifi taking a boolean and returning void.
        /// </summary>
        static Delegate cb_isWifi;
        static Delegate cb_setWifi_Z;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='Print']/method[@name='isWifi' and count(parameter)=0]"
        public virtual unsafe bool Wifi {
            [Register ("isWifi", "()Z", "GetIsWifiHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isWifi.()Z", this, null);
            }
            [Register ("setWifi", "(Z)V", "GetSetWifi_ZHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setWifi.(Z)V", this, __args);
            }
        }

        private static Delegate GetIsWifiHandler ()
        {
            if (cb_isWifi == null)
                cb_isWifi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWifi);
            return cb_isWifi;
        }

        private static bool n_IsWifi (IntPtr jnienv, IntPtr native__this)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Wifi;
        }

        private static Delegate GetSetWifi_ZHandler ()
        {
            if (cb_setWifi_Z == null)
                cb_setWifi_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWifi_Z);
            return cb_setWifi_Z;
        }

        private static void n_SetWifi_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Tspl.Print __this = global::Java.Lang.Object.GetObject<global::Tspl.Print> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Wifi = p0;
        }
        
        /// <summary>
        /// JNI class handle of tspl/Print, read from the shared _members; `new` hides the member of
        /// the same name on the base type.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Interop base class the member table it uses to resolve calls for this
        /// type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType describe the Java class and .NET type where this
        /// binding ends, so the runtime can tell Print itself apart from a managed subclass of it.
        /// </summary>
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
        /// Used by the runtime to wrap a Java object that already exists, such as the one GetObject
        /// resolves in the n_ methods; transfer says who owns the passed reference.
        /// </summary>
        protected Print (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Member table shared by every Print instance; it caches Java method lookups under keys
        /// like "isBT.()Z".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("tspl/Print", typeof (Print));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe Print () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set when the runtime builds this object for a Java instance;
            // creating a second Java object would then be wrong, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() lets a managed subclass get an instance of its own Java class
                // rather than plain tspl/Print.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The handle must be set before FinishCreateInstance, which runs the Java
                // no-argument constructor on this peer; TransferLocalRef lets the wrapper take
                // over and release the local reference.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
