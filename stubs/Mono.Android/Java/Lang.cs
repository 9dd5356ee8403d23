// Stand-in for Mono.Android's Java.Lang.Object (a managed peer of a Java object on the stand-in Java side)
// and for the Java/Android types that the bindings only name (Java.Lang.Math, Java.IO, Java.Util,
// Android.Graphics.Bitmap, Android.Hardware.Usb.UsbDevice, Android.Bluetooth.BluetoothSocket).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        // A new Java object of the class this type is registered for.
        public Object()
        {
            var name = GetType().GetCustomAttribute<RegisterAttribute>()?.Name ?? "java/lang/Object";
            SetHandle(JavaSide.NewRef(new JavaObject(name)), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Object);

        // A borrowed reference is kept as a reference of this peer's own, as a global reference would be.
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value != IntPtr.Zero && transfer == JniHandleOwnership.DoNotTransfer)
                value = JavaSide.NewRef(JavaSide.Deref(value));
            Handle = value;
            if (JavaSide.Deref(value) is JavaObject o && o.Peer == null)
                o.Peer = this;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);

        // The peer bound to the Java object, else a new one (for an interface, its Register connector's invoker).
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            if ((JavaSide.Deref(handle) as JavaObject)?.Peer is T peer)
            {
                JNIEnv.Release(handle, transfer);
                return peer;
            }
            var type = typeof(T);
            if (type.IsInterface)
                type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector, true);
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        public void Dispose()
        {
            JavaSide.DeleteRef(Handle);
            Handle = IntPtr.Zero;
        }
    }

    public sealed class Math { }
}

namespace Java.IO
{
    public sealed class File { }
}

namespace Java.Util
{
    public sealed class ArrayList { }
}

namespace Android.Graphics
{
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        public Bitmap() { }
        Bitmap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Android.Hardware.Usb
{
    [Register("android/hardware/usb/UsbDevice", DoNotGenerateAcw = true)]
    public sealed class UsbDevice : Java.Lang.Object { }
}

namespace Android.Bluetooth
{
    [Register("android/bluetooth/BluetoothSocket", DoNotGenerateAcw = true)]
    public sealed class BluetoothSocket : Java.Lang.Object { }
}
