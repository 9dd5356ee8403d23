// Stand-in for the Java VM behind JNI: holds the Java values that JNI references point to (arrays, strings,
// lists, objects), runs each Java method call by recording it and answering with what a caller registered
// for that class and method (JavaSide.Answer), else the return type's default value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Java.Interop
{
    // One call that reached the Java side. Args hold the Java-side values: int, bool, sbyte, string, and the
    // Java arrays themselves (byte[], int[]), so an answer that writes into one is seen by the caller.
    public sealed class JavaCall
    {
        internal JavaCall(string javaClass, string method, string signature, object[] args) { Class = javaClass; Method = method; Signature = signature; Args = args; }
        public string Class { get; }
        public string Method { get; }
        public string Signature { get; }
        public object[] Args { get; }
        public object Result { get; internal set; }

        public override string ToString() =>
            $"{Class}.{Method}{Signature} ({string.Join(", ", Args.Select(Show))})" + (Signature.EndsWith(")V") ? "" : " -> " + Show(Result));

        static string Show(object v) => v switch
        {
            null => "null",
            string s => "\"" + s + "\"",
            bool z => z ? "true" : "false",
            byte[] a => Show(a),
            IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]",
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString()
        };

        // Text as b"...", other bytes as hex; trailing zero bytes as their count (byte[64] when all zero).
        static string Show(byte[] a)
        {
            int n = a.Length;
            while (n > 0 && a[n - 1] == 0)
                n--;
            if (n == 0 && a.Length > 0)
                return $"byte[{a.Length}]";
            var used = a.Take(n);
            string body = used.All(c => c >= 32 && c < 127 || c == 10 || c == 13 || c == 9)
                ? "b\"" + new string(used.Select(c => (char)c).ToArray()).Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t") + "\""
                : "[" + string.Join(" ", used.Select(c => c.ToString("X2"))) + "]";
            return n == a.Length ? body : $"{body}+{a.Length - n}x00";
        }
    }

    // A Java object: its class, its fields and the managed peer bound to it.
    sealed class JavaObject
    {
        public JavaObject(string javaClass) { Class = javaClass; }
        public string Class { get; }
        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object>();
        public Java.Lang.Object Peer { get; set; }
        public override string ToString() => Class;
    }

    public static class JavaSide
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly List<JavaCall> calls = new List<JavaCall>();
        static readonly Dictionary<string, Func<JavaCall, object>> answers = new Dictionary<string, Func<JavaCall, object>>();
        static long lastRef = 0x1000;

        // When set, each call is written to it as one line.
        public static TextWriter Echo { get; set; }

        public static IReadOnlyList<JavaCall> Calls { get { lock (gate) return calls.ToArray(); } }

        // javaClass is the JNI name ("tspl/androidsdk_tspl"), method the Java method name ("getUserId").
        public static void Answer(string javaClass, string method, Func<JavaCall, object> answer) { lock (gate) answers[javaClass + "." + method] = answer; }
        public static void Answer(string javaClass, string method, object value) => Answer(javaClass, method, _ => value);

        public static void Reset() { lock (gate) { calls.Clear(); answers.Clear(); } }

        internal static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate)
            {
                var handle = new IntPtr(++lastRef);
                refs[handle] = value;
                return handle;
            }
        }

        internal static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
                return refs.TryGetValue(handle, out var v) ? v : throw new InvalidOperationException($"JNI reference 0x{handle:x} is not valid");
        }

        internal static void DeleteRef(IntPtr handle) { lock (gate) refs.Remove(handle); }

        internal static Dictionary<string, object> Field(IJavaPeerable self) => ((JavaObject)Deref(((IJavaObject)self).Handle)).Fields;

        internal static unsafe object Invoke(string javaClass, string encodedMember, JniArgumentValue* args)
        {
            int dot = encodedMember.IndexOf('.');
            string name = encodedMember.Substring(0, dot), sig = encodedMember.Substring(dot + 1);
            var types = ParameterTypes(sig);
            var values = new object[types.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = types[i] switch { "I" => args[i].i, "Z" => args[i].z, "B" => args[i].b, _ => Deref(args[i].l) };
            var call = new JavaCall(javaClass, name, sig, values);
            Func<JavaCall, object> answer;
            lock (gate)
                answers.TryGetValue(javaClass + "." + name, out answer);
            object result = answer?.Invoke(call);
            call.Result = sig[sig.IndexOf(')') + 1] switch
            {
                'I' => Convert.ToInt32(result ?? 0, CultureInfo.InvariantCulture),
                'Z' => Convert.ToBoolean(result ?? false, CultureInfo.InvariantCulture),
                'B' => Convert.ToSByte(result ?? 0, CultureInfo.InvariantCulture),
                'V' => null,
                _ => result
            };
            lock (gate)
                calls.Add(call);
            Echo?.WriteLine(call);
            return call.Result;
        }

        static List<string> ParameterTypes(string sig)
        {
            var list = new List<string>();
            for (int i = 1; sig[i] != ')';)
            {
                int start = i;
                while (sig[i] == '[')
                    i++;
                i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
                list.Add(sig.Substring(start, i - start));
            }
            return list;
        }
    }
}
