// Stand-in for Java.Interop (JniPeerMembers, instance methods and fields, argument values) and for
// Mono.Android's TypeManager. Calls go to the stand-in Java side (JavaSide), which records and answers them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable { }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal IntPtr l;
        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed class JniType
    {
        internal JniType(string name) { PeerReference = new JniObjectReference(JavaSide.NewRef(new JavaObject(name))); }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        JniType type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields();
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => type ??= new JniType(JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;
        internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)JavaSide.Invoke(members.JniPeerTypeName, encodedMember, parameters);
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)JavaSide.Invoke(members.JniPeerTypeName, encodedMember, parameters);
        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Invoke(members.JniPeerTypeName, encodedMember, parameters);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            new JniObjectReference(JavaSide.NewRef(JavaSide.Invoke(members.JniPeerTypeName, encodedMember, parameters)));

        // Allocates the Java object; FinishCreateInstance runs its constructor.
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
            new JniObjectReference(JavaSide.NewRef(new JavaObject(members.JniPeerTypeName)));

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
            JavaSide.Invoke(members.JniPeerTypeName, "<init>." + constructorSignature, parameters);
    }

    public sealed class JniInstanceFields
    {
        internal JniInstanceFields() { }
        public int GetInt32Value(string encodedMember, IJavaPeerable self) => (int)JavaSide.Field(self).GetValueOrDefault(encodedMember, 0);
        public sbyte GetSByteValue(string encodedMember, IJavaPeerable self) => (sbyte)JavaSide.Field(self).GetValueOrDefault(encodedMember, (sbyte)0);
        public void SetValue(string encodedMember, IJavaPeerable self, int value) => JavaSide.Field(self)[encodedMember] = value;
        public void SetValue(string encodedMember, IJavaPeerable self, sbyte value) => JavaSide.Field(self)[encodedMember] = value;
    }

    // Maps Java class names to managed types through the per-package lookups that each binding
    // assembly's __TypeRegistrations.RegisterPackages registers.
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();
        [ThreadStatic] static string lastMapping;

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages[packages[i]] = lookups[i];
        }

        // Linear: the generated tables are not in ordinal order, so a binary search would miss names.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            lastMapping = null;
            foreach (var m in mappings)
                if (m.Length > javaType.Length && m[javaType.Length] == ':' && m.StartsWith(javaType, StringComparison.Ordinal))
                    return lastMapping = m.Substring(javaType.Length + 1);
            return null;
        }

        // What the runtime does at start for a binding assembly: run its generated RegisterPackages.
        public static void RegisterAssembly(Assembly assembly) =>
            assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);

        // What the runtime does when a Java object of class javaType reaches managed code. managedName is
        // the name the package's table maps it to (null when no table holds it); the type is null when
        // no loaded assembly defines that name.
        public static Type GetJavaToManagedType(string javaType, out string managedName)
        {
            managedName = null;
            int slash = javaType.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (packages)
                if (slash < 0 || !packages.TryGetValue(javaType.Substring(0, slash), out lookup))
                    return null;
            lastMapping = null;
            var type = lookup(javaType);
            managedName = lastMapping;
            return type;
        }
    }
}
