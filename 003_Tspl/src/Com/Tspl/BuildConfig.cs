/*
 * Exposes the Java class com/tspl/BuildConfig to .NET code. Its build settings are C# const
 * values: application id "com.tspl", build type "release", Debug false, an empty flavor, version
 * code 1 and version name "1.0". Because they are consts, C# compiles them into each caller, so
 * reading them needs no JNI call. The rest ties the type to its Java peer: a static peer-members
 * table resolves the Java class, the overrides hand that table to the runtime, and the two
 * constructors either wrap an existing handle or create a new Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tspl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/tspl/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.tspl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		/// <summary>
		/// Built once per type for "com/tspl/BuildConfig"; class_ref, the overrides and the
		/// constructor all look up the Java class through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tspl/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Returns the raw JNI class handle from the peer table; 'new' hides the inherited static
		/// member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java object; transfer tells the base constructor whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tspl']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this wrapper, returning here stops a second
			// instance from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object through its no-argument constructor ("()V"), passing
				// GetType() so the actual runtime type is used.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance, which is passed this, so it works
				// on the new object; TransferLocalRef gives the local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
