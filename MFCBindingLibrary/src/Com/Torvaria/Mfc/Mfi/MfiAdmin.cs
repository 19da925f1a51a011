/*
 * Exposes a Java class and two of its nested callback classes to .NET through JNI. Each public
 * method converts its managed arguments to JNI values, calls the Java method with the same name
 * and signature on the peer object, and then releases the local references it created. Calls can
 * also arrive from Java. A static n_ method receives the raw handles, finds the managed wrapper
 * for each one, converts the arguments and calls the virtual managed method. Each Get…Handler
 * method builds the delegate for one n_ method when it is first asked for and then reuses it.
 * Every type keeps one static member table, keyed by its Java class name, which resolves methods
 * from "name.signature" strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi {

	/// <summary>
	/// <para>MFI information management class This is the management class of electronic money and ID card information information for using MFC for Android(TM).Information retention～Read electronic money information of FeliCa Chip and conduct necessary processing of replacement cards.</para>
	/// </summary>
	/// <java-name>
	/// com/torvaria/mfc/mfi/MfiAdmin
	/// </java-name>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/MfiAdmin", DoNotGenerateAcw=true)]
	public class MfiAdmin : global::Java.Lang.Object {

		/// <summary>
		/// Static table for this type, built from the JNI class name. Every InvokeVirtual… call
		/// below looks up its Java method through it, so the name must match the Java class
		/// exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/MfiAdmin", typeof (MfiAdmin));

		/// <summary>
		/// Raw JNI class handle taken from the member table. `new` hides the inherited member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base Java.Lang.Object route its JNI lookups through this type's table instead
		/// of its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the managed type paired with that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object handle that already exists. transfer tells the base class whether
		/// this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected MfiAdmin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// ACTION_TYPE_DELETE_CARDS
		/// </java-name>
		[global::Android.Runtime.Register ("ACTION_TYPE_DELETE_CARDS")]
		public const int ActionTypeDeleteCards = (int) (2);

		/// <java-name>
		/// ACTION_TYPE_INITIALIZE_CHIP
		/// </java-name>
		[global::Android.Runtime.Register ("ACTION_TYPE_INITIALIZE_CHIP")]
		public const int ActionTypeInitializeChip = (int) (3);

		/// <java-name>
		/// ACTION_TYPE_REISSUE_CARDS
		/// </java-name>
		[global::Android.Runtime.Register ("ACTION_TYPE_REISSUE_CARDS")]
		public const int ActionTypeReissueCards = (int) (1);

		/// <java-name>
		/// EXC_INVALID_ACTION_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("EXC_INVALID_ACTION_TYPE")]
		public const string ExcInvalidActionType = (string) ("The specified actionType is null or invalid.");

		/// <java-name>
		/// EXC_INVALID_CALLBACK
		/// </java-name>
		[global::Android.Runtime.Register ("EXC_INVALID_CALLBACK")]
		public const string ExcInvalidCallback = (string) ("The specified Callback is null.");

		/// <java-name>
		/// EXC_INVALID_CID_LIST
		/// </java-name>
		[global::Android.Runtime.Register ("EXC_INVALID_CID_LIST")]
		public const string ExcInvalidCidList = (string) ("The specified cidList is null or invalid.");

		/// <java-name>
		/// EXC_INVALID_LINKAGE_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("EXC_INVALID_LINKAGE_DATA")]
		public const string ExcInvalidLinkageData = (string) ("The specified LinkageData is null or invalid.");

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin']/method[@name='getLinkageDataList' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='com.torvaria.mfc.mfi.LinkageDataListEventCallback']]"
		[global::Android.Runtime.Register ("getLinkageDataList", "(I[Ljava/lang/String;Lcom/torvaria/mfc/mfi/LinkageDataListEventCallback;)V", "GetGetLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_Handler")]
		public virtual unsafe void GetLinkageDataList (int actionType, string[]? cidList, global::Com.Torvaria.Mfc.Mfi._LinkageDataListEventCallback? callback)
		{
			// Builds a Java String[] local reference holding the elements of cidList. The finally
			// block releases it after the call.
			IntPtr native_cidList = global::Android.Runtime.JNIEnv.NewArray (cidList);
			try {
				// One argument slot per parameter, in the order of the JNI signature: int,
				// String[], then the callback object.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (actionType);
				__args [1] = new JniArgumentValue (native_cidList);
				// A null callback is sent as a null Java reference. Any other callback is cast to
				// Java.Lang.Object so its handle can be passed; an implementation that is not a
				// Java.Lang.Object throws InvalidCastException here.
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The lookup key is the method name, a dot, then the exact JNI signature from the
				// Register attribute above.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getLinkageDataList.(I[Ljava/lang/String;Lcom/torvaria/mfc/mfi/LinkageDataListEventCallback;)V", this, __args);
			} finally {
				// Copies any element changes the Java method made back into the caller's managed
				// array, then frees the local array reference. Both steps run only when cidList is
				// not null.
				if (cidList != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_cidList, cidList);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cidList);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin']/method[@name='getLocalCidList' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getLocalCidList", "()[Ljava/lang/String;", "GetGetLocalCidListHandler")]
		public virtual unsafe string[] GetLocalCidList ()
		{
			// Lookup key: no parameters, returns String[].
			const string __id = "getLocalCidList.()[Ljava/lang/String;";
			try {
				// Calls the Java method and gets back a reference to the returned Java array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java elements into a new managed string[]. TransferLocalRef
				// hands the returned local reference to GetArray to release, so nothing is left
				// for a finally block to clean up.
				return (string[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin']/method[@name='initialize' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.torvaria.mfc.mfi.InitializedEventCallback']]"
		[global::Android.Runtime.Register ("initialize", "(Ljava/lang/String;Lcom/torvaria/mfc/mfi/InitializedEventCallback;)V", "GetInitialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_Handler")]
		public virtual unsafe void Initialize (string? linkageData, global::Com.Torvaria.Mfc.Mfi._InitializedEventCallback? callback)
		{
			// Builds a java.lang.String local reference from linkageData. It is deleted in finally
			// whether or not the call throws.
			IntPtr native_linkageData = global::Android.Runtime.JNIEnv.NewString (linkageData);
			try {
				// Two slots matching (String, InitializedEventCallback).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_linkageData);
				// Same null and cast rule as for the getLinkageDataList callback.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls the Java initialize method on this peer's handle.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/InitializedEventCallback;)V", this, __args);
			} finally {
				// Frees only the string reference. The callback handle belongs to the callback
				// object and is not released here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_linkageData);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getLinkageDataList entry point. It stays null
		/// until first requested.
		/// </summary>
		static Delegate? cb_getLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_;
		/// <summary>
		/// Named in the third argument of the Register attribute on GetLinkageDataList, so the
		/// runtime can find it when a call for this method arrives from Java.
		/// </summary>
		static Delegate GetGetLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_Handler ()
		{
			// Wraps n_GetLinkageDataList… through JNINativeWrapper.CreateDelegate on first use;
			// later calls return the cached delegate.
			if (cb_getLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_ == null)
				cb_getLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_);
			return cb_getLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_;
		}

		/// <summary>
		/// Native entry point. It receives the JNIEnv pointer, the Java `this` handle and then the
		/// raw Java arguments in signature order.
		/// </summary>
		static void n_GetLinkageDataList_IarrayLjava_lang_String_Lcom_torvaria_mfc_mfi_LinkageDataListEventCallback_ (IntPtr jnienv, IntPtr native__this, int actionType, IntPtr native_cidList, IntPtr native__callback)
		{
			// Finds or creates the managed wrapper for the Java object. DoNotTransfer leaves the
			// handle owned by the Java caller's frame.
			global::Com.Torvaria.Mfc.Mfi.MfiAdmin __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java String[] into a new managed array without taking over its reference.
			string[]? cidList = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_cidList, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Wraps the Java callback object so managed code can use it as the callback interface.
			global::Com.Torvaria.Mfc.Mfi._LinkageDataListEventCallback? callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi._LinkageDataListEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so a managed subclass's override of GetLinkageDataList runs.
			__this.GetLinkageDataList (actionType, cidList, callback);
			// Writes any element changes the managed override made back into the Java array, so
			// the Java caller sees them.
			if (cidList != null)
				global::Android.Runtime.JNIEnv.CopyArray (cidList, native_cidList);
		}

		/// <summary>
		/// Cached delegate for the getLocalCidList entry point, created on first request.
		/// </summary>
		static Delegate? cb_getLocalCidList;
		static Delegate GetGetLocalCidListHandler ()
		{
			// Delegate type Func<IntPtr, IntPtr, IntPtr> covers the JNIEnv pointer, the `this`
			// handle and the returned array handle.
			if (cb_getLocalCidList == null)
				cb_getLocalCidList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalCidList);
			return cb_getLocalCidList;
		}

		/// <summary>
		/// Called from Java when getLocalCidList is dispatched to this managed object.
		/// </summary>
		static IntPtr n_GetLocalCidList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.MfiAdmin __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new Java String[] and returns that handle to the
			// Java caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetLocalCidList ());
		}

		/// <summary>
		/// Cached delegate for the initialize entry point.
		/// </summary>
		static Delegate? cb_initialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_;
		static Delegate GetInitialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_Handler ()
		{
			// Created on first request and reused after that.
			if (cb_initialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_ == null)
				cb_initialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Initialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_);
			return cb_initialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_;
		}

		/// <summary>
		/// Native entry point for initialize(String, InitializedEventCallback).
		/// </summary>
		static void n_Initialize_Ljava_lang_String_Lcom_torvaria_mfc_mfi_InitializedEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.MfiAdmin __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string, leaving the Java reference with the
			// caller.
			string? linkageData = global::Android.Runtime.JNIEnv.GetString (native_linkageData, JniHandleOwnership.DoNotTransfer);
			// Managed view of the Java callback object, passed through unchanged.
			global::Com.Torvaria.Mfc.Mfi._InitializedEventCallback? callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi._InitializedEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual Initialize, so overrides run. There is nothing to copy
			// back because strings are immutable.
			__this.Initialize (linkageData, callback);
		}

		/// <summary>
		/// <para>Callback interface for initialize. This is called back when getting MFI to treat as a valid user authentication information.When callback is called as a callback response triggered by Service ID conversion or by the same cause, the initialize () method You need.</para><para></para>
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/MfiAdmin$LocalIInitializedEventCallback", DoNotGenerateAcw=true)]
		public class LocalIInitializedEventCallback : global::Com.Torvaria.Mfc.Mfi.InitializedEventCallbackStub {

			/// <summary>
			/// Member table keyed by the nested Java class name, with `$` joining the outer and
			/// inner names.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/MfiAdmin$LocalIInitializedEventCallback", typeof (MfiAdmin.LocalIInitializedEventCallback));

			/// <summary>
			/// JNI class handle of the nested Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base class at this nested type's member table rather than the stub
			/// base's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class reported to the base class for this nested type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with that Java class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java callback object. transfer decides who owns the reference.
			/// </summary>
			protected LocalIInitializedEventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for the Java-to-managed onError entry point of this callback.
			/// </summary>
			static Delegate? cb_onError_ILjava_lang_String_;
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				// Built on first use around n_OnError_ILjava_lang_String_.
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Called from Java with an int id and a message string handle.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalIInitializedEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalIInitializedEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the message into a managed string without taking over the reference.
				string? msg = global::Android.Runtime.JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				// Runs the virtual OnError, so a subclass override receives the error.
				__this.OnError (id, msg);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin.LocalIInitializedEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string? msg)
			{
				// Lookup key for onError(int, String) returning void.
				const string __id = "onError.(ILjava/lang/String;)V";
				// Local Java string for msg, freed in finally.
				IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					// Calls the Java onError on this callback object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cached delegate for the parameterless onSuccess entry point.
			/// </summary>
			static Delegate? cb_onSuccess;
			static Delegate GetOnSuccessHandler ()
			{
				// Created once on first request.
				if (cb_onSuccess == null)
					cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
				return cb_onSuccess;
			}

			/// <summary>
			/// Java-to-managed entry point for onSuccess(). It carries only the JNIEnv pointer and
			/// the `this` handle.
			/// </summary>
			static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalIInitializedEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalIInitializedEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches to the virtual OnSuccess.
				__this.OnSuccess ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin.LocalIInitializedEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
			public override unsafe void OnSuccess ()
			{
				// Lookup key for onSuccess with no parameters.
				const string __id = "onSuccess.()V";
				try {
					// A null argument pointer is passed because the Java method has no parameters.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Callback interface for getLinkageDataList. This is called back when succeeding getting a list of Linkage data corresponding to the cidList specified for the method argument.</para><para></para>
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/MfiAdmin$LocalILinkageDataListEventCallback", DoNotGenerateAcw=true)]
		public class LocalILinkageDataListEventCallback : global::Com.Torvaria.Mfc.Mfi.LinkageDataListEventCallbackStub {

			/// <summary>
			/// Member table for the second nested Java class, resolved by its `$` name.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/MfiAdmin$LocalILinkageDataListEventCallback", typeof (MfiAdmin.LocalILinkageDataListEventCallback));

			/// <summary>
			/// JNI class handle for this nested class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Base-class lookups use this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class reported to the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type reported to the base class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java handle, with ownership set by transfer.
			/// </summary>
			protected LocalILinkageDataListEventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached onError delegate. It is separate from the field of the same name in the other
			/// nested class because each class has its own statics.
			/// </summary>
			static Delegate? cb_onError_ILjava_lang_String_;
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				// Created on first request.
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed onError entry point for this callback type.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalILinkageDataListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalILinkageDataListEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Managed copy of the Java message string.
				string? msg = global::Android.Runtime.JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				// Runs the virtual OnError.
				__this.OnError (id, msg);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin.LocalILinkageDataListEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string? msg)
			{
				// Lookup key for onError(int, String).
				const string __id = "onError.(ILjava/lang/String;)V";
				// Java string for msg, released in finally.
				IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					// Calls Java onError on this object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cached delegate for onSuccess(String[]).
			/// </summary>
			static Delegate? cb_onSuccess_arrayLjava_lang_String_;
			static Delegate GetOnSuccess_arrayLjava_lang_String_Handler ()
			{
				// Built on first use around n_OnSuccess_arrayLjava_lang_String_.
				if (cb_onSuccess_arrayLjava_lang_String_ == null)
					cb_onSuccess_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_arrayLjava_lang_String_);
				return cb_onSuccess_arrayLjava_lang_String_;
			}

			/// <summary>
			/// Called from Java with a String[] handle holding the linkage data results.
			/// </summary>
			static void n_OnSuccess_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData)
			{
				global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalILinkageDataListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin.LocalILinkageDataListEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Managed copy of the Java array. The reference stays owned by the Java caller.
				string[]? linkageData = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_linkageData, JniHandleOwnership.DoNotTransfer, typeof (string));
				// Runs the virtual OnSuccess with the copied array.
				__this.OnSuccess (linkageData);
				// Copies any element changes made in managed code back into the Java array.
				if (linkageData != null)
					global::Android.Runtime.JNIEnv.CopyArray (linkageData, native_linkageData);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='MfiAdmin.LocalILinkageDataListEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[global::Android.Runtime.Register ("onSuccess", "([Ljava/lang/String;)V", "GetOnSuccess_arrayLjava_lang_String_Handler")]
			public override unsafe void OnSuccess (string[]? linkageData)
			{
				// Lookup key for onSuccess taking one String[] argument.
				const string __id = "onSuccess.([Ljava/lang/String;)V";
				// New Java String[] local reference filled from linkageData.
				IntPtr native_linkageData = global::Android.Runtime.JNIEnv.NewArray (linkageData);
				try {
					// A single slot for the array handle.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_linkageData);
					// Calls Java onSuccess with that array.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// When linkageData is not null, copies any element changes from Java back into
					// the managed array and then deletes the local array reference.
					if (linkageData != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_linkageData, linkageData);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_linkageData);
					}
				}
			}
		}

	}
}
