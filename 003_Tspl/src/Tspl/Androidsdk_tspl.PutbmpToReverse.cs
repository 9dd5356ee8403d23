/*
 * Binds several Java instance methods, each taking an int, a run of byte arrays, another int and
 * an int array and returning an int, onto the managed class Androidsdk_tspl. Each public virtual
 * method copies its managed arrays into new Java arrays, calls the Java method through _members,
 * then copies the Java contents back into the managed arrays so the caller sees what Java wrote.
 * In the other direction, Java reaches a managed override through a static n_ callback. A getter
 * builds that callback's delegate once and keeps it in a static cb_ field, and the getter is named
 * in the Register attribute. Each callback copies the Java arrays in, runs the override and copies
 * the arrays back out.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tspl {
    public partial class Androidsdk_tspl : global::Java.Lang.Object {

        /// <summary>
        /// Entry point that Java calls when a managed subclass overrides dalnerix_cmd_tspl_putbmp.
        /// Each Java array is copied into a fresh managed array and the override runs on those
        /// copies. Only the copy-back afterwards lets the Java caller see anything the override
        /// wrote.
        /// </summary>
        static int n_Dalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, int p5, IntPtr native_p6)
        {
            // Resolves the Java receiver to its managed peer, which is the object whose override
            // runs. DoNotTransfer leaves ownership of native__this with the Java caller, so this
            // method must not release that handle.
            global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java array gives a null managed array. The null checks after the call depend
            // on this and skip the copy-back for it.
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
            int[] p6 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (int));
            // Dispatch is virtual, so a subclass override is the code that runs. The ints p0 and
            // p5 go by value, and nothing written to them reaches Java.
            int __ret = __this.Dalnerix_cmd_tspl_putbmp (p0, p1, p2, p3, p4, p5, p6);
            // CopyArray takes the source first, so here managed contents overwrite the Java array.
            // This must happen before the return, because Java reads its arrays as soon as this
            // callback ends.
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
            if (p4 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
            if (p6 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
            // The override's int is handed back to Java unchanged, after every non-null array has
            // been written back.
            return __ret;
        }

        [Register ("dalnerix_cmd_tspl_putbmp", "(I[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_putbmp_IarrayBarrayBarrayBarrayBIarrayIHandler")]
        public virtual unsafe int Dalnerix_cmd_tspl_putbmp (int p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, int p5, int[] p6)
        {
            // The id joins the method name and the JNI signature with a dot and must match the
            // Register attribute exactly for the Java method lookup to succeed.
            const string __id = "dalnerix_cmd_tspl_putbmp.(I[B[B[B[BI[I)I";
            // Creates a separate Java array holding a copy of p1 and returns a local reference to
            // it. Anything Java writes lands in this copy and reaches p1 only through the copy in
            // the finally block.
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
            IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
            IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
            IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
            // The finally block runs whether the Java call returns or throws. Either way the
            // arrays are copied back and the local references are released.
            try {
                // Holds one slot for each of the seven Java parameters. The memory sits on this
                // stack frame, so it is valid only for the duration of the invocation below.
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                // A slot's index must equal the parameter's position in the signature. For
                // example, slot 5 carries the int p5 between the fourth byte array at slot 4 and
                // the int array at slot 6. Swapping any two slots would hand Java values of the
                // wrong type.
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (native_p3);
                __args [4] = new JniArgumentValue (native_p4);
                __args [5] = new JniArgumentValue (p5);
                __args [6] = new JniArgumentValue (native_p6);
                // Invokes the Java method virtually, so a Java-side override of
                // dalnerix_cmd_tspl_putbmp runs instead of the base implementation. The int it
                // returns is passed through unchanged.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // Copying runs Java to managed here, so p1 receives whatever the Java method left
                // in its array. Null inputs had no Java array to copy from, so they are skipped.
                if (p1 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    // The release follows the copy because the handle is no longer valid once its
                    // reference is deleted. Releasing each reference keeps repeated calls from
                    // filling the JNI local reference table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                if (p2 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                }
                if (p3 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
                }
                if (p4 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
                }
                if (p6 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
                }
                // Keeps the managed arrays reachable until after the Java call and the copy-back
                // have finished with them.
                global::System.GC.KeepAlive (p1);
                global::System.GC.KeepAlive (p2);
                global::System.GC.KeepAlive (p3);
                global::System.GC.KeepAlive (p4);
                global::System.GC.KeepAlive (p6);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Java asks for this getter by the name given in the Register attribute. The first call
        /// wraps n_Dalnerix_cmd_tspl_putpcx in a delegate and stores it in the static field, and
        /// later calls return that same delegate.
        /// </summary>
        static Delegate GetDalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayIHandler ()
        {
            // The cast must match the callback's parameter list: two pointers, an int, four
            // handles, an int and a handle, returning an int. The cached delegate keeps the
            // callback alive for as long as Java may call it.
            if (cb_dalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayI == null)
                cb_dalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLIL_I) n_Dalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayI);
            return cb_dalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayI;
        }

        /// <summary>
        /// Runs when Java calls dalnerix_cmd_tspl_putpcx on an object whose managed class overrides
        /// it. It has the same shape as the putbmp callback above: copy the arrays in, call the
        /// override, write the arrays back.
        /// </summary>
        static int n_Dalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, int p5, IntPtr native_p6)
        {
            // The managed peer is looked up without taking ownership of the Java handle.
            global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The trailing int array is marshalled like the byte arrays, so an override can pass
            // values back to Java through its elements.
            int[] p6 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (int));
            // The override gets managed copies of the arrays. Writes to them reach Java only
            // through the copy-back that follows.
            int __ret = __this.Dalnerix_cmd_tspl_putpcx (p0, p1, p2, p3, p4, p5, p6);
            // If the override throws, execution never reaches these copy-backs, and the Java
            // arrays keep their earlier contents.
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
            if (p4 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
            if (p6 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
            // The return value passes straight through to the Java caller.
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The signature matches putbmp's, (I[B[B[B[BI[I)I, so the two methods marshal identically
        /// and differ only in the Java method they name.
        /// </summary>
        [Register ("dalnerix_cmd_tspl_putpcx", "(I[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_putpcx_IarrayBarrayBarrayBarrayBIarrayIHandler")]
        public virtual unsafe int Dalnerix_cmd_tspl_putpcx (int p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, int p5, int[] p6)
        {
            // The name and signature pair used to find the Java method at call time.
            const string __id = "dalnerix_cmd_tspl_putpcx.(I[B[B[B[BI[I)I";
            // Each non-null managed array becomes a fresh Java array that holds a copy of its
            // elements.
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
            IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
            IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
            IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
            try {
                // There are seven slots, one for each parameter in the signature, and they are
                // filled in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (native_p3);
                __args [4] = new JniArgumentValue (native_p4);
                __args [5] = new JniArgumentValue (p5);
                __args [6] = new JniArgumentValue (native_p6);
                // The Java method runs through virtual dispatch, and its int result becomes this
                // method's result.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // After the call, each Java array is read back into its managed array before its
                // local reference is freed.
                if (p1 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                if (p2 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                }
                if (p3 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
                }
                if (p4 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
                }
                if (p6 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
                }
                // Prevents the managed arrays from being collected while the native copies are
                // still being read back into them.
                global::System.GC.KeepAlive (p1);
                global::System.GC.KeepAlive (p2);
                global::System.GC.KeepAlive (p3);
                global::System.GC.KeepAlive (p4);
                global::System.GC.KeepAlive (p6);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the qrcode callback delegate on first use and caches it, so every later request
        /// from Java gets the same instance.
        /// </summary>
        static Delegate GetDalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler ()
        {
            // The cast lists two pointers, an int, eleven handles, an int and a handle, returning
            // an int, which matches the thirteen values the callback receives after the two
            // pointers.
            if (cb_dalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI == null)
                cb_dalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLLLLLLLIL_I) n_Dalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI);
            return cb_dalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI;
        }

        /// <summary>
        /// This callback takes the longest parameter list in the class: p0, ten byte arrays p1 to
        /// p10, the int p11 and the int array p12.
        /// </summary>
        static int n_Dalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, IntPtr native_p8, IntPtr native_p9, IntPtr native_p10, int p11, IntPtr native_p12)
        {
            // The receiver handle stays owned by the Java caller.
            global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p5 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p6 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p7 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p8 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p8, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p9 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p9, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p10 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p10, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // p12 comes after the int p11, so it is the thirteenth value in both the signature and
            // the argument list.
            int[] p12 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p12, JniHandleOwnership.DoNotTransfer, typeof (int));
            // The override receives all thirteen values in signature order. p0 and p11 are plain
            // ints and are not written back.
            int __ret = __this.Dalnerix_cmd_tspl_qrcode (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12);
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
            if (p4 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
            if (p5 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
            if (p6 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
            if (p7 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p7, native_p7);
            if (p8 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p8, native_p8);
            if (p9 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p9, native_p9);
            if (p10 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p10, native_p10);
            // The int array goes back last. Null arrays were never copied in and are not written
            // back.
            if (p12 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p12, native_p12);
            return __ret;
        }
#pragma warning restore 0169

        [Register ("dalnerix_cmd_tspl_qrcode", "(I[B[B[B[B[B[B[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_qrcode_IarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBarrayBIarrayIHandler")]
        public virtual unsafe int Dalnerix_cmd_tspl_qrcode (int p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5, byte[] p6, byte[] p7, byte[] p8, byte[] p9, byte[] p10, int p11, int[] p12)
        {
            // The lookup id must use the same signature string as the attribute above.
            const string __id = "dalnerix_cmd_tspl_qrcode.(I[B[B[B[B[B[B[B[B[B[BI[I)I";
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
            IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
            IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
            IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
            IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
            IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewArray (p7);
            IntPtr native_p8 = global::Android.Runtime.JNIEnv.NewArray (p8);
            IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewArray (p9);
            IntPtr native_p10 = global::Android.Runtime.JNIEnv.NewArray (p10);
            // There are eleven Java arrays in all, one for each byte array and one for the int
            // array. The two int parameters need none.
            IntPtr native_p12 = global::Android.Runtime.JNIEnv.NewArray (p12);
            try {
                // The thirteen slots line up with the signature, with indexes 0 to 12 equal to
                // parameter positions.
                JniArgumentValue* __args = stackalloc JniArgumentValue [13];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (native_p3);
                __args [4] = new JniArgumentValue (native_p4);
                __args [5] = new JniArgumentValue (native_p5);
                __args [6] = new JniArgumentValue (native_p6);
                __args [7] = new JniArgumentValue (native_p7);
                __args [8] = new JniArgumentValue (native_p8);
                __args [9] = new JniArgumentValue (native_p9);
                __args [10] = new JniArgumentValue (native_p10);
                // Slot 11 is the second plain int, placed between the last byte array at slot 10
                // and the int array at slot 12.
                __args [11] = new JniArgumentValue (p11);
                __args [12] = new JniArgumentValue (native_p12);
                // The call passes all thirteen slots, and Java reads them according to the
                // signature.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // Each array goes through the same steps: copy Java contents back, then delete the
                // local reference. With eleven arrays per call, releasing the references matters
                // under frequent use.
                if (p1 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                if (p2 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                }
                if (p3 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
                }
                if (p4 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
                }
                if (p5 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
                }
                if (p6 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
                }
                if (p7 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p7, p7);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
                }
                if (p8 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p8, p8);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
                }
                if (p9 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p9, p9);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
                }
                if (p10 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p10, p10);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p10);
                }
                // The int array is read back like the byte arrays, so values Java stores in it
                // become visible to the managed caller.
                if (p12 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p12, p12);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
                }
                // The KeepAlive calls mark the point up to which every managed array must stay
                // reachable, which is after the final copy-back.
                global::System.GC.KeepAlive (p1);
                global::System.GC.KeepAlive (p2);
                global::System.GC.KeepAlive (p3);
                global::System.GC.KeepAlive (p4);
                global::System.GC.KeepAlive (p5);
                global::System.GC.KeepAlive (p6);
                global::System.GC.KeepAlive (p7);
                global::System.GC.KeepAlive (p8);
                global::System.GC.KeepAlive (p9);
                global::System.GC.KeepAlive (p10);
                global::System.GC.KeepAlive (p12);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Java looks up this delegate getter by the name given in the reference method's Register
        /// attribute. It creates the delegate once and caches it.
        /// </summary>
        static Delegate GetDalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayIHandler ()
        {
            if (cb_dalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayI == null)
                cb_dalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLIL_I) n_Dalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayI);
            return cb_dalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayI;
        }

        /// <summary>
        /// This callback takes three byte arrays instead of four, so the plain int is p4 and the
        /// int array is p5.
        /// </summary>
        static int n_Dalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
        {
            global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // In the managed call the int array is the sixth parameter, p5.
            int[] p5 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
            // Writes the override makes to p1, p2, p3 or p5 reach Java only through the copy-backs
            // below.
            int __ret = __this.Dalnerix_cmd_tspl_reference (p0, p1, p2, p3, p4, p5);
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
            if (p5 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
            return __ret;
        }
#pragma warning restore 0169

        [Register ("dalnerix_cmd_tspl_reference", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_reference_IarrayBarrayBarrayBIarrayIHandler")]
        public virtual unsafe int Dalnerix_cmd_tspl_reference (int p0, byte[] p1, byte[] p2, byte[] p3, int p4, int[] p5)
        {
            const string __id = "dalnerix_cmd_tspl_reference.(I[B[B[BI[I)I";
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
            IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
            // The int p4 needs no Java array, so only the four array parameters are converted.
            IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
            try {
                // Six slots match the six parameters. Slot 4 holds the int p4 and slot 5 holds the
                // int array.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (native_p3);
                // The plain int is passed by value and has nothing to copy back.
                __args [4] = new JniArgumentValue (p4);
                __args [5] = new JniArgumentValue (native_p5);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // Java's contents are read back before the local reference is deleted, and null
                // arrays are skipped.
                if (p1 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                if (p2 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                }
                if (p3 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
                }
                // The int array goes through the same read-back and release as the byte arrays.
                if (p5 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
                }
                global::System.GC.KeepAlive (p1);
                global::System.GC.KeepAlive (p2);
                global::System.GC.KeepAlive (p3);
                global::System.GC.KeepAlive (p5);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the delegate that Java calls for managed overrides of
        /// dalnerix_cmd_tspl_reverse and reuses it afterwards.
        /// </summary>
        static Delegate GetDalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayIHandler ()
        {
            if (cb_dalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayI == null)
                cb_dalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLLLIL_I) n_Dalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayI);
            return cb_dalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayI;
        }

        /// <summary>
        /// This callback has five byte arrays, so the plain int falls at p6 and the int array at
        /// p7.
        /// </summary>
        static int n_Dalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, int p6, IntPtr native_p7)
        {
            global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p5 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
            int[] p7 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (int));
            // The override sees p6 by value. Its arrays are managed copies, which are written back
            // only if this call returns normally.
            int __ret = __this.Dalnerix_cmd_tspl_reverse (p0, p1, p2, p3, p4, p5, p6, p7);
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
            if (p4 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
            if (p5 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
            if (p7 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p7, native_p7);
            return __ret;
        }
#pragma warning restore 0169

        [Register ("dalnerix_cmd_tspl_reverse", "(I[B[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_reverse_IarrayBarrayBarrayBarrayBarrayBIarrayIHandler")]
        public virtual unsafe int Dalnerix_cmd_tspl_reverse (int p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5, int p6, int[] p7)
        {
            const string __id = "dalnerix_cmd_tspl_reverse.(I[B[B[B[B[BI[I)I";
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
            IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
            IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
            IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
            IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewArray (p7);
            try {
                // The eight slots are filled in signature order: p0 at 0, the byte arrays at 1 to
                // 5, p6 at 6 and the int array at 7.
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (native_p3);
                __args [4] = new JniArgumentValue (native_p4);
                __args [5] = new JniArgumentValue (native_p5);
                // The plain int sits at slot 6, just before the int array, as the signature
                // requires.
                __args [6] = new JniArgumentValue (p6);
                __args [7] = new JniArgumentValue (native_p7);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                if (p1 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                if (p2 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                }
                if (p3 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
                }
                if (p4 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
                }
                if (p5 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
                }
                // The int array is copied back into p7 and then its reference is released.
                if (p7 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p7, p7);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
                }
                global::System.GC.KeepAlive (p1);
                global::System.GC.KeepAlive (p2);
                global::System.GC.KeepAlive (p3);
                global::System.GC.KeepAlive (p4);
                global::System.GC.KeepAlive (p5);
                global::System.GC.KeepAlive (p7);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// This getter serves dalnerix_cmd_tspl_run and has the same create-once, cache-and-return
        /// pattern as the other getters.
        /// </summary>
        static Delegate GetDalnerix_cmd_tspl_run_IarrayBarrayBIarrayIHandler ()
        {
            // The cast lists two pointers, an int, two handles, an int and a handle, returning an
            // int, matching the five values the run callback receives after the two pointers.
            if (cb_dalnerix_cmd_tspl_run_IarrayBarrayBIarrayI == null)
                cb_dalnerix_cmd_tspl_run_IarrayBarrayBIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_I) n_Dalnerix_cmd_tspl_run_IarrayBarrayBIarrayI);
            return cb_dalnerix_cmd_tspl_run_IarrayBarrayBIarrayI;
        }

        /// <summary>
        /// This is the shortest callback in the class: p0, two byte arrays, the int p3 and the int
        /// array p4.
        /// </summary>
        static int n_Dalnerix_cmd_tspl_run_IarrayBarrayBIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
        {
            global::Tspl.Androidsdk_tspl __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The int array is the fifth value and follows the int p3.
            int[] p4 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (int));
            // The managed override runs on copies of the Java arrays.
            int __ret = __this.Dalnerix_cmd_tspl_run (p0, p1, p2, p3, p4);
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
            // The int array is written back last, so any values the override placed in it reach
            // the Java caller.
            if (p4 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
            // The override's result returns to Java only after all non-null arrays have been
            // written back.
            return __ret;
        }
#pragma warning restore 0169

    }
}
