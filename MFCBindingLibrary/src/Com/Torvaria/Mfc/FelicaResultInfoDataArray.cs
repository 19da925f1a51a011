/*
 * Wraps the Java class com/torvaria/mfc/FelicaResultInfoDataArray as a managed peer deriving from
 * FelicaResultInfoType, letting managed code build it from an array of Data peers or from error
 * details. Each public constructor checks whether a handle is already attached, marshals its
 * arguments into JNI values, and creates the Java object through the StartCreateInstance and
 * FinishCreateInstance pair, attaching the handle between them. Local references it made are freed
 * in finally. All members go through the static _members table, which resolves the Java class, its
 * constructor descriptors and its CREATOR field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoDataArray']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/FelicaResultInfoDataArray", DoNotGenerateAcw=true)]
	public class FelicaResultInfoDataArray : global::Com.Torvaria.Mfc.FelicaResultInfoType {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoDataArray']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Fetches the Java static CREATOR field on every get and wraps it; TransferLocalRef
			// hands the local reference to the wrapper.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle held by _members for com/torvaria/mfc/FelicaResultInfoDataArray.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes inherited members look up Java methods and fields in this class rather than in
		/// FelicaResultInfoType.
		/// </summary>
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
		/// Wraps an existing Java instance; ownership of javaReference follows transfer.
		/// </summary>
		protected FelicaResultInfoDataArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoDataArray']/constructor[@name='FelicaResultInfoDataArray' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.Data[]']]"
		[Register (".ctor", "([Lcom/torvaria/mfc/Data;)V", "")]
		unsafe public FelicaResultInfoDataArray (global::Com.Torvaria.Mfc.Data[] value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java side created this object and the managed peer is
			// only being attached, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java object array of Data from the managed array's peers as a local
			// reference; null gives IntPtr.Zero and Java sees null.
			IntPtr native_value = JNIEnv.NewArray<Com.Torvaria.Mfc.Data> (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The descriptor ([Lcom/torvaria/mfc/Data;)V selects the Java constructor taking
				// one Data[]; StartCreateInstance and FinishCreateInstance share it and the
				// stack-allocated arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/torvaria/mfc/Data;)V", GetType (), __args);
				// The handle is stored between the two calls so this peer owns the new object
				// before FinishCreateInstance returns.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lcom/torvaria/mfc/Data;)V", this, __args);
			} finally {
				// Runs only for a non-null value, the only case in which a Java array was made.
				if (value != null) {
					// Writes the Java array's elements back into value, so if the Java constructor
					// replaced an element the caller's array reflects it; the local reference is
					// then released.
					JNIEnv.CopyArray<Com.Torvaria.Mfc.Data> (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoDataArray']/constructor[@name='FelicaResultInfoDataArray' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		unsafe public FelicaResultInfoDataArray (int exceptionType, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message string is turned into a Java local reference and released in finally,
			// also when construction throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Two slots in descriptor order: the int exceptionType, then the message
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (exceptionType);
				__args [1] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoDataArray']/constructor[@name='FelicaResultInfoDataArray' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;II)V", "")]
		unsafe public FelicaResultInfoDataArray (int exceptionType, string message, int id, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// The four-argument form adds id and type after the message, in the order
				// (ILjava/lang/String;II)V expects.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (exceptionType);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (id);
				__args [3] = new JniArgumentValue (type);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoDataArray']/constructor[@name='FelicaResultInfoDataArray' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;IIII)V", "")]
		unsafe public FelicaResultInfoDataArray (int exceptionType, string message, int id, int type, int statusFlag1, int statusFlag2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Slots 0 to 5 hold exceptionType, message, id, type, statusFlag1 and statusFlag2,
				// the same order as (ILjava/lang/String;IIII)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (exceptionType);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (id);
				__args [3] = new JniArgumentValue (type);
				__args [4] = new JniArgumentValue (statusFlag1);
				__args [5] = new JniArgumentValue (statusFlag2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;IIII)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;IIII)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Pairs the Java class name with this type; every member above reads this shared table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaResultInfoDataArray", typeof (FelicaResultInfoDataArray));
	}
}
