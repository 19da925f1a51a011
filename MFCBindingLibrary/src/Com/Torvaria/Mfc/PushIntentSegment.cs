/*
 * Wraps a Java push segment that carries an Android Intent, so C# code can build it from an
 * Intent, get or replace that Intent, check its format and write it to a Parcel. Outbound calls
 * find Java methods in the static _members table by name and JNI signature. They pass object
 * arguments as JNI handles and send null as a zero handle. Inbound calls from Java come through
 * the n_ methods, which turn raw handles back into C# wrappers and forward to the virtual members
 * so C# overrides run. The Intent lives on the Java side, and IntentData asks Java on every access
 * instead of storing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PushIntentSegment']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/PushIntentSegment", DoNotGenerateAcw=true)]
	public class PushIntentSegment : global::Com.Torvaria.Mfc.PushSegment {

		/// <summary>
		/// Delegate for the getIntentData callback. It is created on the first request and reused
		/// after that, like the other cb_ fields.
		/// </summary>
		static Delegate cb_getIntentData;
#pragma warning disable 0169
		static Delegate GetGetIntentDataHandler ()
		{
			if (cb_getIntentData == null)
				cb_getIntentData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntentData);
			return cb_getIntentData;
		}

		/// <summary>
		/// This callback returns an object to Java, so the managed result must be turned back into
		/// a JNI handle.
		/// </summary>
		static IntPtr n_GetIntentData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushIntentSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushIntentSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the Intent's Java object to use as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__this.IntentData);
		}
#pragma warning restore 0169

		static Delegate cb_setIntentData_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetSetIntentData_Landroid_content_Intent_Handler ()
		{
			if (cb_setIntentData_Landroid_content_Intent_ == null)
				cb_setIntentData_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIntentData_Landroid_content_Intent_);
			return cb_setIntentData_Landroid_content_Intent_;
		}

		static void n_SetIntentData_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Com.Torvaria.Mfc.PushIntentSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushIntentSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer means the Intent reference belongs to the JNI caller, so wrapping it
			// takes no ownership.
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			// The Intent goes through the virtual setter, so a C# override sees the Intent that
			// Java passes in.
			__this.IntentData = p0;
		}
#pragma warning restore 0169

		static Delegate cb_checkFormat;
#pragma warning disable 0169
		static Delegate GetCheckFormatHandler ()
		{
			if (cb_checkFormat == null)
				cb_checkFormat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckFormat);
			return cb_checkFormat;
		}

		static void n_CheckFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushIntentSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushIntentSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckFormat ();
		}
#pragma warning restore 0169

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushIntentSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushIntentSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flag)
		{
			global::Com.Torvaria.Mfc.PushIntentSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushIntentSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			// Flag bits with no named member survive this cast unchanged.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_flag;
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Handle of the Java class, the same one ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table for this type. Keys join the Java method name and signature, as in
		/// setIntentData.(Landroid/content/Intent;)V.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PushIntentSegment", typeof (PushIntentSegment));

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
		/// Wraps an existing Java object. The transfer value decides who owns the reference passed
		/// in.
		/// </summary>
		protected PushIntentSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The CREATOR field is read fresh on each access, and its local reference is
				// handed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Intent;)V", "")]
		public unsafe PushIntentSegment (global::Android.Content.Intent intent)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already set, so a construction started from
			// Java does not make a second object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null intent is sent as a zero handle, so the Java constructor receives null.
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// Allocation uses the runtime type, so a C# subclass gets a Java object of its own
				// matching class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Intent;)V", GetType (), __args);
				// The handle is attached before the Java constructor runs, so callbacks made
				// during construction resolve to this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Intent;)V", this, __args);
			} finally {
			}
		}

		public virtual unsafe global::Android.Content.Intent IntentData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PushIntentSegment']/method[@name='getIntentData' and count(parameter)=0]"
			[Register ("getIntentData", "()Landroid/content/Intent;", "GetGetIntentDataHandler")]
			get {
				// Wraps the local reference Java returns and takes ownership of it. A null result
				// from Java gives null here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIntentData.()Landroid/content/Intent;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PushIntentSegment']/method[@name='setIntentData' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
			[Register ("setIntentData", "(Landroid/content/Intent;)V", "GetSetIntentData_Landroid_content_Intent_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, so Java's setIntentData receives null.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIntentData.(Landroid/content/Intent;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PushIntentSegment']/method[@name='checkFormat' and count(parameter)=0]"
		[Register ("checkFormat", "()V", "GetCheckFormatHandler")]
		public override unsafe void CheckFormat ()
		{
			// A void call with no arguments. An exception thrown by Java's checkFormat comes out
			// of this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("checkFormat.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PushIntentSegment']/method[@name='describeContents' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PushIntentSegment']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flag)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Same null handling as the setter: a null parcel becomes a zero handle.
			__args [0] = new JniArgumentValue (@out == null ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
			__args [1] = new JniArgumentValue ((int) flag);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
		}

	}
}
