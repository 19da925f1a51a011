/*
 * Wraps the Java class com/torvaria/mfc/FelicaResultInfoInt as a managed peer deriving from
 * FelicaResultInfoType, so managed code can create it either from a Java Integer or from error
 * details. Each public constructor first returns early if a Java handle is already attached.
 * Otherwise it builds JNI arguments in the order of a JNI descriptor and calls
 * StartCreateInstance, SetHandle and FinishCreateInstance in that order. The constructors taking a
 * message free the Java string they made in finally; the Integer constructor creates no reference,
 * so it has nothing to free. The static _members table resolves the class, the constructors and
 * the CREATOR field for all of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoInt']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/FelicaResultInfoInt", DoNotGenerateAcw=true)]
	public class FelicaResultInfoInt : global::Com.Torvaria.Mfc.FelicaResultInfoType {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoInt']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Each get reads the Java static CREATOR field and returns a wrapper that owns the
			// fetched local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle kept by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Directs inherited member lookups to com/torvaria/mfc/FelicaResultInfoInt instead of the
		/// parent class.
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
		/// Wraps an already existing Java instance; transfer decides how javaReference is owned.
		/// </summary>
		protected FelicaResultInfoInt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoInt']/constructor[@name='FelicaResultInfoInt' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		unsafe public FelicaResultInfoInt (int exceptionType, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// With a handle already present the Java object exists, so creating another one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Local Java string for the message, released in finally whether or not construction
			// succeeds.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// exceptionType goes in slot 0 and the message in slot 1, following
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoInt']/constructor[@name='FelicaResultInfoInt' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;II)V", "")]
		unsafe public FelicaResultInfoInt (int exceptionType, string message, int id, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Four slots for (ILjava/lang/String;II)V; id and type follow the message as plain
				// ints.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoInt']/constructor[@name='FelicaResultInfoInt' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;IIII)V", "")]
		unsafe public FelicaResultInfoInt (int exceptionType, string message, int id, int type, int statusFlag1, int statusFlag2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Six slots in descriptor order: exceptionType, message, id, type, statusFlag1,
				// statusFlag2.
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaResultInfoInt']/constructor[@name='FelicaResultInfoInt' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register (".ctor", "(Ljava/lang/Integer;)V", "")]
		unsafe public FelicaResultInfoInt (global::Java.Lang.Integer value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an attached handle means the Java object was
			// already created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the Integer's existing handle without creating a new reference, so no finally
			// block is needed; a null value is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			// (Ljava/lang/Integer;)V picks the Java constructor taking one boxed Integer rather
			// than an int.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Integer;)V", GetType (), __args);
			// Adopts the new local reference as this peer's handle before FinishCreateInstance
			// completes construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Integer;)V", this, __args);
		}

		/// <summary>
		/// Table linking the Java class name to this managed type, read by all the members above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaResultInfoInt", typeof (FelicaResultInfoInt));
	}
}
