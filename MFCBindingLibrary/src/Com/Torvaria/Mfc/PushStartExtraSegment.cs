/*
 * Wraps the Java class com/torvaria/mfc/PushStartExtraSegment, a PushSegment subclass built from a
 * signed byte and a byte array, so managed code can create one and read both values back. Each
 * member forwards to the Java method named in its Register attribute through the shared _members
 * table. Each Get...Handler method lazily creates and caches a delegate to a static n_ callback.
 * The runtime binds that delegate so that Java calls on a managed subclass reach the managed
 * overrides. The Parcelable members pass straight through to the Java implementation.
 */
using Android.Runtime;
using Android.OS;
using Java.Interop;
using System;


namespace Com.Torvaria.Mfc {


	/// <summary>
	/// Managed peer for the Java class com/torvaria/mfc/PushStartExtraSegment. DoNotGenerateAcw means
	/// no Java callable wrapper is generated, so the Java class must already exist in the app's
	/// Java code.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvaria/mfc/PushStartExtraSegment", DoNotGenerateAcw=true)]
	public class PushStartExtraSegment : global::Com.Torvaria.Mfc.PushSegment {

		/// <summary>
		/// Reads the Java static CREATOR field on every access and wraps the returned local
		/// reference, which the wrapper then owns.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the JNI method and field lookups for this Java class; `new` hides the PushSegment
		/// table so every call in this class resolves against
		/// com/torvaria/mfc/PushStartExtraSegment rather than its parent.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PushStartExtraSegment", typeof (PushStartExtraSegment));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type this wrapper stands for, so it can recognise instances of managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// the wrapper takes over javaReference.
		/// </summary>
		protected PushStartExtraSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object through its (B[B)V constructor. The base call leaves the peer
		/// without a handle; if a handle is already set, the Java side is constructing this object
		/// itself and nothing more is done here.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(B[B)V", "")]
		public unsafe PushStartExtraSegment (sbyte startControlInfo, byte[] segmentParam) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array, held as a local reference that
			// the Java constructor receives.
			IntPtr native_segmentParam = global::Android.Runtime.JNIEnv.NewArray (segmentParam);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (startControlInfo);
				__args [1] = new JniArgumentValue (native_segmentParam);
				// StartCreateInstance allocates the Java object and SetHandle binds it to this
				// wrapper, taking over its local reference. FinishCreateInstance then runs the
				// Java constructor, so the handle is already bound when the constructor body
				// executes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(B[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(B[B)V", this, __args);
			} finally {
				// Copies any changes the Java constructor made back into segmentParam, then frees
				// the local reference; a null segmentParam skips both steps.
				if (segmentParam != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_segmentParam, segmentParam);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_segmentParam);
				}
			}
		}

		/// <summary>
		/// Cached after first use so one callback delegate serves every getControlInfo call from
		/// Java.
		/// </summary>
		static Delegate cb_getControlInfo;
#pragma warning disable 0169
		/// <summary>
		/// Named in ControlInfo's Register attribute; the runtime calls it to get the callback it
		/// binds for getControlInfo on managed subclasses.
		/// </summary>
		static Delegate GetGetControlInfoHandler ()
		{
			if (cb_getControlInfo == null)
				cb_getControlInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetControlInfo);
			return cb_getControlInfo;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java receiver without taking ownership of its
		/// reference, then reads ControlInfo so a managed override is honored.
		/// </summary>
		static sbyte n_GetControlInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartExtraSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartExtraSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ControlInfo;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java byte is signed, so the value arrives as sbyte in -128..127; a byte whose bits are
		/// 0xFF reads as -1.
		/// </summary>
		public virtual unsafe sbyte ControlInfo {
			[global::Android.Runtime.Register ("getControlInfo", "()B", "GetGetControlInfoHandler")]
			get {
				const string __id = "getControlInfo.()B";
				
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}
		}
		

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
			global::Com.Torvaria.Mfc.PushStartExtraSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartExtraSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckFormat ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("checkFormat", "()V", "GetCheckFormatHandler")]
		public override unsafe void CheckFormat ()
		{
			const string __id = "checkFormat.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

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
			global::Com.Torvaria.Mfc.PushStartExtraSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartExtraSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		static Delegate cb_getSegmentParameter;
#pragma warning disable 0169
		static Delegate GetGetSegmentParameterHandler ()
		{
			if (cb_getSegmentParameter == null)
				cb_getSegmentParameter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSegmentParameter);
			return cb_getSegmentParameter;
		}

		/// <summary>
		/// Converts the managed result into a new Java byte array returned to the Java caller.
		/// </summary>
		static IntPtr n_GetSegmentParameter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.PushStartExtraSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartExtraSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSegmentParameter ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getSegmentParameter", "()[B", "GetGetSegmentParameterHandler")]
		public virtual unsafe byte[] GetSegmentParameter ()
		{
			const string __id = "getSegmentParameter.()[B";
			
			try {
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Wraps dest without owning it and casts the int flags to the enum before calling the
		/// managed WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Com.Torvaria.Mfc.PushStartExtraSegment __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushStartExtraSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null dest is sent to Java as a null reference; flags travel as their plain int
			// value.
			__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
	}
}
