/*
 * Lets C# code call the static result-marking helpers of a Java class and create instances of that
 * class. Each static method converts its arguments to JNI values and calls the Java static method
 * with the same name and signature. The Java side changes the result object. The C# side only
 * converts arguments, makes the call and frees the temporary Java references it created. Every
 * call goes through the shared _members table, which resolves each Java method from its
 * name-and-signature key and keeps the ID for later calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace JP.Fenmevan.Sppay.Sdk.Dto {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/CSPDtoUtilities", DoNotGenerateAcw=true)]
	public class CSPDtoUtilities : global::Java.Lang.Object {

		/// <summary>
		/// Ties this managed type to the Java class path. Every constructor and static call below
		/// resolves its Java method through this object, so the path must match the Java class
		/// exactly or the first lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/CSPDtoUtilities", typeof (CSPDtoUtilities));

		/// <summary>
		/// Raw handle of the Java class object, the same value ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java reference instead of creating a new object; transfer says whether
		/// this wrapper takes over that reference.
		/// </summary>
		protected CSPDtoUtilities (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPDtoUtilities () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be non-zero at this point; in that case the constructor returns
			// without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three steps must run in this order: allocate a Java instance for the runtime
				// type, bind its handle to this wrapper, then run the Java no-argument constructor
				// on that bound handle; FinishCreateInstance has no target without SetHandle.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setErrorAccessTokenUnSet", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetErrorAccessTokenUnSet (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			// The "name.signature" string is the key used to find and cache the Java static method
			// ID; it must match the Register attribute above.
			const string __id = "setErrorAccessTokenUnSet.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null resultDto is passed to Java as a null reference; what happens then is
				// decided on the Java side.
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only the raw handle went to Java, so KeepAlive stops the wrapper from being
				// collected, and its reference released, before the call returns.
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Same one-argument pattern as SetErrorAccessTokenUnSet; only the Java method name
		/// differs.
		/// </summary>
		[global::Android.Runtime.Register ("setErrorConnectionFailed", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetErrorConnectionFailed (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setErrorConnectionFailed.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		[global::Android.Runtime.Register ("setErrorInternalError", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;[Ljava/lang/String;)V", "")]
		public static unsafe void SetErrorInternalError (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto, params string[]? messages)
		{
			const string __id = "setErrorInternalError.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;[Ljava/lang/String;)V";
			// Builds a Java String[] from messages. Because of params, a call with no message
			// arguments passes an empty array, not null.
			IntPtr native_messages = JNIEnv.NewArray (messages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				__args [1] = new JniArgumentValue (native_messages);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// After the call, the Java array's elements are copied back into messages, so any
				// element Java replaced shows up in the caller's array. The local reference is
				// then freed. Both steps are skipped when messages is null.
				if (messages != null) {
					JNIEnv.CopyArray (native_messages, messages);
					JNIEnv.DeleteLocalRef (native_messages);
				}
				GC.KeepAlive (resultDto);
				GC.KeepAlive (messages);
			}
		}

		/// <summary>
		/// One-argument pattern again, keyed to the network-timeout Java method.
		/// </summary>
		[global::Android.Runtime.Register ("setErrorNetworkTimeout", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetErrorNetworkTimeout (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setErrorNetworkTimeout.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// One-argument pattern, keyed to the not-connected Java method.
		/// </summary>
		[global::Android.Runtime.Register ("setErrorNetworkUnConnected", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetErrorNetworkUnConnected (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setErrorNetworkUnConnected.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// The parameter is named messages but is a single string, marshalled as one Java String,
		/// not an array.
		/// </summary>
		[global::Android.Runtime.Register ("setErrorParameterError", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;Ljava/lang/String;)V", "")]
		public static unsafe void SetErrorParameterError (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto, string? messages)
		{
			const string __id = "setErrorParameterError.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;Ljava/lang/String;)V";
			// Creates a Java string local reference; the finally block frees it even if the Java
			// call throws.
			IntPtr native_messages = JNIEnv.NewString (messages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				__args [1] = new JniArgumentValue (native_messages);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_messages);
				GC.KeepAlive (resultDto);
			}
		}

		[global::Android.Runtime.Register ("setErrorResponseInvalidParameter", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;Ljava/lang/String;)V", "")]
		public static unsafe void SetErrorResponseInvalidParameter (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto, string? key)
		{
			const string __id = "setErrorResponseInvalidParameter.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;Ljava/lang/String;)V";
			// The key string is converted to a Java string and freed in the finally block, as in
			// SetErrorParameterError.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				__args [1] = new JniArgumentValue (native_key);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// One-argument pattern, keyed to the uninitialized-SDK Java method.
		/// </summary>
		[global::Android.Runtime.Register ("setErrorSdkUnInitialized", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetErrorSdkUnInitialized (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setErrorSdkUnInitialized.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// One-argument pattern, keyed to the web-view-cancelled Java method.
		/// </summary>
		[global::Android.Runtime.Register ("setErrorWebViewCanceled", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetErrorWebViewCanceled (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setErrorWebViewCanceled.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		[global::Android.Runtime.Register ("setErrorWebViewError", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;[Ljava/lang/String;)V", "")]
		public static unsafe void SetErrorWebViewError (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto, params string[]? messages)
		{
			const string __id = "setErrorWebViewError.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;[Ljava/lang/String;)V";
			// Same array marshalling and copy-back as SetErrorInternalError; with no message
			// arguments an empty array is sent.
			IntPtr native_messages = JNIEnv.NewArray (messages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				__args [1] = new JniArgumentValue (native_messages);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (messages != null) {
					JNIEnv.CopyArray (native_messages, messages);
					JNIEnv.DeleteLocalRef (native_messages);
				}
				GC.KeepAlive (resultDto);
				GC.KeepAlive (messages);
			}
		}

		/// <summary>
		/// One-argument pattern, keyed to the finance-web-cancelled Java method.
		/// </summary>
		[global::Android.Runtime.Register ("setFinanceWebCanceled", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetFinanceWebCanceled (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setFinanceWebCanceled.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Marks success through the same single-argument call shape as the error setters.
		/// </summary>
		[global::Android.Runtime.Register ("setSucceeded", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V", "")]
		public static unsafe void SetSucceeded (global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			const string __id = "setSucceeded.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

	}
}
#pragma warning restore 1591
