// Binding classes of the payment SDK that the first commit names and does not hold: the request DTO marker and the
// result DTO base. Written from their callers (CafisService, CafisResult, the validators and connectors) in the style
// of the generated bindings beside them; every member calls Java through JNI.
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto {
	/// <summary>
	/// Every request DTO implements this Java interface as a marker; the third Register argument
	/// names the invoker type used to wrap Java objects that are seen only as this interface.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/CSPDto", "", "JP.Fenmevan.Sppay.Sdk.Dto.ICSPDtoInvoker")]
	public interface ICSPDto : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// The bean accessors of the DTO bindings below: a getter calls "getX.()T", a setter "setX.(T)V".
	/// </summary>
	internal static unsafe class CSPBean {
		internal static string? GetString (JniPeerMembers members, IJavaPeerable self, string name)
		{
			// The name gets "get" in front, so "ErrorMessage" calls
			// "getErrorMessage.()Ljava/lang/String;".
			var __rm = members.InstanceMethods.InvokeVirtualObjectMethod ("get" + name + ".()Ljava/lang/String;", self, null);
			// TransferLocalRef frees the returned local reference once the text is copied out; a
			// Java null gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		internal static void SetString (JniPeerMembers members, IJavaPeerable self, string name, string? value)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			try {
				// The name gets "set" in front, so "cAccessToken" calls
				// "setcAccessToken.(Ljava/lang/String;)V".
				members.InstanceMethods.InvokeVirtualVoidMethod ("set" + name + ".(Ljava/lang/String;)V", self, __args);
			} finally {
				// Deletes the local string reference even when the Java setter throws, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static T? Get<T> (JniPeerMembers members, IJavaPeerable self, string getter, string type) where T : class, IJavaObject
		{
			// Unlike GetString, this takes the getter name whole: "getStatusCode" with Integer
			// gives "getStatusCode.()Ljava/lang/Integer;".
			var __rm = members.InstanceMethods.InvokeVirtualObjectMethod (getter + ".()" + type, self, null);
			// Wraps the returned object as T and frees the local reference; a Java null gives
			// null.
			return global::Java.Lang.Object.GetObject<T> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		internal static void Set (JniPeerMembers members, IJavaPeerable self, string name, string type, IJavaObject? value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null value reaches Java as a null reference. value.Handle is the peer's existing
			// reference, so nothing has to be freed afterwards.
			__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
			members.InstanceMethods.InvokeVirtualVoidMethod ("set" + name + ".(" + type + ")V", self, __args);
			// Keeps value's managed peer alive until the Java call has returned, so its handle
			// stays valid for the whole call.
			GC.KeepAlive (value);
		}

		/// <summary>
		/// JNI descriptors of boxed Java types, passed as the type argument of Get and Set.
		/// </summary>
		internal const string Integer = "Ljava/lang/Integer;";
		internal const string Boolean = "Ljava/lang/Boolean;";
	}

	/// <summary>
	/// Base of the result DTOs: each getter below reads one field of the Java result object through
	/// JNI, and there are no setters.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/CSPResultDtoBase", DoNotGenerateAcw=true)]
	public class CSPResultDtoBase : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/CSPResultDtoBase", typeof (CSPResultDtoBase));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected CSPResultDtoBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPResultDtoBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual string? ProcessingDate {
			[Register ("getProcessingDate", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ProcessingDate"); }
		}

		public virtual string? TransactionId {
			[Register ("getTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TransactionId"); }
		}

		/// <summary>
		/// This is a Java Integer object and not an int, so a missing code comes back as null.
		/// </summary>
		public virtual global::Java.Lang.Integer? StatusCode {
			[Register ("getStatusCode", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getStatusCode", CSPBean.Integer); }
		}

		public virtual string? ErrorMessage {
			[Register ("getErrorMessage", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ErrorMessage"); }
		}

		public virtual string? DevelopmentMessage {
			[Register ("getDevelopmentMessage", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "DevelopmentMessage"); }
		}

		public virtual string? MoreInfo {
			[Register ("getMoreInfo", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MoreInfo"); }
		}

		/// <summary>
		/// The Java type is a primitive boolean (Z), so it is read with InvokeVirtualBooleanMethod
		/// and not through CSPBean.
		/// </summary>
		public virtual unsafe bool Result {
			[Register ("getResult", "()Z", "")] get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getResult.()Z", this, null); }
		}
	}
}
