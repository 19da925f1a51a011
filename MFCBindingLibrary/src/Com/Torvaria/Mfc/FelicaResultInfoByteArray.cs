/*
 * Wraps the Java class com/torvaria/mfc/FelicaResultInfoByteArray as a managed peer deriving from
 * FelicaResultInfoType, so managed code can create and hold instances of it through JNI. Each
 * public constructor follows the same order. If a Java handle is already attached, it does nothing
 * more. Otherwise it turns its managed arguments into JNI values, creates the Java object with
 * StartCreateInstance and FinishCreateInstance, attaches the handle between those two calls, and
 * frees the local references it made in finally. The static _members table names the Java class
 * and resolves the constructor descriptors and the CREATOR field for every member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoByteArray']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/FelicaResultInfoByteArray", DoNotGenerateAcw=true)]
	public class FelicaResultInfoByteArray : global::Com.Torvaria.Mfc.FelicaResultInfoType {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoByteArray']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the Java static field CREATOR, typed android.os.Parcelable$Creator, afresh on
			// each get; GetObject takes over the returned local reference and hands back a managed
			// wrapper, so the caller frees nothing.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this class's member table, so inherited calls resolve against
		/// com/torvaria/mfc/FelicaResultInfoByteArray instead of the parent class.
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
		/// Wraps a Java instance that already exists; transfer tells the base how to treat
		/// javaReference, for example TransferLocalRef takes it over and releases the local
		/// reference.
		/// </summary>
		protected FelicaResultInfoByteArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoByteArray']/constructor[@name='FelicaResultInfoByteArray' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		unsafe public FelicaResultInfoByteArray (byte[] value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this peer is being
			// attached to it, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte[] local reference; a three-byte array
			// arrives as a Java byte[3] with the same values, and a null value gives IntPtr.Zero,
			// which Java receives as null.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				// The argument block lives on the stack, so it is valid only inside this method,
				// where both creation calls use it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// "([B)V" is the JNI descriptor of a constructor taking one byte[] and returning
				// void; the same descriptor and arguments go to both creation calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				// Takes ownership of the new local reference as this peer's handle, before
				// FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// native_value is non-zero only when value was non-null, so the copy-back and
				// release happen only in that case.
				if (value != null) {
					// Copies the Java array back into value, so any change the Java constructor
					// made to the bytes reaches the caller's array before the reference is freed.
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoByteArray']/constructor[@name='FelicaResultInfoByteArray' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		unsafe public FelicaResultInfoByteArray (int exceptionType, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference, deleted in finally whether or not
			// construction succeeds.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Slots follow the Java parameter order of (ILjava/lang/String;)V: exceptionType
				// as int at 0, message at 1.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoByteArray']/constructor[@name='FelicaResultInfoByteArray' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;II)V", "")]
		unsafe public FelicaResultInfoByteArray (int exceptionType, string message, int id, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Same as the two-argument form plus id and type as ints; slot order must match
				// (ILjava/lang/String;II)V, because JNI matches arguments by position, not by
				// name.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoByteArray']/constructor[@name='FelicaResultInfoByteArray' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;IIII)V", "")]
		unsafe public FelicaResultInfoByteArray (int exceptionType, string message, int id, int type, int statusFlag1, int statusFlag2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Index 0 exceptionType, 1 message, 2 id, 3 type, 4 statusFlag1, 5 statusFlag2,
				// mirroring (ILjava/lang/String;IIII)V.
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
		/// Shared member table pairing the Java class name with this managed type; the
		/// constructors, CREATOR getter and class and threshold properties all read it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaResultInfoByteArray", typeof (FelicaResultInfoByteArray));
	}
}
