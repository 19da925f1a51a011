/*
 * Exposes the Java class com/torvaria/mfc/mfi/User and its nested callback classes to managed code
 * through JNI. Calls run in two directions. For a managed-to-Java call, each public virtual method
 * turns its arguments into JNI references and calls the Java method through the class's static
 * _members. It then frees any local references it created. For a Java-to-managed call, a static n_
 * method, reached through a lazily built delegate, wraps the Java arguments and calls the managed
 * virtual method, so a managed override can run. Each Register attribute ties a managed member to
 * its Java name, its JNI signature and the getter that supplies that delegate.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi {
	/// <summary>
	/// Managed binding for the Java class com/torvaria/mfc/mfi/User. DoNotGenerateAcw means no Java
	/// wrapper class is generated for it; the Java type must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User", DoNotGenerateAcw=true)]
	public class User : global::Java.Lang.Object {

		/// <summary>
		/// Each constant names its Java field in the Register attribute and holds its text as a
		/// compile-time literal, so reading it in managed code makes no JNI call.
		/// </summary>
		[global::Android.Runtime.Register ("EXC_INVALID_CALLBACK")]
		public const string ExcInvalidCallback = (string) "The specified Callback is null.";

		[global::Android.Runtime.Register ("EXC_INVALID_CID_LIST")]
		public const string ExcInvalidCidList = (string) "The specified cidList is null or invalid.";

		[global::Android.Runtime.Register ("EXC_INVALID_LINKAGE_DATA")]
		public const string ExcInvalidLinkageData = (string) "The specified LinkageData is null or invalid.";

		[global::Android.Runtime.Register ("EXC_INVALID_OTP")]
		public const string ExcInvalidOtp = (string) "The specified Otp is null or invalid.";

		[global::Android.Runtime.Register ("EXC_INVALID_SERVICE_ID")]
		public const string ExcInvalidServiceId = (string) "The specified serviceId is null or invalid.";


		/// <summary>
		/// Handle of the Java class that _members resolved. The new modifier hides the inherited
		/// class_ref so that this type reports its own Java class and not its base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java and
		/// managed class this binding stands for. Both come from _members, so they always agree
		/// with the class the invoke calls use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether the wrapper takes over ownership
		/// of that reference or only borrows it.
		/// </summary>
		protected User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Holds the delegate after its first creation, so later requests from the runtime get the
		/// same instance instead of a new wrapper.
		/// </summary>
		static Delegate cb_getCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on GetCardAdditionalInfoList. The
		/// delegate type has four IntPtr parameters: the JNI environment, the Java this, the string
		/// array and the callback.
		/// </summary>
		static Delegate GetGetCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_Handler ()
		{
			if (cb_getCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_ == null)
				cb_getCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_);
			return cb_getCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_;
		}

		/// <summary>
		/// Entry point for a Java call to getCardAdditionalInfoList on an object whose managed type
		/// overrides it. All three references belong to the Java caller, so each is wrapped with
		/// DoNotTransfer and none is released here.
		/// </summary>
		static void n_GetCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cidList, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.User __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed string[] from the Java array, so the managed override
			// works on a separate array and not on the Java one.
			string[] cidList = (string[]) JNIEnv.GetArray (native_cidList, JniHandleOwnership.DoNotTransfer, typeof (string));
			global::Com.Torvaria.Mfc.Mfi._CardAdditionalInfoListEventCallback callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi._CardAdditionalInfoListEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GetCardAdditionalInfoList (cidList, callback);
			// Copies the managed elements back into the Java array after the call, so the Java
			// caller sees any element the override replaced. The copy is skipped when the managed
			// array is null.
			if (cidList != null)
				JNIEnv.CopyArray (cidList, native_cidList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getCardInfoListWithSpStatus. Each bound method keeps its own field,
		/// because the delegate types differ in arity.
		/// </summary>
		static Delegate cb_getCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as above. The environment, this, serviceId and callback give four
		/// IntPtr parameters.
		/// </summary>
		static Delegate GetGetCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_Handler ()
		{
			if (cb_getCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_ == null)
				cb_getCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_);
			return cb_getCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_;
		}

		/// <summary>
		/// Wraps the Java serviceId as a managed string and forwards it. Nothing is copied back
		/// afterwards, because a string cannot be changed in place.
		/// </summary>
		static void n_GetCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serviceId, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.User __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string serviceId = JNIEnv.GetString (native_serviceId, JniHandleOwnership.DoNotTransfer);
			// The callback is looked up as ICardInfoListWithSpStatusEventCallback, the same type
			// the managed GetCardInfoListWithSpStatus takes, so the forwarded call type-checks.
			global::Com.Torvaria.Mfc.Mfi.ICardInfoListWithSpStatusEventCallback callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICardInfoListWithSpStatusEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GetCardInfoListWithSpStatus (serviceId, callback);
		}
#pragma warning restore 0169

		static Delegate cb_getCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_;
#pragma warning disable 0169
		/// <summary>
		/// getCardList takes only a callback, so its delegate has three IntPtr parameters: the
		/// environment, this and the callback.
		/// </summary>
		static Delegate GetGetCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_Handler ()
		{
			if (cb_getCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_ == null)
				cb_getCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_);
			return cb_getCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_;
		}

		static void n_GetCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.User __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Mfi._CardListEventCallback callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi._CardListEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GetCardList (callback);
		}
#pragma warning restore 0169

		static Delegate cb_issueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_;
#pragma warning disable 0169
		/// <summary>
		/// First of the two issueCard overloads. Each handler name spells out the full JNI
		/// signature, so each overload gets its own delegate field and getter.
		/// </summary>
		static Delegate GetIssueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_Handler ()
		{
			if (cb_issueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_ == null)
				cb_issueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_IssueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_);
			return cb_issueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_;
		}

		/// <summary>
		/// Wraps linkageData and the callback, both borrowed from the Java caller, and calls the
		/// two-argument IssueCard.
		/// </summary>
		static void n_IssueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.User __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string linkageData = JNIEnv.GetString (native_linkageData, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Mfi._CardIssueEventCallback callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi._CardIssueEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.IssueCard (linkageData, callback);
		}
#pragma warning restore 0169

		static Delegate cb_issueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The second overload adds otp, so the delegate has five IntPtr parameters: the
		/// environment, this, linkageData, otp and the callback.
		/// </summary>
		static Delegate GetIssueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_Handler ()
		{
			if (cb_issueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_ == null)
				cb_issueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_IssueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_);
			return cb_issueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_;
		}

		/// <summary>
		/// Wraps both strings and the callback, in the Java parameter order, then calls the
		/// three-argument IssueCard.
		/// </summary>
		static void n_IssueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData, IntPtr native_otp, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.User __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string linkageData = JNIEnv.GetString (native_linkageData, JniHandleOwnership.DoNotTransfer);
			string otp = JNIEnv.GetString (native_otp, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Mfi._CardIssueEventCallback callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi._CardIssueEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.IssueCard (linkageData, otp, callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register triple gives the Java method name, its JNI signature ([ marks an array, V a
		/// void return) and the connector getter used for overrides.
		/// </summary>
		[global::Android.Runtime.Register ("getCardAdditionalInfoList", "([Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardAdditionalInfoListEventCallback;)V", "GetGetCardAdditionalInfoList_arrayLjava_lang_String_Lcom_torvaria_mfc_mfi_CardAdditionalInfoListEventCallback_Handler")]
		public virtual unsafe void GetCardAdditionalInfoList (string[] cidList, global::Com.Torvaria.Mfc.Mfi._CardAdditionalInfoListEventCallback callback)
		{
			// The Java method name and JNI signature joined by a dot. _members uses this key to
			// find the Java method to invoke.
			const string __id = "getCardAdditionalInfoList.([Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardAdditionalInfoListEventCallback;)V";
			// Creates a Java String[] local reference holding the managed elements. The finally
			// block below must release it.
			IntPtr native_cidList = JNIEnv.NewArray (cidList);
			try {
				// One JniArgumentValue per Java parameter, in signature order. It lives on the
				// stack only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cidList);
				// A null callback is passed as IntPtr.Zero, which Java sees as null. Otherwise the
				// callback's Java handle is used. The cast through object throws
				// InvalidCastException if the object is not a Java.Lang.Object.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) callback).Handle);
				// Dispatches to the Java method with this object's Java reference as the receiver.
				// Any change Java makes to the array is visible only in the Java copy until the
				// finally block runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies elements from the Java array back into cidList, then deletes the local
				// reference. Both steps are guarded by the null check on cidList.
				if (cidList != null) {
					JNIEnv.CopyArray (native_cidList, cidList);
					JNIEnv.DeleteLocalRef (native_cidList);
				}
			}
		}

		[global::Android.Runtime.Register ("getCardInfoListWithSpStatus", "(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardInfoListWithSpStatusEventCallback;)V", "GetGetCardInfoListWithSpStatus_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardInfoListWithSpStatusEventCallback_Handler")]
		public virtual unsafe void GetCardInfoListWithSpStatus (string serviceId, global::Com.Torvaria.Mfc.Mfi.ICardInfoListWithSpStatusEventCallback callback)
		{
			const string __id = "getCardInfoListWithSpStatus.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardInfoListWithSpStatusEventCallback;)V";
			// Creates a Java string local reference. It must be deleted in finally, or repeated
			// calls would keep adding references until control returns to Java.
			IntPtr native_serviceId = JNIEnv.NewString (serviceId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_serviceId);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the local reference is freed on both
				// paths.
				JNIEnv.DeleteLocalRef (native_serviceId);
			}
		}

		[global::Android.Runtime.Register ("getCardList", "(Lcom/torvaria/mfc/mfi/CardListEventCallback;)V", "GetGetCardList_Lcom_torvaria_mfc_mfi_CardListEventCallback_Handler")]
		public virtual unsafe void GetCardList (global::Com.Torvaria.Mfc.Mfi._CardListEventCallback callback)
		{
			// Creates no local references, so it needs no try/finally and releases nothing.
			const string __id = "getCardList.(Lcom/torvaria/mfc/mfi/CardListEventCallback;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("issueCard", "(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardIssueEventCallback;)V", "GetIssueCard_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_Handler")]
		public virtual unsafe void IssueCard (string linkageData, global::Com.Torvaria.Mfc.Mfi._CardIssueEventCallback callback)
		{
			const string __id = "issueCard.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardIssueEventCallback;)V";
			// Same string-and-callback pattern as GetCardInfoListWithSpStatus. The linkageData
			// reference is always freed in finally.
			IntPtr native_linkageData = JNIEnv.NewString (linkageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_linkageData);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_linkageData);
			}
		}

		[global::Android.Runtime.Register ("issueCard", "(Ljava/lang/String;Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardIssueEventCallback;)V", "GetIssueCard_Ljava_lang_String_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardIssueEventCallback_Handler")]
		public virtual unsafe void IssueCard (string linkageData, string otp, global::Com.Torvaria.Mfc.Mfi._CardIssueEventCallback callback)
		{
			// Both strings are converted before the try. Each local reference is deleted
			// separately in finally.
			const string __id = "issueCard.(Ljava/lang/String;Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardIssueEventCallback;)V";
			IntPtr native_linkageData = JNIEnv.NewString (linkageData);
			IntPtr native_otp = JNIEnv.NewString (otp);
			try {
				// Three slots, in the Java parameter order: linkageData, otp, callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_linkageData);
				__args [1] = new JniArgumentValue (native_otp);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_linkageData);
				JNIEnv.DeleteLocalRef (native_otp);
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class name. Every JniPeerMembers, ThresholdClass and
		/// invoke call in User goes through this field.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/User", typeof (global::Com.Torvaria.Mfc.Mfi.User));

		/// <summary>
		/// Binds the Java nested class User$LocalICardAdditionalInfoListV2EventCallback. It adds no
		/// methods of its own and inherits OnError and OnStart from LocalIPipeEventCallback.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User$LocalICardAdditionalInfoListV2EventCallback", DoNotGenerateAcw=true)]
		public class LocalICardAdditionalInfoListV2EventCallback : global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback {

			internal new static IntPtr class_ref {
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
			/// Wraps an existing Java reference, as the base class's constructor does.
			/// </summary>
			protected LocalICardAdditionalInfoListV2EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The new modifier hides the base class's _members, so this class's properties resolve
			/// its own Java nested class.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/User$LocalICardAdditionalInfoListV2EventCallback", typeof (global::Com.Torvaria.Mfc.Mfi.User.LocalICardAdditionalInfoListV2EventCallback));
		}

		/// <summary>
		/// Binds User$LocalICardInfoListWithSpStatusEventCallback. It adds nothing to
		/// LocalIPipeEventCallback beyond its own Java class binding.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User$LocalICardInfoListWithSpStatusEventCallback", DoNotGenerateAcw=true)]
		public class LocalICardInfoListWithSpStatusEventCallback : global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback {

			internal new static IntPtr class_ref {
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

			protected LocalICardInfoListWithSpStatusEventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/User$LocalICardInfoListWithSpStatusEventCallback", typeof (global::Com.Torvaria.Mfc.Mfi.User.LocalICardInfoListWithSpStatusEventCallback));
		}

		/// <summary>
		/// Derives from CardIssueV2EventCallbackStub rather than LocalIPipeEventCallback. It
		/// declares its own OnError and also an OnSuccess that takes a string.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User$LocalICardIssueV2EventCallback", DoNotGenerateAcw=true)]
		public class LocalICardIssueV2EventCallback : global::Com.Torvaria.Mfc.Mfi.CardIssueV2EventCallbackStub {

			internal new static IntPtr class_ref {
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

			protected LocalICardIssueV2EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// A separate static from the field of the same name in LocalIPipeEventCallback,
			/// because each class has its own statics.
			/// </summary>
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// The delegate type is (env, this, int, msg). The int is a JNI primitive and is passed
			/// by value, not as a reference.
			/// </summary>
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Wraps msg as a managed string and forwards id unchanged to the managed OnError.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.User.LocalICardIssueV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User.LocalICardIssueV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, msg);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onSuccess, built on the first request to
			/// GetOnSuccess_Ljava_lang_String_Handler.
			/// </summary>
			static Delegate cb_onSuccess_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnSuccess_Ljava_lang_String_Handler ()
			{
				if (cb_onSuccess_Ljava_lang_String_ == null)
					cb_onSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_String_);
				return cb_onSuccess_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps the borrowed cardInfoJson string and forwards it to the managed OnSuccess.
			/// </summary>
			static void n_OnSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardInfoJson)
			{
				global::Com.Torvaria.Mfc.Mfi.User.LocalICardIssueV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User.LocalICardIssueV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string cardInfoJson = JNIEnv.GetString (native_cardInfoJson, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (cardInfoJson);
			}
#pragma warning restore 0169

			/// <summary>
			/// Overrides the stub's OnError so that a managed call goes to the Java onError of this
			/// nested class.
			/// </summary>
			[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				const string __id = "onError.(ILjava/lang/String;)V";
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Converts cardInfoJson to a Java string, calls the Java onSuccess, and frees the
			/// local reference even if the call throws.
			/// </summary>
			[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
			public override unsafe void OnSuccess (string cardInfoJson)
			{
				const string __id = "onSuccess.(Ljava/lang/String;)V";
				IntPtr native_cardInfoJson = JNIEnv.NewString (cardInfoJson);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_cardInfoJson);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_cardInfoJson);
				}
			}

			/// <summary>
			/// Binds User$LocalICardIssueV2EventCallback for this class's invoke calls and
			/// threshold properties.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/User$LocalICardIssueV2EventCallback", typeof (global::Com.Torvaria.Mfc.Mfi.User.LocalICardIssueV2EventCallback));
		}

		/// <summary>
		/// Binds User$LocalICardListV2EventCallback. Like the other list callbacks, it inherits all
		/// its behaviour from LocalIPipeEventCallback.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User$LocalICardListV2EventCallback", DoNotGenerateAcw=true)]
		public class LocalICardListV2EventCallback : global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback {

			internal new static IntPtr class_ref {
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

			protected LocalICardListV2EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/User$LocalICardListV2EventCallback", typeof (global::Com.Torvaria.Mfc.Mfi.User.LocalICardListV2EventCallback));
		}

		/// <summary>
		/// Abstract base for three of the nested callbacks. JavaTypeParameters records that the
		/// Java class takes one type parameter, T, which does not appear in the managed signatures.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User$LocalIPipeEventCallback", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public abstract class LocalIPipeEventCallback : global::Com.Torvaria.Mfc.Mfi.PipeEventCallbackStub {

			internal new static IntPtr class_ref {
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

			// Wraps an existing Java reference; the invoker and the subclasses pass theirs through
			// to here.
			protected LocalIPipeEventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, msg);
			}
#pragma warning restore 0169

			// Cached delegate for onStart, built on first request and then reused.
			static Delegate cb_onStart_Landroid_os_ParcelFileDescriptor_;
#pragma warning disable 0169
			static Delegate GetOnStart_Landroid_os_ParcelFileDescriptor_Handler ()
			{
				if (cb_onStart_Landroid_os_ParcelFileDescriptor_ == null)
					cb_onStart_Landroid_os_ParcelFileDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStart_Landroid_os_ParcelFileDescriptor_);
				return cb_onStart_Landroid_os_ParcelFileDescriptor_;
			}

			// Wraps the ParcelFileDescriptor with DoNotTransfer, so the wrapper does not take over
			// the Java caller's reference.
			static void n_OnStart_Landroid_os_ParcelFileDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd)
			{
				global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.ParcelFileDescriptor fd = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer);
				__this.OnStart (fd);
			}
#pragma warning restore 0169

			// Same marshalling as LocalICardIssueV2EventCallback.OnError, but invoked through this
			// class's _members and Java class.
			[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				const string __id = "onError.(ILjava/lang/String;)V";
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			// No local reference is created for fd; its existing handle is passed as is.
			[global::Android.Runtime.Register ("onStart", "(Landroid/os/ParcelFileDescriptor;)V", "GetOnStart_Landroid_os_ParcelFileDescriptor_Handler")]
			public override unsafe void OnStart (global::Android.OS.ParcelFileDescriptor fd)
			{
				const string __id = "onStart.(Landroid/os/ParcelFileDescriptor;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null fd is passed as IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue ((fd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Binds User$LocalIPipeEventCallback. The three subclasses that hide this field each
			// bind their own nested class.
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/User$LocalIPipeEventCallback", typeof (global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback));
		}

		/// <summary>
		/// Concrete class registered under the same Java name as the abstract
		/// LocalIPipeEventCallback. It gives a way to wrap a Java instance when the abstract type
		/// cannot be created itself.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/User$LocalIPipeEventCallback", DoNotGenerateAcw=true)]
		internal class LocalIPipeEventCallbackInvoker : global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallback {

			/// <summary>
			/// A public constructor, unlike the base's protected one, so this wrapper can be
			/// created directly from a handle.
			/// </summary>
			public LocalIPipeEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Uses JniPeerMembers directly, not XAPeerMembers. It pairs the same Java class with
			/// the invoker's own managed type, which is the type ThresholdType reports.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/torvaria/mfc/mfi/User$LocalIPipeEventCallback", typeof (global::Com.Torvaria.Mfc.Mfi.User.LocalIPipeEventCallbackInvoker));
		}
	}
}
