/*
 * Wraps a Java data class that holds a long decrement amount and an int exec ID, so C# code can
 * create it, read and write it, check its format and write it to a Parcel. Calls from C# go
 * through the static _members table, which finds each Java method by name and JNI signature and
 * runs it on this object's Java handle. Calls from Java arrive through the n_ methods, which the
 * runtime reaches via the handler names in the Register attributes. Each n_ method looks up the
 * managed peer and forwards to the matching virtual member, so C# overrides run. The Java object
 * owns all data, and no field here stores data values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/PurseDecrementData", DoNotGenerateAcw=true)]
	public class PurseDecrementData : global::Com.Torvaria.Mfc.Data {


		/// <summary>
		/// Cached delegate for the getDecrementData callback. It stays null until the runtime first
		/// asks for it, and each cb_ field below follows the same pattern.
		/// </summary>
		static Delegate cb_getDecrementData;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the DecrementData getter names this method. The runtime calls
		/// it to get the delegate it binds to Java's getDecrementData.
		/// </summary>
		static Delegate GetGetDecrementDataHandler ()
		{
			// The delegate is created on the first request, and later requests get the same
			// instance.
			if (cb_getDecrementData == null)
				cb_getDecrementData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDecrementData);
			return cb_getDecrementData;
		}

		/// <summary>
		/// Java calls this when a C# subclass overrides DecrementData. The JNI environment and the
		/// Java this reference arrive as raw handles.
		/// </summary>
		static long n_GetDecrementData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference owned by the JNI caller, so this lookup takes no
			// ownership of it.
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches a C# override here, and the long maps straight to Java's J
			// type with no conversion.
			return __this.DecrementData;
		}
#pragma warning restore 0169

		static Delegate cb_setDecrementData_J;
#pragma warning disable 0169
		static Delegate GetSetDecrementData_JHandler ()
		{
			if (cb_setDecrementData_J == null)
				cb_setDecrementData_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDecrementData_J);
			return cb_setDecrementData_J;
		}

		static void n_SetDecrementData_J (IntPtr jnienv, IntPtr native__this, long decrementData)
		{
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value goes through the virtual setter, so an override sees what Java passes to
			// setDecrementData.
			__this.DecrementData = decrementData;
		}
#pragma warning restore 0169

		static Delegate cb_getExecID;
#pragma warning disable 0169
		static Delegate GetGetExecIDHandler ()
		{
			if (cb_getExecID == null)
				cb_getExecID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetExecID);
			return cb_getExecID;
		}

		static int n_GetExecID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExecID;
		}
#pragma warning restore 0169

		static Delegate cb_setExecID_I;
#pragma warning disable 0169
		static Delegate GetSetExecID_IHandler ()
		{
			if (cb_setExecID_I == null)
				cb_setExecID_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetExecID_I);
			return cb_setExecID_I;
		}

		static void n_SetExecID_I (IntPtr jnienv, IntPtr native__this, int execID)
		{
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExecID = execID;
		}
#pragma warning restore 0169

		/// <summary>
		/// No setter callback exists for Type, which matches the read-only property below.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// This is named after Java's getType method. It is unrelated to object.GetType, which the
		/// constructor below uses.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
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
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			global::Com.Torvaria.Mfc.PurseDecrementData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseDecrementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			// This is a plain cast, so flag bits that have no named ParcelableWriteFlags member
			// pass through unchanged.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_flag;
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Handle of the Java class itself. It is the same value ThresholdClass returns, and both
		/// come from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per type, built from the Java class name. Every member here finds its Java
		/// method or field through it with a name.signature key such as getExecID.()I.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PurseDecrementData", typeof (PurseDecrementData));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and C# type this
		/// binding stands for. The base class uses them to tell a plain wrapper from a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java instance that already exists. The transfer value says whether this
		/// wrapper takes over the given JNI reference.
		/// </summary>
		protected PurseDecrementData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The static CREATOR field is read again on every access. TransferLocalRef hands
				// the returned local reference over to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(JI)V", "")]
		public unsafe PurseDecrementData (long decrementData, int execID)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, as when construction began on the
			// Java side, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (decrementData);
				__args [1] = new JniArgumentValue (execID);
				// GetType here is object.GetType, not the Type property. For a C# subclass it
				// names the subclass, so the Java object created matches the managed type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JI)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// This way a callback from that constructor into an overridden member can find
				// this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JI)V", this, __args);
			} finally {
			}
		}

		public override unsafe int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				// The InvokeVirtual calls used by each member below make a nonvirtual call when
				// this is a C# subclass. A base call from an override then reaches Java instead of
				// looping back through the n_ callback.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
			}
		}

		public virtual unsafe long DecrementData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='getDecrementData' and count(parameter)=0]"
			[Register ("getDecrementData", "()J", "GetGetDecrementDataHandler")]
			get {
				// The long comes back unchanged from Java's getDecrementData, and no range check
				// happens on the C# side.
				long __result = _members.InstanceMethods.InvokeVirtualInt64Method ("getDecrementData.()J", this, null);
				return __result;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='setDecrementData' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setDecrementData", "(J)V", "GetSetDecrementData_JHandler")]
			set {
				// One stack-allocated slot holds the long for the (J)V signature. It lives only
				// until the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDecrementData.(J)V", this, __args);
			}
		}

		public virtual unsafe int ExecID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='getExecID' and count(parameter)=0]"
			[Register ("getExecID", "()I", "GetGetExecIDHandler")]
			get {
				int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getExecID.()I", this, null);
				return __result;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='setExecID' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setExecID", "(I)V", "GetSetExecID_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setExecID.(I)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='checkFormat' and count(parameter)=0]"
		[Register ("checkFormat", "()V", "GetCheckFormatHandler")]
		public override unsafe void CheckFormat ()
		{
			// Any exception that Java's checkFormat throws comes out of this call as a managed
			// exception.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("checkFormat.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='describeContents' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseDecrementData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flag)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null parcel is sent as a zero handle, so Java receives null.
			__args [0] = new JniArgumentValue (@out == null ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
			// The enum is sent as its int value, the reverse of the cast in
			// n_WriteToParcel_Landroid_os_Parcel_I.
			__args [1] = new JniArgumentValue ((int) flag);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
		}

	}
}
