/*
 * Wraps a Java object that extends Data and carries a long purse value, a long cash-back value, a
 * byte array of user data and an int exec ID. Managed calls go through _members by JNI signature
 * to the Java methods. Calls from Java go through lazily cached handler delegates to n_ methods,
 * which wrap the Java object and call the managed virtual members, so managed overrides are
 * reached from both directions. Byte arrays cross the boundary as copies. The constructor and
 * SetUserData copy the Java array back into the caller's byte[] after the call, and n_SetUserData
 * copies the managed array back into the Java one, so in-place edits by the callee reach the
 * caller. A Java object must be bound by a constructor before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/PurseData", DoNotGenerateAcw=true)]
	public class PurseData : global::Com.Torvaria.Mfc.Data {
		/// <summary>
		/// Fetches the Java static CREATOR field anew on each read and gives its local reference to
		/// the returned wrapper. It hides Data.Creator, so this class's creator is returned.
		/// </summary>
		[Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base table, so signature strings resolve against com/torvaria/mfc/PurseData.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PurseData", typeof (PurseData));

		/// <summary>
		/// JNI class reference for com/torvaria/mfc/PurseData, read from the same member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups for this instance resolve against PurseData's table, not the base Data
		/// table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's type against this class, through ThresholdClass and
		/// ThresholdType, when it chooses how to invoke members on it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer decides whether the wrapper owns
		/// javaReference.
		/// </summary>
		protected PurseData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/constructor[@name='PurseData' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[Register (".ctor", "(JJ[BI)V", "")]
		public unsafe PurseData (long purseData, long cashBackData, byte[] userData, int execID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this instance, building another one would
			// replace it, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Copies userData into a new Java byte[] and holds it as a local reference, which the
			// finally block releases.
			IntPtr native_userData_local = JNIEnv.NewArray (userData);
			try {
				// Slot order follows "(JJ[BI)V": purseData (J), cashBackData (J), the Java array
				// ([B), then execID (I). A mismatch passes wrong values across JNI.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (purseData);
				__args [1] = new JniArgumentValue (cashBackData);
				__args [2] = new JniArgumentValue (native_userData_local);
				__args [3] = new JniArgumentValue (execID);
				// GetType() lets a managed subclass get a Java object of its own Java type. The
				// handle is set before FinishCreateInstance completes construction with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJ[BI)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJ[BI)V", this, __args);
			} finally {
				// Runs even if construction throws, and only when userData is not null. The
				// copy-back puts any change the Java constructor made to the array into the
				// caller's byte[]. The local reference is then deleted; after that it must not be
				// used.
				if (userData != null) {
					JNIEnv.CopyArray (native_userData_local, userData);
					JNIEnv.DeleteLocalRef (native_userData_local);
				}
			}
		}

		static Delegate cb_getCashBackData;
		static Delegate GetGetCashBackDataHandler ()
		{
			if (cb_getCashBackData == null)
				cb_getCashBackData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCashBackData);
			return cb_getCashBackData;
		}

		/// <summary>
		/// Runs when Java calls getCashBackData and returns the managed property value. The Java
		/// this reference stays owned by the caller.
		/// </summary>
		static long n_GetCashBackData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Hands the long from Java to the managed CashBackData setter, which may be overridden.
		/// </summary>
		static void n_SetCashBackData_J (IntPtr jnienv, IntPtr native__this, long cashBackData)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CashBackData = cashBackData;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='getCashBackData' and count(parameter)=0]"
		public virtual unsafe long CashBackData {
			[Register ("getCashBackData", "()J", "GetGetCashBackDataHandler")] get {
				const string __id = "getCashBackData.()J";

				// No arguments, as in "()J"; the J (long) return needs the Int64 invoke variant.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setCashBackData", "(J)V", "GetSetCashBackData_JHandler")] set {
				const string __id = "setCashBackData.(J)V";

				// One stack slot for the long argument of "(J)V".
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
		/// Java getExecID reaches the managed ExecID getter here.
		/// </summary>
		static int n_GetExecID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Java setExecID reaches the managed ExecID setter with the int unchanged.
		/// </summary>
		static void n_SetExecID_I (IntPtr jnienv, IntPtr native__this, int execID)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExecID = execID;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='getExecID' and count(parameter)=0]"
		public virtual unsafe int ExecID {
			[Register ("getExecID", "()I", "GetGetExecIDHandler")] get {
				const string __id = "getExecID.()I";

				// "()I" returns an int, hence the Int32 variant.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setExecID", "(I)V", "GetSetExecID_IHandler")] set {
				const string __id = "setExecID.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One stack slot for the int argument of "(I)V".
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
		/// Only a getter exists for Type, so this is the only Type handler.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='getType' and count(parameter)=0]"
		public override unsafe int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")] get {
				const string __id = "getType.()I";

				// Overrides Data.Type by asking the bound Java object's getType.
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
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a managed CheckFormat override answer Java calls to checkFormat.
			__this.CheckFormat ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='checkFormat' and count(parameter)=0]"
		[Register ("checkFormat", "()V", "GetCheckFormatHandler")]
		public override unsafe void CheckFormat ()
		{
			const string __id = "checkFormat.()V";

			// Takes no arguments and returns nothing; any Java exception surfaces through this
			// invoke.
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
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends the managed DescribeContents result back to Java as an int.
			return __this.DescribeContents ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='describeContents' and count(parameter)=0]"
		[System.Obsolete ("deprecated")]
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";

			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate cb_getPurseData;
		static Delegate GetGetPurseDataHandler ()
		{
			if (cb_getPurseData == null)
				cb_getPurseData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPurseData);
			return cb_getPurseData;
		}

		/// <summary>
		/// Returns the managed GetPurseData result, which a subclass may override, to the Java
		/// caller.
		/// </summary>
		static long n_GetPurseData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPurseData ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='getPurseData' and count(parameter)=0]"
		[Register ("getPurseData", "()J", "GetGetPurseDataHandler")]
		public virtual unsafe long GetPurseData ()
		{
			const string __id = "getPurseData.()J";

			// GetPurseData is a plain method, not a property, in this class; it maps to Java
			// getPurseData returning J.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate cb_getUserData;
		static Delegate GetGetUserDataHandler ()
		{
			if (cb_getUserData == null)
				cb_getUserData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserData);
			return cb_getUserData;
		}

		static IntPtr n_GetUserData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed result into a new Java byte[] and returns its local reference to
			// the JNI caller. Later edits to that Java array do not reach the managed array.
			return JNIEnv.NewArray (__this.GetUserData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='getUserData' and count(parameter)=0]"
		[Register ("getUserData", "()[B", "GetGetUserDataHandler")]
		public virtual unsafe byte[] GetUserData ()
		{
			const string __id = "getUserData.()[B";

			// The Java method returns an object reference, so the Object invoke variant is used.
			// The array is then turned into a separate managed byte[].
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetArray release the Java local reference after copying. The
			// returned byte[] is the caller's own copy, so editing it does not change the Java
			// array.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_setPurseData_J;
		static Delegate GetSetPurseData_JHandler ()
		{
			if (cb_setPurseData_J == null)
				cb_setPurseData_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetPurseData_J);
			return cb_setPurseData_J;
		}

		static void n_SetPurseData_J (IntPtr jnienv, IntPtr native__this, long purseData)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java setPurseData calls land in the managed SetPurseData, which may be overridden.
			__this.SetPurseData (purseData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='setPurseData' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setPurseData", "(J)V", "GetSetPurseData_JHandler")]
		public virtual unsafe void SetPurseData (long purseData)
		{
			const string __id = "setPurseData.(J)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Single long argument, matching "(J)V".
			__args [0] = new JniArgumentValue (purseData);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setUserData_arrayB;
		static Delegate GetSetUserData_arrayBHandler ()
		{
			if (cb_setUserData_arrayB == null)
				cb_setUserData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserData_arrayB);
			return cb_setUserData_arrayB;
		}

		static void n_SetUserData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_userData)
		{
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed byte[]. DoNotTransfer leaves
			// native_userData owned by the JNI caller, so it is not deleted here.
			byte[] userData = (byte[]) JNIEnv.GetArray (native_userData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetUserData (userData);
			// After SetUserData, which may be a managed override, the managed array is copied back
			// into the Java array so edits made in managed code reach the Java caller's array.
			if (userData != null)
				JNIEnv.CopyArray (userData, native_userData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setUserData", "([B)V", "GetSetUserData_arrayBHandler")]
		public virtual unsafe void SetUserData (byte[] userData)
		{
			const string __id = "setUserData.([B)V";

			// Creates a Java copy of userData; the finally block copies it back and frees it.
			IntPtr native_userData_local = JNIEnv.NewArray (userData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userData_local);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release happen only for a non-null userData, and they happen even
				// if the Java call throws. A change Java made to the array in place then shows up
				// in the caller's byte[].
				if (userData != null) {
					JNIEnv.CopyArray (native_userData_local, userData);
					JNIEnv.DeleteLocalRef (native_userData_local);
				}
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flag)
		{
			// The object and the Parcel are borrowed references owned by the JNI caller. The raw
			// int flag is cast to ParcelableWriteFlags without checking its bits.
			global::Com.Torvaria.Mfc.PurseData __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PurseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel @out = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			var flag = (global::Android.OS.ParcelableWriteFlags) native_flag;
			__this.WriteToParcel (@out, flag);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='PurseData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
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
