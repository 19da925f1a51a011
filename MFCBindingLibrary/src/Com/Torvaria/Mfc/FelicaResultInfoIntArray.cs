/*
 * Wraps the Java class com/torvaria/mfc/FelicaResultInfoIntArray as a managed peer deriving from
 * FelicaResultInfoType, creatable from a managed int[] or from error details. Each public
 * constructor returns at once if a Java handle is already attached. Otherwise it converts its
 * arguments to JNI values and creates the Java object with StartCreateInstance and
 * FinishCreateInstance, setting the handle in between, then frees its local references in finally.
 * For the int[] form that cleanup also copies the Java array back into the caller's array. The
 * shared static _members table serves every member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoIntArray']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/FelicaResultInfoIntArray", DoNotGenerateAcw=true)]
	public class FelicaResultInfoIntArray : global::Com.Torvaria.Mfc.FelicaResultInfoType {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoIntArray']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the Java static CREATOR field each time it is called; the wrapper takes over
			// the local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited member lookups at com/torvaria/mfc/FelicaResultInfoIntArray.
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
		/// Wraps a Java instance that already exists, with ownership of javaReference given by
		/// transfer.
		/// </summary>
		protected FelicaResultInfoIntArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoIntArray']/constructor[@name='FelicaResultInfoIntArray' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		unsafe public FelicaResultInfoIntArray (int exceptionType, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle shows the Java object was made first and this peer is only being
			// attached, so nothing else is created.
			if (Handle != IntPtr.Zero)
				return;

			// The message is copied into a Java string local reference, deleted in finally even if
			// a creation call throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Slot 0 takes exceptionType and slot 1 the message, matching
				// (ILjava/lang/String;)V.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoIntArray']/constructor[@name='FelicaResultInfoIntArray' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;II)V", "")]
		unsafe public FelicaResultInfoIntArray (int exceptionType, string message, int id, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// id and type follow the message as ints, the order (ILjava/lang/String;II)V
				// requires.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoIntArray']/constructor[@name='FelicaResultInfoIntArray' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;IIII)V", "")]
		unsafe public FelicaResultInfoIntArray (int exceptionType, string message, int id, int type, int statusFlag1, int statusFlag2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// exceptionType, message, id, type, statusFlag1 and statusFlag2 fill slots 0 to 5
				// as (ILjava/lang/String;IIII)V lists them.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoIntArray']/constructor[@name='FelicaResultInfoIntArray' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register (".ctor", "([I)V", "")]
		unsafe public FelicaResultInfoIntArray (int[] value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops early when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the ints into a new Java int[] local reference; for example {1, 2} becomes a
			// Java int[2] holding 1 and 2, while null becomes IntPtr.Zero.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// ([I)V is the descriptor of a constructor taking one int[].
				var __r = _members.InstanceMethods.StartCreateInstance ("([I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([I)V", this, __args);
			} finally {
				// Only a non-null value produced a Java array, so only then is there anything to
				// copy back or delete.
				if (value != null) {
					// Brings the Java array's contents back into value, so changes made by the
					// Java constructor are seen by the caller, before the local reference is
					// freed.
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared table mapping the Java class name to this managed type, used by every member
		/// above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaResultInfoIntArray", typeof (FelicaResultInfoIntArray));
	}
}
