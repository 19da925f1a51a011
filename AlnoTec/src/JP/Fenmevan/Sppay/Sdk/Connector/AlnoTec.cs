/*
 * Lets C# code use the Java class jp/cafis/sppay/sdk/connector/CSPConnectorBase, and lets C#
 * subclasses override its methods, with calls crossing JNI in both directions. Each Java method
 * has a cached static delegate field, a handler getter named in the method's Register attribute, a
 * static n_ callback that Java calls, and a C# method. The callback unwraps the JNI handles and
 * calls the C# virtual or abstract method, so a subclass override runs. The non-abstract C#
 * methods call the Java method through the shared _members table. PrepareAccountInstantIntent,
 * PrepareThreeDSecureIntent and Exchange have no Java call behind them, so every concrete subclass
 * must supply them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']"
	[Register ("jp/cafis/sppay/sdk/connector/CSPConnectorBase", DoNotGenerateAcw=true)]
	public abstract class CSPConnectorBase : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/constructor[@name='CSPConnectorBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPConnectorBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and this peer is being
			// attached to it, so creating a second Java instance must be skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}

			// Passes the runtime type rather than CSPConnectorBase, so a derived type is taken
			// into account when the Java instance is allocated for the "()V" constructor.
			JniObjectReference native_ctor = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef hands the new local reference to this object, which keeps its own
			// reference and releases the local one. A later call that uses this peer's handle
			// relies on this step.
			SetHandle (native_ctor.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor on the allocated instance. This completes the
			// sequence opened by StartCreateInstance, and must follow SetHandle so that the peer
			// is already bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Raw JNI class handle of the Java class, read from the same _members table that the
		/// instance methods use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every JNI lookup in this class goes through this table. Overriding it ties the base
			// Java.Lang.Object plumbing to this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this Java class as the threshold class, the same handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed counterpart of ThresholdClass, the C# type registered in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating an object. The transfer argument
		/// says whether this peer takes over that reference or only borrows it.
		/// </summary>
		protected CSPConnectorBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The one static table shared by all instances and methods here. It pairs the JNI class
		/// name with the C# type, and resolves each method by its "name.(signature)" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/cafis/sppay/sdk/connector/CSPConnectorBase", typeof (CSPConnectorBase));
		/// <summary>
		/// Holds the marshalling delegate once it is built, so every later registration reuses the
		/// same instance.
		/// </summary>
		static global::System.Delegate? cb_convertToJson_Ljava_lang_Object_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request only. The cast to _JniMarshal_PPLL_L fixes the
		/// native shape: env, this, two object arguments and an object result.
		/// </summary>
		static Delegate GetConvertToJson_Ljava_lang_Object_Ljava_util_List_Handler ()
		{
			if (cb_convertToJson_Ljava_lang_Object_Ljava_util_List_ is null)
				cb_convertToJson_Ljava_lang_Object_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ConvertToJson_Ljava_lang_Object_Ljava_util_List_);
			return cb_convertToJson_Ljava_lang_Object_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls this callback. The handles are borrowed from the Java caller, so
		/// DoNotTransfer wraps them without taking ownership. The dispatch through __this reaches
		/// any C# override of ConvertToJson, and the string result is returned to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_ConvertToJson_Ljava_lang_Object_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native__params)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? dto = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_dto, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string?>? @params = global::Android.Runtime.JavaList<string>.FromJniHandle (native__params, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ConvertToJson (dto, @params);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='convertToJson' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.util.List']]"
		[Register ("convertToJson", "(Ljava/lang/Object;Ljava/util/List;)Ljava/lang/String;", "GetConvertToJson_Ljava_lang_Object_Ljava_util_List_Handler")]
		protected virtual unsafe string ConvertToJson (global::Java.Lang.Object? dto, global::System.Collections.Generic.IList<string?>? @params)
		{
			// Converts the C# list into a Java list local reference. The finally block deletes it
			// whether or not the Java call throws.
			global::System.IntPtr native_params = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (@params);
			try {
				// Arguments go in the order of the JNI signature: the object first, then the list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null dto is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new JniArgumentValue (native_params);
				// Calls the Java convertToJson through _members, using the exact
				// name-and-signature key given in the Register attribute.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertToJson.(Ljava/lang/Object;Ljava/util/List;)Ljava/lang/String;", this, __args);
				// The returned local reference is released after the Java string is copied into a
				// C# string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Without this deletion, each call would leave a local reference behind for the
				// rest of the native frame.
				JNIEnv.DeleteLocalRef (native_params);
				// Keeps the C# wrappers reachable until the Java call returns, so a collection
				// cannot release the handles the call is using.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Cache for the convertToQueryParam callback delegate, filled on first use.
		/// </summary>
		static global::System.Delegate? cb_convertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetConvertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_Handler ()
		{
			if (cb_convertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_ is null)
				cb_convertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ConvertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_);
			return cb_convertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_;
		}

		/// <summary>
		/// Same unwrapping as the JSON callback, except that the first argument is resolved to the
		/// ICSPDto interface.
		/// </summary>
		static IntPtr n_ConvertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native__params)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_dto, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string?>? @params = global::Android.Runtime.JavaList<string>.FromJniHandle (native__params, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ConvertToQueryParam (dto, @params);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='convertToQueryParam' and count(parameter)=2 and parameter[1][@type='jp.cafis.sppay.sdk.dto.CSPDto'] and parameter[2][@type='java.util.List']]"
		[Register ("convertToQueryParam", "(Ljp/cafis/sppay/sdk/dto/CSPDto;Ljava/util/List;)Ljava/lang/String;", "GetConvertToQueryParam_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljava_util_List_Handler")]
		protected virtual unsafe string ConvertToQueryParam (global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto, global::System.Collections.Generic.IList<string?>? @params)
		{
			// Java list local reference for the parameter names, deleted in the finally block.
			global::System.IntPtr native_params = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The interface has to be cast to Java.Lang.Object to reach its handle. The
				// null-conditional turns a null dto into a zero handle.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) dto)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (native_params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertToQueryParam.(Ljp/cafis/sppay/sdk/dto/CSPDto;Ljava/util/List;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_params);
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// The delegate type ends in V because convertToResponse returns nothing to Java.
		/// </summary>
		static global::System.Delegate? cb_convertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetConvertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_Handler ()
		{
			if (cb_convertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_ is null)
				cb_convertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ConvertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_);
			return cb_convertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_;
		}

		/// <summary>
		/// Returns nothing to Java. Any result has to be written into resultDto by the method that
		/// is called.
		/// </summary>
		static void n_ConvertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json, IntPtr native_resultDto)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? resultDto = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_resultDto, JniHandleOwnership.DoNotTransfer);
			__this.ConvertToResponse (json, resultDto);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='convertToResponse' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.Object']]"
		[Register ("convertToResponse", "(Lorg/json/JSONObject;Ljava/lang/Object;)V", "GetConvertToResponse_Lorg_json_JSONObject_Ljava_lang_Object_Handler")]
		protected virtual unsafe void ConvertToResponse (global::Org.Json.JSONObject? json, global::Java.Lang.Object? resultDto)
		{
			// No JNI references are created here, so the finally block only keeps the two wrappers
			// alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both arguments may be null, and each one becomes a zero handle.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) json)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// Void Java call. A failure on the Java side comes back as an exception, and the
				// finally block still runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("convertToResponse.(Lorg/json/JSONObject;Ljava/lang/Object;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (json);
				global::System.GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Cache for the single-argument encodeStr delegate, shape _JniMarshal_PPL_L.
		/// </summary>
		static global::System.Delegate? cb_encodeStr_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetEncodeStr_Ljava_lang_String_Handler ()
		{
			if (cb_encodeStr_Ljava_lang_String_ is null)
				cb_encodeStr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncodeStr_Ljava_lang_String_);
			return cb_encodeStr_Ljava_lang_String_;
		}

		static IntPtr n_EncodeStr_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_str)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a C# string without taking the caller's reference.
			string? str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
			string? __ret = __this.EncodeStr (str);
			// The C# result becomes a new Java string local reference, which is handed to Java as
			// the return value.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='encodeStr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encodeStr", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncodeStr_Ljava_lang_String_Handler")]
		protected virtual unsafe string? EncodeStr (string? str)
		{
			// Creates a Java string from the C# argument. The finally block deletes it after the
			// call.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encodeStr.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// Takes over the returned local reference and turns it into a C# string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		static global::System.Delegate? cb_getFieldFromClass_Ljava_lang_Class_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetFieldFromClass_Ljava_lang_Class_Ljava_lang_String_Handler ()
		{
			if (cb_getFieldFromClass_Ljava_lang_Class_Ljava_lang_String_ is null)
				cb_getFieldFromClass_Ljava_lang_Class_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetFieldFromClass_Ljava_lang_Class_Ljava_lang_String_);
			return cb_getFieldFromClass_Ljava_lang_Class_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the Class and the field name, then passes the Field returned by the C# method
		/// back as a new local reference.
		/// </summary>
		static IntPtr n_GetFieldFromClass_Ljava_lang_Class_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_fieldName)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			string? fieldName = JNIEnv.GetString (native_fieldName, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Reflect.Field? __ret = __this.GetFieldFromClass (clazz, fieldName);
			// Converts the returned wrapper into a fresh local reference, because Java needs its
			// own reference to the result.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='getFieldFromClass' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String']]"
		[Register ("getFieldFromClass", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/reflect/Field;", "GetGetFieldFromClass_Ljava_lang_Class_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Java.Lang.Reflect.Field? GetFieldFromClass (global::Java.Lang.Class? clazz, string? fieldName)
		{
			// Local reference for the field name, released in the finally block.
			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null clazz is sent as a zero handle.
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new JniArgumentValue (native_fieldName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFieldFromClass.(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/reflect/Field;", this, __args);
				// Takes the returned local reference and wraps it as a Field, or yields null when
				// Java returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Field> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				// Only clazz needs keeping alive. The field name is a raw handle and is deleted
				// just above.
				global::System.GC.KeepAlive (clazz);
			}
		}

		static global::System.Delegate? cb_getFieldsFromClass_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetFieldsFromClass_Ljava_lang_Class_Handler ()
		{
			if (cb_getFieldsFromClass_Ljava_lang_Class_ is null)
				cb_getFieldsFromClass_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFieldsFromClass_Ljava_lang_Class_);
			return cb_getFieldsFromClass_Ljava_lang_Class_;
		}

		/// <summary>
		/// Returns the C# list of fields to Java by copying it into a Java list local reference.
		/// </summary>
		static IntPtr n_GetFieldsFromClass_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Lang.Reflect.Field?>? __ret = __this.GetFieldsFromClass (clazz);
			return global::Android.Runtime.JavaList<global::Java.Lang.Reflect.Field>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='getFieldsFromClass' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("getFieldsFromClass", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetFieldsFromClass_Ljava_lang_Class_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Reflect.Field?>? GetFieldsFromClass (global::Java.Lang.Class? clazz)
		{
			// No local references are created here, so the finally block only keeps clazz alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFieldsFromClass.(Ljava/lang/Class;)Ljava/util/List;", this, __args);
				// Wraps the returned Java list as an IList, taking over its local reference.
				return global::Android.Runtime.JavaList<global::Java.Lang.Reflect.Field>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Cache for the callback that routes Java calls to the abstract
		/// PrepareAccountInstantIntent.
		/// </summary>
		static global::System.Delegate? cb_prepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
#pragma warning disable 0169
		static Delegate GetPrepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
		{
			if (cb_prepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ is null)
				cb_prepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PrepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
			return cb_prepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
		}

		/// <summary>
		/// The parameter names come straight from the Java signature. Java passes the two account
		/// DTOs and expects an Intent back.
		/// </summary>
		static IntPtr n_PrepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? p0 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? p1 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! marks only silence nullability warnings. A null sent by Java still reaches the
			// override as null.
			global::Android.Content.Intent __ret = __this.PrepareAccountInstantIntent (p0!, p1!);
			// The Intent built by the override goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='prepareAccountInstantIntent' and count(parameter)=2 and parameter[1][@type='jp.cafis.sppay.sdk.dto.account.CSPAccountDto'] and parameter[2][@type='jp.cafis.sppay.sdk.dto.account.CSPAccountRegisterResultDto']]"
		[Register ("prepareAccountInstantIntent", "(Ljp/cafis/sppay/sdk/dto/account/CSPAccountDto;Ljp/cafis/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;", "GetPrepareAccountInstantIntent_Ljp_cafis_sppay_sdk_dto_account_CSPAccountDto_Ljp_cafis_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
		protected abstract global::Android.Content.Intent PrepareAccountInstantIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto p0, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto p1);

		/// <summary>
		/// Cache for the callback of the abstract PrepareThreeDSecureIntent, which takes one
		/// argument.
		/// </summary>
		static global::System.Delegate? cb_prepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_;
#pragma warning disable 0169
		static Delegate GetPrepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler ()
		{
			if (cb_prepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ is null)
				cb_prepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PrepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_);
			return cb_prepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_;
		}

		/// <summary>
		/// Unwraps the result DTO and calls the subclass implementation. There is no Java base
		/// implementation to fall back to.
		/// </summary>
		static IntPtr n_PrepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto? p0 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			// As with the account case, the ! does not stop a null DTO from reaching the override.
			global::Android.Content.Intent __ret = __this.PrepareThreeDSecureIntent (p0!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='prepareThreeDSecureIntent' and count(parameter)=1 and parameter[1][@type='jp.cafis.sppay.sdk.dto.certification.CSPThreeDSecureResultDto']]"
		[Register ("prepareThreeDSecureIntent", "(Ljp/cafis/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;", "GetPrepareThreeDSecureIntent_Ljp_cafis_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler")]
		protected abstract global::Android.Content.Intent PrepareThreeDSecureIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto p0);

		/// <summary>
		/// The delegate type ends in Z because transfer returns a Java boolean.
		/// </summary>
		static global::System.Delegate? cb_transfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		static Delegate GetTransfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_transfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_ is null)
				cb_transfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Transfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_transfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_;
		}

		/// <summary>
		/// The key string and the two DTOs arrive as borrowed references, and the bool from the C#
		/// Transfer is returned to Java unchanged.
		/// </summary>
		static bool n_Transfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_dto, IntPtr native_resultDto)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_dto, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase> (native_resultDto, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Transfer (key, dto, resultDto);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='transfer' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='jp.cafis.sppay.sdk.dto.CSPDto'] and parameter[3][@type='jp.cafis.sppay.sdk.dto.CSPResultDtoBase']]"
		[Register ("transfer", "(Ljava/lang/String;Ljp/cafis/sppay/sdk/dto/CSPDto;Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetTransfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler")]
		public virtual unsafe bool Transfer (string? key, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			// Local reference for key, deleted after the call.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				// The interface-typed dto needs the cast to reach its handle. Null becomes a zero
				// handle.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) dto)?.Handle ?? IntPtr.Zero);
				__args [2] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// The result comes back from the Java transfer implementation as a boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("transfer.(Ljava/lang/String;Ljp/cafis/sppay/sdk/dto/CSPDto;Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;)Z", this, __args);
			} finally {
				// The key reference is deleted first, and then both DTO wrappers are kept alive
				// until this point.
				JNIEnv.DeleteLocalRef (native_key);
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Cache for the exchange callback, which has the same shape as transfer: three objects in,
		/// a boolean out.
		/// </summary>
		static global::System.Delegate? cb_exchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		static Delegate GetExchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_exchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_ is null)
				cb_exchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Exchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_exchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_;
		}

		/// <summary>
		/// Java calls this callback to reach the abstract Exchange. Exchange declares nullable
		/// parameters, so the ! marks here change nothing at runtime.
		/// </summary>
		static bool n_Exchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The bool decided by the subclass goes back to Java as the result.
			bool __ret = __this.Exchange (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.cafis.sppay.sdk.connector']/class[@name='CSPConnectorBase']/method[@name='exchange' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='jp.cafis.sppay.sdk.dto.CSPDto'] and parameter[3][@type='jp.cafis.sppay.sdk.dto.CSPResultDtoBase']]"
		[Register ("exchange", "(Ljava/lang/String;Ljp/cafis/sppay/sdk/dto/CSPDto;Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetExchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler")]
		public abstract bool Exchange (string? p0, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2);

	}
}
