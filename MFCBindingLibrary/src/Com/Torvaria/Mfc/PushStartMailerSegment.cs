/*
 * Wraps the Java class com/torvaria/mfc/PushStartMailerSegment, a PushSegment subclass holding to
 * and cc address arrays plus subject, body and mailer startup parameter strings. The public
 * constructor converts the five values to JNI references, has Java build the object, copies the
 * Java arrays back into the caller's arrays and frees the local references. Properties, address
 * array methods and Parcelable members forward through the shared _members table to the Java
 * method in their Register attribute. Paired Get...Handler and n_ methods route calls Java makes
 * on a managed subclass to these virtual members, converting strings and arrays in both
 * directions.
 */
using Android.Runtime;
using Android.OS;
using Java.Interop;
using System;


namespace Com.Torvaria.Mfc {


	[global::Android.Runtime.Register ("com/torvaria/mfc/PushStartMailerSegment", DoNotGenerateAcw=true)]
	public class PushStartMailerSegment : global::Com.Torvaria.Mfc.PushSegment {

		/// <summary>
		/// Looks up the Java static CREATOR field on each access; the wrapper returned owns the
		/// local reference it was handed.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Per-class JNI lookup table; hiding the PushSegment one with `new` makes method ids
		/// resolve against this Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PushStartMailerSegment", typeof (PushStartMailerSegment));

		/// <summary>
		/// Raw JNI class reference for com/torvaria/mfc/PushStartMailerSegment, taken from the
		/// cached peer type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the binding runtime compare an instance's type with
		/// this one to recognise managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing Java instance; transfer decides whether
		/// javaReference becomes owned by the wrapper.
		/// </summary>
		protected PushStartMailerSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds the Java object through its five-argument constructor. When Handle is already
		/// non-zero, the Java side created this peer and the managed constructor stops early.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PushStartMailerSegment (string[] toAddress, string[] ccAddress, string subject, string body, string mailerStartupParam) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each argument becomes a JNI local reference: the two string arrays via NewArray, the
			// three strings via NewString. All of them must be freed in the finally block.
			IntPtr native_toAddress = global::Android.Runtime.JNIEnv.NewArray (toAddress);
			IntPtr native_ccAddress = global::Android.Runtime.JNIEnv.NewArray (ccAddress);
			IntPtr native_subject = global::Android.Runtime.JNIEnv.NewString (subject);
			IntPtr native_body = global::Android.Runtime.JNIEnv.NewString (body);
			IntPtr native_mailerStartupParam = global::Android.Runtime.JNIEnv.NewString (mailerStartupParam);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_toAddress);
				__args [1] = new JniArgumentValue (native_ccAddress);
				__args [2] = new JniArgumentValue (native_subject);
				__args [3] = new JniArgumentValue (native_body);
				__args [4] = new JniArgumentValue (native_mailerStartupParam);
				// The object is allocated and bound to this wrapper before FinishCreateInstance
				// runs the Java constructor with the same argument block.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The arrays are copied back so that changes the Java constructor made to them
				// show up in the caller's arrays; a null array skips both the copy and the delete.
				if (toAddress != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_toAddress, toAddress);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_toAddress);
				}
				if (ccAddress != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_ccAddress, ccAddress);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ccAddress);
				}
				// The three string references are deleted unconditionally, even when the
				// constructor threw, so no local reference outlives the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subject);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_body);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mailerStartupParam);
			}
		}

		/// <summary>
		/// Cached delegate for getBody, built once on first request and reused afterwards.
		/// </summary>
		static Delegate cb_getBody;
#pragma warning disable 0169
		/// <summary>
		/// Named in Body's getter Register attribute; the runtime calls it when binding getBody for
		/// a managed subclass.
		/// </summary>
		static Delegate GetGetBodyHandler ()
		{
			if (cb_getBody == null)
				cb_getBody = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBody);
			return cb_getBody;
		}

		/// <summary>
		/// Reads the managed Body, possibly overridden, and returns it to Java as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Body);
		}
