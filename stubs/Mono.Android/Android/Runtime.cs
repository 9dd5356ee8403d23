// Stand-in for Mono.Android's Android.Runtime: the binding attributes, JNIEnv's array and string marshalling
// and the helpers that 003, 005 and 002's Resource designer call. JNI references are handles into the
// stand-in Java side (Java.Interop.JavaSide); arrays are copied into and out of it as JNI does.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class JNIEnv
    {
        public static IntPtr NewArray(byte[] array) => JavaSide.NewRef(array?.Clone());
        public static IntPtr NewArray(int[] array) => JavaSide.NewRef(array?.Clone());
        public static void CopyArray(IntPtr src, byte[] dest) => Copy((Array)JavaSide.Deref(src), dest);
        public static void CopyArray(IntPtr src, int[] dest) => Copy((Array)JavaSide.Deref(src), dest);
        public static void CopyArray(byte[] src, IntPtr dest) => Copy(src, (Array)JavaSide.Deref(dest));
        public static void CopyArray(int[] src, IntPtr dest) => Copy(src, (Array)JavaSide.Deref(dest));
        public static void DeleteLocalRef(IntPtr handle) => JavaSide.DeleteRef(handle);

        static void Copy(Array from, Array to) => Array.Copy(from, to, Math.Min(from.Length, to.Length));

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var java = (Array)JavaSide.Deref(array_ptr);
            var result = Array.CreateInstance(element_type, java.Length);
            Array.Copy(java, result, java.Length);
            Release(array_ptr, transfer);
            return result;
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = (string)JavaSide.Deref(value);
            Release(value, transfer);
            return s;
        }

        public static IntPtr NewString(string text) => JavaSide.NewRef(text);

        internal static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JavaSide.DeleteRef(handle);
        }
    }

    public static class JNINativeWrapper
    {
        // On a phone the wrapper routes exceptions back to Java; off a phone no Java frame calls it.
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => JavaSide.NewRef(items == null ? null : new List<T>(items));

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var list = new List<T>((IEnumerable<T>)JavaSide.Deref(handle));
            JNIEnv.Release(handle, transfer);
            return list;
        }
    }

    public static class ResourceIdManager
    {
        // Renumbers library resource ids to the app's; off a phone no library carries resource ids.
        public static void UpdateIdValues() { }
    }
}
