/*
 * Lets managed code call Java objects of four account classes through JNI, one invoker class per
 * Java type, all four built the same way. Construction checks that the handle is an instance of
 * the class named in Register, then keeps a global reference to the object's runtime class. Dto,
 * ResultDto and Execute look up their Java method ID against that reference on first use and call
 * getDto, getResultDto or execute. The static n_ methods and their cached delegates carry calls
 * the other way, from Java back into the managed peer. Each invoker owns its class reference until
 * Dispose releases it.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account {
	/// <summary>
	/// Register binds this invoker to the Java type named in it, and DoNotGenerateAcw means no
	/// Java-side wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountDelete", DoNotGenerateAcw=true)]
	internal class ICSPAccountDeleteInvoker : global::Java.Lang.Object, ICSPAccountDelete
	{
		/// <summary>
		/// Peer-member table keyed by the JNI type name; it resolves the registered Java class and
		/// records the managed type used as ThresholdType.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountDelete", typeof (ICSPAccountDeleteInvoker));

		/// <summary>
		/// Reference to the registered Java class itself, used only by Validate for the instance
		/// check; method lookups go through class_ref instead.
		/// </summary>
		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance runtime class rather than the registered class, so base-class
		/// member lookups resolve against the actual Java class of the wrapped object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, which may be a subclass of the
		/// registered one. It is set in the constructor, released in Dispose, and IntPtr.Zero means
		/// released.
		/// </summary>
		private IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a handle, with transfer deciding who releases the JNI
		/// reference.
		/// </summary>
		public static ICSPAccountDelete? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICSPAccountDelete> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, before the base takes the handle. A handle
		/// whose Java class is not the registered class or a subclass raises InvalidCastException
		/// naming its actual Java class.
		/// </summary>
		private static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'jp.fenmevan.sppay.sdk.api.account.CSPAccountDelete'.");
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose call skips the delete and
		/// frees the global reference only once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is checked by Validate before the base constructor stores it, so an invoker
		/// never exists around an object of the wrong class.
		/// </summary>
		public ICSPAccountDeleteInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that stops being valid when the current JNI
			// frame ends. Promoting it to a global reference lets later method calls on this
			// invoker use it, and deleting the local one keeps the thread's local-reference table
			// from filling up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate shared by every instance for Java-to-managed calls of getDto; it stays null
		/// until GetGetDtoHandler first runs.
		/// </summary>
		private static Delegate? cb_getDto;
		/// <summary>
		/// Method ID cached per instance because it is looked up against this instance's class_ref;
		/// IntPtr.Zero means not looked up yet.
		/// </summary>
		private IntPtr id_getDto;
		public Java.Lang.Object? Dto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				// The signature "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;" means no arguments and an
				// object of that class returned; a lookup that finds no match fails here on first
				// access.
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// wrapper to release. The result comes back as a plain Java.Lang.Object, not a
				// typed DTO wrapper.
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Builds the marshalling delegate for n_GetDto once and reuses it for all later requests.
		/// </summary>
		private static Delegate GetGetDtoHandler ()
		{
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDto);
			return cb_getDto;
		}

		/// <summary>
		/// Entry point for Java calling getDto on the managed peer. DoNotTransfer leaves the native
		/// this reference owned by the caller, and the property value is returned as a fresh local
		/// JNI handle for Java to own.
		/// </summary>
		private static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			// The null-forgiving operator assumes a managed peer exists for native__this, and
			// Unsafe.As casts without a runtime type check.
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountDelete> (Java.Lang.Object.GetObject<ICSPAccountDelete> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).Dto);
		}

		/// <summary>
		/// Same scheme as the Dto members: shared delegate for Java-to-managed calls and a
		/// per-instance method ID filled on first use.
		/// </summary>
		private static Delegate? cb_getResultDto;
		private IntPtr id_getResultDto;
		public Java.Lang.Object? ResultDto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				// Signature "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;" is a no-argument
				// method returning an object of that class.
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetResultDtoHandler ()
		{
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultDto);
			return cb_getResultDto;
		}

		/// <summary>
		/// Java-to-managed entry for getResultDto, with the same ownership rules as n_GetDto.
		/// </summary>
		private static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountDelete> (Java.Lang.Object.GetObject<ICSPAccountDelete> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).ResultDto);
		}

		/// <summary>
		/// Backing state for execute: a delegate for calls from Java and a method ID for calls into
		/// Java.
		/// </summary>
		private static Delegate? cb_execute;
		private IntPtr id_execute;
		public bool Execute ()
		{
			// Signature "()Z" is a no-argument method returning a Java boolean, which
			// CallBooleanMethod maps straight to the C# bool result.
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_execute);
		}

		/// <summary>
		/// Wraps n_Execute once; the _JniMarshal_PP_Z cast fixes the native shape as environment
		/// plus this pointer, returning a boolean.
		/// </summary>
		private static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Java-to-managed entry for execute: finds the peer without taking ownership of
		/// native__this and returns its Execute result unchanged.
		/// </summary>
		private static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ICSPAccountDelete> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Execute ();
		}
	}
	/// <summary>
	/// Invoker for the Java type named in Register, built member for member like the delete invoker
	/// above.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountInvalidate", DoNotGenerateAcw=true)]
	internal class ICSPAccountInvalidateInvoker : global::Java.Lang.Object, ICSPAccountInvalidate {
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountInvalidate", typeof (ICSPAccountInvalidateInvoker));

		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		private IntPtr class_ref;

		public static ICSPAccountInvalidate? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICSPAccountInvalidate> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle that is not an instance of the registered class before the base
		/// constructor stores it, throwing InvalidCastException with the actual class name.
		/// </summary>
		private static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'jp.fenmevan.sppay.sdk.api.account.CSPAccountInvalidate'.");
			return handle;
		}

		/// <summary>
		/// Releases the global class reference once and zeroes it, so repeated disposal does not
		/// delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's runtime class to a global reference and frees the temporary local
		/// one, so the cached method IDs below stay usable across calls.
		/// </summary>
		public ICSPAccountInvalidateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		private static Delegate? cb_getDto;
		private IntPtr id_getDto;
		public Java.Lang.Object? Dto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				// Method ID resolved lazily against this instance's runtime class and kept for
				// every later read.
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetDtoHandler ()
		{
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDto);
			return cb_getDto;
		}

		/// <summary>
		/// Java-to-managed bridge for getDto; the returned value becomes a new local handle owned
		/// by the Java caller.
		/// </summary>
		private static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountInvalidate> (Java.Lang.Object.GetObject<ICSPAccountInvalidate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).Dto);
		}

		private static Delegate? cb_getResultDto;
		private IntPtr id_getResultDto;
		public Java.Lang.Object? ResultDto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetResultDtoHandler ()
		{
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultDto);
			return cb_getResultDto;
		}

		private static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountInvalidate> (Java.Lang.Object.GetObject<ICSPAccountInvalidate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).ResultDto);
		}

		private static Delegate? cb_execute;
		private IntPtr id_execute;
		/// <summary>
		/// Calls the Java execute method with signature "()Z" and returns its boolean as is.
		/// </summary>
		public bool Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_execute);
		}

		private static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Execute);
			return cb_execute;
		}

		private static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ICSPAccountInvalidate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Execute ();
		}
	}

	/// <summary>
	/// Invoker for the Java type named in Register; its members work like those of the two invokers
	/// above.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryDetail", DoNotGenerateAcw=true)]
	internal class ICSPAccountQueryDetailInvoker : global::Java.Lang.Object, ICSPAccountQueryDetail
	{
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryDetail", typeof (ICSPAccountQueryDetailInvoker));

		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		private IntPtr class_ref;

		public static ICSPAccountQueryDetail? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICSPAccountQueryDetail> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle and throws InvalidCastException when
		/// the object is not an instance of the registered class.
		/// </summary>
		private static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'jp.fenmevan.sppay.sdk.api.account.CSPAccountQueryDetail'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Keeps a global reference to the runtime class for method lookups and deletes the local
		/// reference GetObjectClass returned.
		/// </summary>
		public ICSPAccountQueryDetailInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		private static Delegate? cb_getDto;
		private IntPtr id_getDto;
		public Java.Lang.Object? Dto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetDtoHandler ()
		{
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDto);
			return cb_getDto;
		}

		private static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountQueryDetail> (Java.Lang.Object.GetObject<ICSPAccountQueryDetail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).Dto);
		}

		private static Delegate? cb_getResultDto;
		private IntPtr id_getResultDto;
		public Java.Lang.Object? ResultDto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				// First read looks up getResultDto with signature
				// "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;"; later reads reuse the cached
				// ID.
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetResultDtoHandler ()
		{
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultDto);
			return cb_getResultDto;
		}

		private static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's ResultDto to Java as a fresh local handle, without taking
			// ownership of native__this.
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountQueryDetail> (Java.Lang.Object.GetObject<ICSPAccountQueryDetail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).ResultDto);
		}

		private static Delegate? cb_execute;
		private IntPtr id_execute;
		public bool Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_execute);
		}

		private static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Execute);
			return cb_execute;
		}

		private static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ICSPAccountQueryDetail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Execute ();
		}
	}

	/// <summary>
	/// Invoker for the Java type named in Register, the fourth built the same way as the three
	/// above.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryList", DoNotGenerateAcw=true)]
	internal class ICSPAccountQueryListInvoker : global::Java.Lang.Object, ICSPAccountQueryList
	{
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryList", typeof (ICSPAccountQueryListInvoker));

		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		private IntPtr class_ref;

		public static ICSPAccountQueryList? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICSPAccountQueryList> (handle, transfer);
		}

		private static IntPtr Validate (IntPtr handle)
		{
			// Same pre-construction check: a handle of any class outside the registered type
			// raises InvalidCastException.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'jp.fenmevan.sppay.sdk.api.account.CSPAccountQueryList'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Captures the runtime class as a global reference, which Dispose later releases.
		/// </summary>
		public ICSPAccountQueryListInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		private static Delegate? cb_getDto;
		private IntPtr id_getDto;
		public Java.Lang.Object? Dto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetDtoHandler ()
		{
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDto);
			return cb_getDto;
		}

		private static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountQueryList> (Java.Lang.Object.GetObject<ICSPAccountQueryList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).Dto);
		}

		private static Delegate? cb_getResultDto;
		private IntPtr id_getResultDto;
		/// <summary>
		/// ResultDto forwards to getResultDto and hands the returned local reference to the wrapper
		/// to release.
		/// </summary>
		public Java.Lang.Object? ResultDto {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			get {
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetResultDtoHandler ()
		{
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultDto);
			return cb_getResultDto;
		}

		private static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::System.Runtime.CompilerServices.Unsafe.As<ICSPAccountQueryList> (Java.Lang.Object.GetObject<ICSPAccountQueryList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).ResultDto);
		}

		private static Delegate? cb_execute;
		private IntPtr id_execute;
		public bool Execute ()
		{
			// Method ID for "()Z" execute is looked up against this instance's class_ref the first
			// time Execute runs.
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_execute);
		}

		private static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Bridge for Java calling execute on the managed peer; DoNotTransfer leaves ownership of
		/// native__this with the caller.
		/// </summary>
		private static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ICSPAccountQueryList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Execute ();
		}
	}
}
