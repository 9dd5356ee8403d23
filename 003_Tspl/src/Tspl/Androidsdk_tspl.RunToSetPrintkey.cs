/*
 * Lets managed code and Java call each other's versions of the Androidsdk_tspl command methods,
 * each taking and returning plain ints plus byte and int arrays. Each outbound wrapper copies its
 * managed arrays into new Java arrays and calls the Java method by its JNI name and signature. In
 * a finally block it copies the Java arrays back, so callers see any writes, and then frees the
 * local references. Each inbound pair caches a delegate on first request and routes a Java call to
 * the virtual managed method, copying arrays across in both directions.
 */
using Java.Interop;

namespace Tspl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']"
	public partial class Androidsdk_tspl : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_run' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_run", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_run_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_run (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Each non-null managed array becomes a new Java array holding a copy of its elements,
			// reached through a JNI local reference, so a 4-byte p1 becomes a 4-element Java
			// byte[]. Java works on these copies, not on p1, p2 or p4, which is why the finally
			// block copies them back. The int arguments p0 and p3 need no conversion and go
			// straight into the argument buffer.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			// The try/finally makes the copy-back and reference release run even when the Java
			// method throws and InvokeVirtualInt32Method raises that as a managed exception.
			try {
				// The five slots live on the stack, so the call allocates no heap memory for them.
				// They stay valid only until this method returns, which is enough because the Java
				// call finishes first.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_run.(I[B[BI[I)I", this, __args);
			} finally {
				// A null array produced no Java array, so it is skipped here. Nothing is copied
				// back and there is no reference to free.
				if (p1 != null) {
					// Copying back must come before DeleteLocalRef, because the handle is invalid
					// once deleted. For example, if Java writes 7 into element 0 of its copy of
					// p4, p4[0] reads 7 after this line, which makes the arrays work as in/out
					// parameters.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					// Local references are a limited JNI resource held until the native frame
					// ends, so each one is released as soon as its data is copied back.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// Keeps the managed arrays reachable until after the copy-back, so the collector
				// cannot reclaim them while their contents are still being moved.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of Dalnerix_cmd_tspl_selftest. The runtime
		/// calls it to get the native entry point for Java-to-managed calls of that method. It is
		/// reached only by that name, which is why the unused-member warning is turned off around
		/// it.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_selftest_IarrayBIarrayIHandler ()
		{
			// The delegate is built once and kept in the static field, so later requests return
			// the same instance. The name of the delegate type _JniMarshal_PPILIL_I follows the
			// parameters of n_Dalnerix_cmd_tspl_selftest_IarrayBIarrayI: two pointers, then int,
			// reference, int, reference, with an int result.
			if (cb_dalnerix_cmd_tspl_selftest_IarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_selftest_IarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILIL_I (n_Dalnerix_cmd_tspl_selftest_IarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_selftest_IarrayBIarrayI;
		}

		/// <summary>
		/// Java-to-managed entry point for dalnerix_cmd_tspl_selftest. It receives the JNI
		/// environment, the Java object, and the Java arrays as raw handles. It turns these into
		/// managed values, calls the virtual method so any managed override runs, and then writes
		/// the arrays back to Java.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_selftest_IarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, int p2, nint native_p3)
		{
			// Finds the managed peer for the Java object. DoNotTransfer leaves the handle owned by
			// the caller, so this method must not free it.
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed array, or gives null for a null
			// handle. Writes made by the managed method go to this copy and reach Java only
			// through the CopyArray calls after the call.
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// A virtual call, so an override in a managed subclass handles the Java call instead
			// of the wrapper below.
			int __ret = __this.Dalnerix_cmd_tspl_selftest (p0, p1, p2, p3);
			// Copies the managed results into the caller's Java arrays. A null array is skipped
			// because there is no Java array to write into.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			// The int result goes back to the Java caller unchanged, after all arrays have been
			// copied back.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_selftest' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_selftest", "(I[BI[I)I", "GetDalnerix_cmd_tspl_selftest_IarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_selftest (int p0, byte[]? p1, int p2, int[]? p3)
		{
			// Same marshalling as the run wrapper, with two arrays (p1, p3) and two ints (p0, p2)
			// in the order given by "(I[BI[I)I".
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				// Four slots, one per Java parameter. The ints go in slots 0 and 2 and the arrays
				// in slots 1 and 3.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				// Returns the Java int result. The finally block below still runs first and copies
				// p1 and p3 back.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_selftest.(I[BI[I)I", this, __args);
			} finally {
				// Copy-back comes before release, as in the other wrappers. If a caller passes an
				// int[1] for p3, any value Java stored there appears in p3[0] afterwards.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// Keeps p1 and p3 alive until the Java copies have been read back into them.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Dalnerix_cmd_tspl_set_counter, named in its Register attribute and reached
		/// only by that name. It creates the delegate lazily and caches it in the static field.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayIHandler ()
		{
			// _JniMarshal_PPILLLLIL_I matches the seven Java parameters after the two pointers:
			// int, four references, int, reference, with an int result.
			if (cb_dalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLLLIL_I (n_Dalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_counter. It has seven Java arguments: four byte
		/// arrays, one int array and two ints.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, nint native_p3, nint native_p4, int p5, nint native_p6)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each byte array handle becomes its own managed copy. A null handle stays null and is
			// skipped when results are copied back.
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p4 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p6 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p6, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// Dispatches to the virtual managed method, so a managed override gets the converted
			// arrays.
			int __ret = __this.Dalnerix_cmd_tspl_set_counter (p0, p1, p2, p3, p4, p5, p6);
			// Each non-null array is written back to its own Java array in turn. Java reads its
			// arrays only after this method returns.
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
			// Hands the managed result back to Java.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_set_counter' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]'] and parameter[6][@type='int'] and parameter[7][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_counter", "(I[B[B[B[BI[I)I", "GetDalnerix_cmd_tspl_set_counter_IarrayBarrayBarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_set_counter (int p0, byte[]? p1, byte[]? p2, byte[]? p3, byte[]? p4, int p5, int[]? p6)
		{
			// Five Java arrays are created here, one for each of p1, p2, p3, p4 and p6. Each has
			// the same length and contents as its managed source.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3), native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4), native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			try {
				// Seven slots. The ints p0 and p5 sit in slots 0 and 5, and the arrays fill the
				// rest in parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				// The key must stay in step with "(I[B[B[B[BI[I)I" in the Register attribute,
				// because both name the same Java method.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_counter.(I[B[B[B[BI[I)I", this, __args);
			} finally {
				// Each of the five arrays is copied back and then released, in the same order it
				// was created.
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
				// p6 is the only int array here. Any values Java writes into it reach the caller's
				// p6 through this copy.
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
				// Every array passed in stays reachable until all copy-backs above have finished.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p6);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Dalnerix_cmd_tspl_set_cutter. It shares the _JniMarshal_PPILLIL_I shape
		/// with the head, peel, printkey and reprint handlers, because all use the signature
		/// "(I[B[BI[I)I".
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLIL_I (n_Dalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_cutter. It converts the two byte arrays and the
		/// int array, calls the managed method, and writes all three back.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, int p3, nint native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// A virtual call, so a managed subclass override receives the Java call.
			int __ret = __this.Dalnerix_cmd_tspl_set_cutter (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_set_cutter' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_cutter", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_cutter_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_set_cutter (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Same three-array marshalling as the run wrapper. Only the Java method name in the
			// lookup key differs.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The name before the dot picks dalnerix_cmd_tspl_set_cutter. The signature after
				// it must match the one in the Register attribute.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_cutter.(I[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// Keeps p1, p2 and p4 reachable until their copy-back has finished.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Dalnerix_cmd_tspl_set_gap. Its delegate type _JniMarshal_PPILLLIL_I
		/// reflects three byte arrays, then an int and an int array.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLLIL_I (n_Dalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_gap. Its parameters follow "(I[B[B[BI[I)I" after
		/// the two pointer arguments.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, nint native_p3, int p4, nint native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p5 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p5, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// Calls the virtual managed method, which may be overridden, with managed copies of
			// every array.
			int __ret = __this.Dalnerix_cmd_tspl_set_gap (p0, p1, p2, p3, p4, p5);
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

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_set_gap' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='int'] and parameter[6][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_gap", "(I[B[B[BI[I)I", "GetDalnerix_cmd_tspl_set_gap_IarrayBarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_set_gap (int p0, byte[]? p1, byte[]? p2, byte[]? p3, int p4, int[]? p5)
		{
			// Creates four Java arrays, for p1, p2, p3 and the int array p5.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3), native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// Six slots. The ints p0 and p4 go in slots 0 and 4.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				// The Java int result is returned once the finally block has copied back and
				// released all four arrays.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_gap.(I[B[B[BI[I)I", this, __args);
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
				// The int array p5 is handled last. Its contents come back and its reference is
				// released like the byte arrays above.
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
		/// Connector for Dalnerix_cmd_tspl_set_head. The delegate is cached in its static field, so
		/// the runtime gets the same instance on every request.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLIL_I (n_Dalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_head. Arrays are copied into managed copies
		/// before the call and back to Java after it.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, int p3, nint native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// A virtual call, so a managed override of Dalnerix_cmd_tspl_set_head takes over Java
			// calls to it.
			int __ret = __this.Dalnerix_cmd_tspl_set_head (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_set_head' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_head", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_head_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_set_head (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Builds the Java arrays for p1, p2 and p4. A null argument creates no array.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Dispatch goes through the name-and-signature key, so the matching Java method
				// runs for this object.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_head.(I[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Dalnerix_cmd_tspl_set_peel, built lazily and cached, like the other
		/// handlers in this class.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLIL_I (n_Dalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_peel, with the same conversion and write-back
		/// steps as the cutter and head entries.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, int p3, nint native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// Runs the managed method, or its override, on the peer found above.
			int __ret = __this.Dalnerix_cmd_tspl_set_peel (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_set_peel' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_peel", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_peel_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_set_peel (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Copies the arrays into Java for dalnerix_cmd_tspl_set_peel, in the same layout as
			// the cutter wrapper.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Returns the int from dalnerix_cmd_tspl_set_peel. The array copy-backs in the
				// finally block run before the caller sees it.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_peel.(I[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Dalnerix_cmd_tspl_set_printkey. The runtime asks for it by the name given
		/// in the Register attribute.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLIL_I (n_Dalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_printkey. Changes the managed method makes to p1,
		/// p2 or p4 reach the Java caller through the CopyArray calls after the call.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, int p3, nint native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// A virtual call on the managed peer, so an override in a subclass runs.
			int __ret = __this.Dalnerix_cmd_tspl_set_printkey (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tspl']/class[@name='androidsdk_tspl']/method[@name='dalnerix_cmd_tspl_set_printkey' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int[]']]"
		[global::Android.Runtime.Register ("dalnerix_cmd_tspl_set_printkey", "(I[B[BI[I)I", "GetDalnerix_cmd_tspl_set_printkey_IarrayBarrayBIarrayIHandler")]
		public virtual unsafe int Dalnerix_cmd_tspl_set_printkey (int p0, byte[]? p1, byte[]? p2, int p3, int[]? p4)
		{
			// Creates the Java copies of p1, p2 and p4 for dalnerix_cmd_tspl_set_printkey.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1), native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2), native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The key "dalnerix_cmd_tspl_set_printkey.(I[B[BI[I)I" must match the Java
				// method's name and signature exactly for the lookup to succeed.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("dalnerix_cmd_tspl_set_printkey.(I[B[BI[I)I", this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// Copies the int array back before releasing its reference, so Java's writes are
				// not lost.
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for dalnerix_cmd_tspl_set_reprint. It returns the cached delegate that wraps
		/// n_Dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI.
		/// </summary>
		static System.Delegate GetDalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayIHandler ()
		{
			if (cb_dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI is null)
				cb_dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLIL_I (n_Dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI));
			return cb_dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI;
		}

		/// <summary>
		/// Native entry for dalnerix_cmd_tspl_set_reprint. It converts two byte arrays and an int
		/// array, calls the managed method, and copies the arrays back.
		/// </summary>
		static int n_Dalnerix_cmd_tspl_set_reprint_IarrayBarrayBIarrayI (nint jnienv, nint native__this, int p0, nint native_p1, nint native_p2, int p3, nint native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tspl.Androidsdk_tspl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[]? p4 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
			// Dispatches virtually to Dalnerix_cmd_tspl_set_reprint on the managed peer, so an
			// override receives the converted arguments.
			int __ret = __this.Dalnerix_cmd_tspl_set_reprint (p0, p1, p2, p3, p4);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			// Returns the managed result to Java after all non-null arrays have been written back.
			return __ret;
		}
#pragma warning restore 0169
	}
}
