/*
 * Wraps a Java object that extends Data and holds a long cash-back value and an int exec ID.
 * Managed calls reach Java by looking up a JNI signature string, such as "getExecID.()I", in this
 * class's _members table and invoking that method on the bound Java object. Calls coming from Java
 * run the other way: each Register attribute names a static handler getter, which lazily builds
 * and caches a delegate to an n_ method. That n_ method wraps the raw Java this pointer and calls
 * the managed virtual member, so a managed override is reached. A Java object must be bound to the
 * instance, by one of the constructors, before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/PurseCashBackData", DoNotGenerateAcw=true)]
	public class PurseCashBackData : global::Com.Torvaria.Mfc.Data {
		/// <summary>
		/// Reads the Java static CREATOR field on each access rather than caching it.
		/// TransferLocalRef gives the returned local reference to the wrapper, so it is released
		/// along with the wrapper. The new modifier hides Data.Creator, so callers get this class's
		/// creator.
		/// </summary>
		[Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base type's member table, so every lookup by signature string below resolves
		/// against the com/torvaria/mfc/PurseCashBackData class and not the base Data class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PurseCashBackData", typeof (PurseCashBackData));

		/// <summary>
		/// JNI class reference for com/torvaria/mfc/PurseCashBackData, taken from the same table
		/// that resolves every member call below.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table rather than the base one makes member lookups for this
		/// instance resolve against com/torvaria/mfc/PurseCashBackData.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both name this class; the runtime compares an
		/// instance's type against them when choosing how to invoke members on it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes ownership of
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected PurseCashBackData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/constructor[@name='PurseCashBackData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register (".ctor", "(JI)V", "")]
		public unsafe PurseCashBackData (long cashBackData, int execID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this instance, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Argument order must match "(JI)V": slot 0 is the long cashBackData and slot 1 is the
			// int execID. Swapping them would hand Java wrongly typed values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cashBackData);
			__args [1] = new JniArgumentValue (execID);
			// GetType() is passed so that a managed subclass gets a Java object of its own Java
			// type. SetHandle binds the instance and takes ownership of the returned local
			// reference. FinishCreateInstance then completes construction with the same arguments,
			// which is why it runs after the handle is set.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JI)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JI)V", this, __args);
		}

		/// <summary>
		/// Delegate cached after its first creation, so repeated registrations reuse one instance.
		/// </summary>
		static Delegate cb_getCashBackData;
		static Delegate GetGetCashBackDataHandler ()
		{
			if (cb_getCashBackData == null)
				cb_getCashBackData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCashBackData);
			return cb_getCashBackData;
		}

		/// <summary>
		/// Runs when Java calls getCashBackData on a bound object. The Java this reference stays
		/// owned by the JNI caller (DoNotTransfer), and reading the virtual property reaches any
		/// managed override.
		/// </summary>
		static long n_GetCashBackData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CashBackData;
		}

		static Delegate cb_setCashBackData_J;
		static Delegate GetSetCashBackData_JHandler ()
		{
			if (cb_setCashBackData_J == null)
				cb_setCashBackData_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetCashBackData_J);
			return cb_setCashBackData_J;
		}

		/// <summary>
		/// Java-side setCashBackData lands here; the long value is passed through unchanged to the
		/// managed setter.
		/// </summary>
		static void n_SetCashBackData_J (IntPtr jnienv, IntPtr native__this, long cashBackData)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CashBackData = cashBackData;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/method[@name='getCashBackData' and count(parameter)=0]"
		public virtual unsafe long CashBackData {
			[Register ("getCashBackData", "()J", "GetGetCashBackDataHandler")] get {
				const string __id = "getCashBackData.()J";

				// The null argument pointer matches the empty parameter list of "()J"; the J
				// return type is why the Int64 invoke variant is used.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setCashBackData", "(J)V", "GetSetCashBackData_JHandler")] set {
				const string __id = "setCashBackData.(J)V";

				// A one-slot stack buffer holds the long, matching "(J)V"; it lives only for this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getExecID;
		static Delegate GetGetExecIDHandler ()
		{
			if (cb_getExecID == null)
				cb_getExecID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetExecID);
			return cb_getExecID;
		}

		/// <summary>
		/// Same path as n_GetCashBackData, but with an int value read through the ExecID property.
		/// </summary>
		static int n_GetExecID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExecID;
		}

		static Delegate cb_setExecID_I;
		static Delegate GetSetExecID_IHandler ()
		{
			if (cb_setExecID_I == null)
				cb_setExecID_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetExecID_I);
			return cb_setExecID_I;
		}

		/// <summary>
		/// Passes the int from Java straight to the managed ExecID setter, which may be overridden.
		/// </summary>
		static void n_SetExecID_I (IntPtr jnienv, IntPtr native__this, int execID)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExecID = execID;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/method[@name='getExecID' and count(parameter)=0]"
		public virtual unsafe int ExecID {
			[Register ("getExecID", "()I", "GetGetExecIDHandler")] get {
				const string __id = "getExecID.()I";

				// "()I" returns a Java int, so the Int32 invoke variant is used here, not the
				// Int64 one used by CashBackData.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setExecID", "(I)V", "GetSetExecID_IHandler")] set {
				const string __id = "setExecID.(I)V";

				// A single int argument, matching "(I)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getType;
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Type has only a getter, so Java can redirect only getType to managed code.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/method[@name='getType' and count(parameter)=0]"
		public override unsafe int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")] get {
				const string __id = "getType.()I";

				// Overrides Data.Type. The value is whatever getType returns for the bound Java
				// object.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_checkFormat;
		static Delegate GetCheckFormatHandler ()
		{
			if (cb_checkFormat == null)
				cb_checkFormat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckFormat);
			return cb_checkFormat;
		}

		static void n_CheckFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java checkFormat calls reach a managed CheckFormat override through this handler.
			__this.CheckFormat ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/method[@name='checkFormat' and count(parameter)=0]"
		[Register ("checkFormat", "()V", "GetCheckFormatHandler")]
		public override unsafe void CheckFormat ()
		{
			const string __id = "checkFormat.()V";

			// Takes no arguments and returns nothing. Its result is only whatever the Java method
			// does or throws, and a Java exception comes back through the JNI call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_describeContents;
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed DescribeContents result to Java as a plain int.
			return __this.DescribeContents ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/method[@name='describeContents' and count(parameter)=0]"
		[System.Obsolete ("deprecated")]
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";

			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Both the object and the Parcel are wrapped with DoNotTransfer because the JNI caller
		/// owns those references. The raw int flag is cast to ParcelableWriteFlags, so bit values
		/// the enum does not name pass through unchanged.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flag)
		{
			global::Com.Torvaria.Mfc.PurseCashBackData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseCashBackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel @out = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			var flag = (global::Android.OS.ParcelableWriteFlags) native_flag;
			__this.WriteToParcel (@out, flag);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseCashBackData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[System.Obsolete ("deprecated")]
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flag)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (@out == null ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
			__args [1] = new JniArgumentValue ((int) flag);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
