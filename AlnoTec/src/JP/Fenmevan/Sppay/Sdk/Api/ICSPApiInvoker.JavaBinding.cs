/*
 * Wraps Java objects that implement the CSPApi interface but have no managed class of their own,
 * and lets managed ICSPApi implementations answer Java calls. Construction checks the handle's
 * type and pins the object's runtime class in a global reference. The methods in ICSPApiInvoker.cs
 * use that reference to resolve and cache their method IDs, and Dispose releases it. Java calls
 * come in through the Get...Handler delegates and n_ callbacks, which return managed results as
 * local JNI handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/CSPApi", DoNotGenerateAcw=true)]
	internal partial class ICSPApiInvoker : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi {

		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/CSPApi", typeof (ICSPApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not the interface. Set in the
		/// constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type fails with an
		/// InvalidCastException that names both classes.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "jp.fenmevan.sppay.sdk.api.CSPApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion keeps a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Class reference of the CSPApi interface itself, used for the type check in Validate.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ICSPApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one so it outlives the current JNI
			// frame; then the local copy is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getDto;
#pragma warning disable 0169
		static Delegate GetGetDtoHandler () {
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDto);
			return cb_getDto;
		}

		static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed Dto becomes a new local reference, which Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Dto);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs stay zero until first use; the members in ICSPApiInvoker.cs fill them from
		/// class_ref.
		/// </summary>
		IntPtr id_getDto;

		static Delegate? cb_getResultDto;
#pragma warning disable 0169
		static Delegate GetGetResultDtoHandler () {
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResultDto);
			return cb_getResultDto;
		}

		static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResultDto);
		}
#pragma warning restore 0169

		IntPtr id_getResultDto;

		static Delegate? cb_execute;
#pragma warning disable 0169
		static Delegate GetExecuteHandler () {
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Execute);
			return cb_execute;
		}

		static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Execute ();
		}
#pragma warning restore 0169

		IntPtr id_execute;

	}
}