#pragma warning restore 0169

		static Delegate cb_setBody_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBody_Ljava_lang_String_Handler ()
		{
			if (cb_setBody_Ljava_lang_String_ == null)
				cb_setBody_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBody_Ljava_lang_String_);
			return cb_setBody_Ljava_lang_String_;
		}

		/// <summary>
		/// native_body belongs to the Java caller, so GetString copies it with DoNotTransfer and
		/// leaves it alive before assigning Body.
		/// </summary>
		static void n_SetBody_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_body)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __arg_body = JNIEnv.GetString (native_body, JniHandleOwnership.DoNotTransfer);
			__this.Body = __arg_body;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each access goes to the Java getter or setter; nothing is stored on the managed side.
		/// </summary>
		public virtual unsafe string Body {
			[global::Android.Runtime.Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler")]
			get {
				const string __id = "getBody.()Ljava/lang/String;";
				
				try {
					// The returned string reference is transferred to GetString, which copies it
					// into a managed string and releases the reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBody", "(Ljava/lang/String;)V", "GetSetBody_Ljava_lang_String_Handler")]
			set {
				const string __id = "setBody.(Ljava/lang/String;)V";
				// The new string reference lives only for the Java call; the finally block deletes
				// it even if setBody throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getMailerStartupParam.
		/// </summary>
		static Delegate cb_getMailerStartupParam;
#pragma warning disable 0169
		static Delegate GetGetMailerStartupParamHandler ()
		{
			if (cb_getMailerStartupParam == null)
				cb_getMailerStartupParam = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMailerStartupParam);
			return cb_getMailerStartupParam;
		}

		/// <summary>
		/// Returns the managed MailerStartupParam as a new Java string, so a managed override is
		/// what Java sees.
		/// </summary>
		static IntPtr n_GetMailerStartupParam (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MailerStartupParam);
		}
#pragma warning restore 0169

		static Delegate cb_setMailerStartupParam_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMailerStartupParam_Ljava_lang_String_Handler ()
		{
			if (cb_setMailerStartupParam_Ljava_lang_String_ == null)
				cb_setMailerStartupParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMailerStartupParam_Ljava_lang_String_);
			return cb_setMailerStartupParam_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument without owning it, then assigns it through the managed
		/// setter.
		/// </summary>
		static void n_SetMailerStartupParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mailerStartupParam)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __arg_mailerStartupParam = JNIEnv.GetString (native_mailerStartupParam, JniHandleOwnership.DoNotTransfer);
			__this.MailerStartupParam = __arg_mailerStartupParam;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java getMailerStartupParam and setMailerStartupParam methods, using the
		/// same string conversion and cleanup as Body.
		/// </summary>
		public virtual unsafe string MailerStartupParam {
			[global::Android.Runtime.Register ("getMailerStartupParam", "()Ljava/lang/String;", "GetGetMailerStartupParamHandler")]
			get {
				const string __id = "getMailerStartupParam.()Ljava/lang/String;";
				
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMailerStartupParam", "(Ljava/lang/String;)V", "GetSetMailerStartupParam_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMailerStartupParam.(Ljava/lang/String;)V";
				// Local reference for the value; it is freed in finally whether or not the Java
				// setter succeeds.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getSubject, created on first request.
		/// </summary>
		static Delegate cb_getSubject;
#pragma warning disable 0169
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubject);
			return cb_getSubject;
		}

		/// <summary>
		/// Wraps the Java receiver without owning it and returns the managed Subject as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Subject);
		}
#pragma warning restore 0169

		static Delegate cb_setSubject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSubject_Ljava_lang_String_Handler ()
		{
			if (cb_setSubject_Ljava_lang_String_ == null)
				cb_setSubject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubject_Ljava_lang_String_);
			return cb_setSubject_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string reference is only read here; ownership stays with the Java caller.
		/// </summary>
		static void n_SetSubject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subject)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __arg_subject = JNIEnv.GetString (native_subject, JniHandleOwnership.DoNotTransfer);
			__this.Subject = __arg_subject;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to the Java getSubject and setSubject methods; the setter creates a temporary Java
		/// string and always deletes it.
		/// </summary>
		public virtual unsafe string Subject {
			[global::Android.Runtime.Register ("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Ljava/lang/String;";
				
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSubject", "(Ljava/lang/String;)V", "GetSetSubject_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSubject.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for checkFormat.
		/// </summary>
		static Delegate cb_checkFormat;
#pragma warning disable 0169
		static Delegate GetCheckFormatHandler ()
		{
			if (cb_checkFormat == null)
				cb_checkFormat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckFormat);
			return cb_checkFormat;
		}

		/// <summary>
		/// Lets Java reach a managed override of CheckFormat on a subclass instance.
		/// </summary>
		static void n_CheckFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckFormat ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("checkFormat", "()V", "GetCheckFormatHandler")]
		public override unsafe void CheckFormat ()
		{
			const string __id = "checkFormat.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for describeContents.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Returns the managed DescribeContents result to Java as a plain int.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached callback delegate for getCcAddress.
		/// </summary>
		static Delegate cb_getCcAddress;
#pragma warning disable 0169
		static Delegate GetGetCcAddressHandler ()
		{
			if (cb_getCcAddress == null)
				cb_getCcAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCcAddress);
			return cb_getCcAddress;
		}

		/// <summary>
		/// Converts the managed cc array into a new Java String array for the Java caller.
		/// </summary>
		static IntPtr n_GetCcAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetCcAddress ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getCcAddress", "()[Ljava/lang/String;", "GetGetCcAddressHandler")]
		public virtual unsafe string[] GetCcAddress ()
		{
			const string __id = "getCcAddress.()[Ljava/lang/String;";
			
			try {
				return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getToAddress.
		/// </summary>
		static Delegate cb_getToAddress;
#pragma warning disable 0169
		static Delegate GetGetToAddressHandler ()
		{
			if (cb_getToAddress == null)
				cb_getToAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToAddress);
			return cb_getToAddress;
		}

		/// <summary>
		/// Returns the managed to-address array to Java as a new Java String array.
		/// </summary>
		static IntPtr n_GetToAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetToAddress ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getToAddress", "()[Ljava/lang/String;", "GetGetToAddressHandler")]
		public virtual unsafe string[] GetToAddress ()
		{
			const string __id = "getToAddress.()[Ljava/lang/String;";
			
			try {
				return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setCcAddress.
		/// </summary>
		static Delegate cb_setCcAddress_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCcAddress_arrayLjava_lang_String_Handler ()
		{
			if (cb_setCcAddress_arrayLjava_lang_String_ == null)
				cb_setCcAddress_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCcAddress_arrayLjava_lang_String_);
			return cb_setCcAddress_arrayLjava_lang_String_;
		}

		static void n_SetCcAddress_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ccAddress)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed array without taking ownership of the Java
			// reference.
			string[] __arg_ccAddress = (string[]) JNIEnv.GetArray (native_ccAddress, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetCcAddress (__arg_ccAddress);
			// After the managed setter runs, its in-place edits are written back into the Java
			// array so the Java caller sees them; a null array skips this.
			if (__arg_ccAddress != null)
				JNIEnv.CopyArray (__arg_ccAddress, native_ccAddress);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setCcAddress", "([Ljava/lang/String;)V", "GetSetCcAddress_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetCcAddress (string[] ccAddress)
		{
			const string __id = "setCcAddress.([Ljava/lang/String;)V";
			IntPtr native_ccAddress = JNIEnv.NewArray (ccAddress);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ccAddress);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null array gets a copy-back and a deleted reference; a null ccAddress
				// skips both.
				if (ccAddress != null) {
					JNIEnv.CopyArray (native_ccAddress, ccAddress);
					JNIEnv.DeleteLocalRef (native_ccAddress);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for setToAddress.
		/// </summary>
		static Delegate cb_setToAddress_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetToAddress_arrayLjava_lang_String_Handler ()
		{
			if (cb_setToAddress_arrayLjava_lang_String_ == null)
				cb_setToAddress_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToAddress_arrayLjava_lang_String_);
			return cb_setToAddress_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Mirrors the cc callback: it copies the Java array in, calls the managed SetToAddress and
		/// writes the edits back to the Java array.
		/// </summary>
		static void n_SetToAddress_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_toAddress)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] __arg_toAddress = (string[]) JNIEnv.GetArray (native_toAddress, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetToAddress (__arg_toAddress);
			if (__arg_toAddress != null)
				JNIEnv.CopyArray (__arg_toAddress, native_toAddress);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setToAddress", "([Ljava/lang/String;)V", "GetSetToAddress_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetToAddress (string[] toAddress)
		{
			const string __id = "setToAddress.([Ljava/lang/String;)V";
			IntPtr native_toAddress = JNIEnv.NewArray (toAddress);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_toAddress);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (toAddress != null) {
					JNIEnv.CopyArray (native_toAddress, toAddress);
					JNIEnv.DeleteLocalRef (native_toAddress);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for writeToParcel.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Wraps the Java Parcel without owning it and casts the int flag to the enum before
		/// calling the managed WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flag)
		{
			global::Com.Torvaria.Mfc.PushStartMailerSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartMailerSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel __arg__out = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flag = (global::Android.OS.ParcelableWriteFlags) native_flag;
			__this.WriteToParcel (__arg__out, flag);
		}
#pragma warning restore 0169

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flag)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null @out reaches Java as a null reference, and the flag enum is passed as its int
			// value.
			__args [0] = new JniArgumentValue (@out == null ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
			__args [1] = new JniArgumentValue ((int) flag);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
	}
}
