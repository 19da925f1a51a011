/*
 * Binds a concrete Java class into managed code as a subclass of CSPAccountBase. Its members call
 * the Java methods by name and signature through the peer-member table, so Java's virtual dispatch
 * picks the running implementation. The Register attributes name connector methods whose cached
 * delegates route Java calls to isInnerSdkCheck and initResultDto back into managed overrides.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Token {
	/// <summary>
	/// Register ties this class to the Java type named in it; DoNotGenerateAcw means no Java-side
	/// wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/token/CSPAccountOTATokenRequestImpl", DoNotGenerateAcw=true)]
	public class CSPAccountOTATokenRequestImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/token/CSPAccountOTATokenRequestImpl", typeof (CSPAccountOTATokenRequestImpl));

		/// <summary>
		/// Unlike the invokers, the class reference is static and comes from the registered type,
		/// not from each object's runtime class.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer releases the incoming
		/// reference.
		/// </summary>
		protected CSPAccountOTATokenRequestImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, registered as ".ctor"
		/// with signature "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountOTATokenRequestImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// Returns early when the base constructor has already set a handle, so no second Java
			// object is created for this peer.
			if (Handle != IntPtr.Zero)
				return;
			// GetType is passed so that a managed subclass gets an instance of its own Java type.
			// The new object's local reference is handed to SetHandle before FinishCreateInstance
			// runs the "()V" constructor on it.
			var peer_ref = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (peer_ref.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// Delegate shared by all instances for Java calls to isInnerSdkCheck, created on first use
		/// by its handler method.
		/// </summary>
		static Delegate? cb_isInnerSdkCheck;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
		[global::System.Runtime.CompilerServices.CompilerGenerated]
		protected override unsafe bool IsInnerSdkCheck {
			// The getter is a virtual Java call, so an override in a Java subclass answers rather
			// than this class's own code.
			[Register ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInnerSdkCheck.()Z", this, null);
		}

		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		/// <summary>
		/// Reached when Java calls isInnerSdkCheck on a managed peer: it finds the peer without
		/// taking ownership of native__this and returns its property value.
		/// </summary>
		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<CSPAccountOTATokenRequestImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsInnerSdkCheck;
		}
		static Delegate? cb_initResultDto;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Android binding code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Using member 'Android.Runtime.JNINativeWrapper.CreateDelegate(Delegate)' which has 'RequiresDynamicCodeAttribute' can break functionality when AOT compiling.", Justification = "Android binding code")]
		[global::System.Runtime.CompilerServices.CompilerGenerated]
		[Register ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			// Virtual call to the Java method initResultDto, signature "()V", which takes no
			// arguments and returns nothing.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initResultDto.()V", this, null);
		}

		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitResultDto);
			return cb_initResultDto;
		}

		/// <summary>
		/// Java-to-managed entry for initResultDto; the null-forgiving operator assumes a peer
		/// exists for native__this.
		/// </summary>
		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<CSPAccountOTATokenRequestImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InitResultDto ();
		}
	}
}
