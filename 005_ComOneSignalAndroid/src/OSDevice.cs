/*
 * Exposes a Java device-state object to C#. Each property getter calls the matching Java getter
 * through the shared _members table and converts the JNI result into a managed string or bool. The
 * reverse path runs through the Get...Handler methods: each builds and caches a delegate to an n_
 * method, so that Java can call into a managed subclass that overrides a property. Each n_ method
 * finds the managed peer for the Java reference and returns its property value, wrapping strings
 * as new Java strings. Every JNI lookup goes through _members, which pairs the Java class name
 * with this managed type.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.OneSignal.Android {

	[global::Android.Runtime.RegisterAttribute ("com/onesignal/OSDevice", DoNotGenerateAcw=true)]
	public partial class OSDevice : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class, as resolved by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// this wrapper takes over the reference.
		/// </summary>
		protected OSDevice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OSDevice () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set here when the object is being activated from an existing
			// Java instance; building another Java object would then leave it unreferenced.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument constructor, whose JNI signature is
			// "()V".
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the wrapper own the local reference that creation returned.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle because the constructor call needs this to already carry its
			// handle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate caches, one per Java getter; each stays null until its handler first runs and
		/// is then reused.
		/// </summary>
		static Delegate cb_getEmailAddress;
		static Delegate cb_getEmailUserId;
		static Delegate cb_isNotificationEnabled;
		static Delegate cb_isSubscribed;
		static Delegate cb_isUserSubscribed;
		static Delegate cb_getPushToken;
		static Delegate cb_getUserId;
		public virtual unsafe string EmailAddress {
			[Register ("getEmailAddress", "()Ljava/lang/String;", "GetGetEmailAddressHandler")]
			get {
				// The lookup key is the Java method name joined to its JNI signature;
				// TransferLocalRef lets GetString release the returned local reference after
				// copying the text.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEmailAddress.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetEmailAddressHandler ()
		{
			// Built on first request: CreateDelegate wraps n_GetEmailAddress so that native code
			// can call it.
			if (cb_getEmailAddress == null)
				cb_getEmailAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmailAddress);
			return cb_getEmailAddress;
		}

		static IntPtr n_GetEmailAddress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller keeps ownership of native__this; the lookup
			// returns the managed peer, including any subclass override.
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString hands the Java caller a new local reference to a copy of the managed
			// string.
			return JNIEnv.NewString (__this.EmailAddress);
		}

		public virtual unsafe string EmailUserId {
			[Register ("getEmailUserId", "()Ljava/lang/String;", "GetGetEmailUserIdHandler")]
			get {
				// Same conversion as EmailAddress: the returned local reference is released once
				// the string is copied.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEmailUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetEmailUserIdHandler ()
		{
			if (cb_getEmailUserId == null)
				cb_getEmailUserId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmailUserId);
			return cb_getEmailUserId;
		}

		static IntPtr n_GetEmailUserId (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of the caller's reference.
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.EmailUserId);
		}

		public virtual unsafe bool IsNotificationEnabled {
			[Register ("isNotificationEnabled", "()Z", "GetIsNotificationEnabledHandler")]
			get {
				// A Java boolean maps straight to bool, so no handle has to be released.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNotificationEnabled.()Z", this, null);
			}
		}

		static Delegate GetIsNotificationEnabledHandler ()
		{
			if (cb_isNotificationEnabled == null)
				cb_isNotificationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNotificationEnabled);
			return cb_isNotificationEnabled;
		}

		/// <summary>
		/// Unlike the string callbacks, no Java object is created for the return value.
		/// </summary>
		static bool n_IsNotificationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsNotificationEnabled;
		}

		public virtual unsafe bool IsSubscribed {
			[Register ("isSubscribed", "()Z", "GetIsSubscribedHandler")]
			get {
				// Same boolean call pattern as IsNotificationEnabled, keyed by its own name and
				// signature.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSubscribed.()Z", this, null);
			}
		}

		static Delegate GetIsSubscribedHandler ()
		{
			if (cb_isSubscribed == null)
				cb_isSubscribed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSubscribed);
			return cb_isSubscribed;
		}

		static bool n_IsSubscribed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSubscribed;
		}

		public virtual unsafe bool IsUserSubscribed {
			[Register ("isUserSubscribed", "()Z", "GetIsUserSubscribedHandler")]
			get {
				// The key "isUserSubscribed.()Z" must match the Java method exactly, or the lookup
				// fails at runtime.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUserSubscribed.()Z", this, null);
			}
		}

		static Delegate GetIsUserSubscribedHandler ()
		{
			if (cb_isUserSubscribed == null)
				cb_isUserSubscribed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUserSubscribed);
			return cb_isUserSubscribed;
		}

		static bool n_IsUserSubscribed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUserSubscribed;
		}

		public virtual unsafe string PushToken {
			[Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")]
			get {
				// The string is copied and the local reference released, as with the other string
				// getters.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPushToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPushTokenHandler ()
		{
			if (cb_getPushToken == null)
				cb_getPushToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushToken);
			return cb_getPushToken;
		}

		static IntPtr n_GetPushToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed override's value reaches Java as a new Java string.
			return JNIEnv.NewString (__this.PushToken);
		}

		public virtual unsafe string UserId {
			[Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				// Same string conversion pattern as the other getters.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId == null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserId);
			return cb_getUserId;
		}

		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.OneSignal.Android.OSDevice __this = global::Java.Lang.Object.GetObject<global::Com.OneSignal.Android.OSDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UserId);
		}

		/// <summary>
		/// The class path here must match the one in the Register attribute; every getter,
		/// constructor and class_ref resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/onesignal/OSDevice", typeof (OSDevice));
	}
}
