// Stand-in for the FeliCa SDK: the com.torvaria.mfc binding types that the repo's bindings use and the repo lacks.
// Called members only; each goes through the JNI stand-in (JniHost) under its Java class and signature, so it
// answers with defaults unless a device handler is registered for it.
using Android.OS;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	[Register ("com/torvaria/mfc/AppInfo", DoNotGenerateAcw = true)]
	public class AppInfo : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/AppInfo", typeof (AppInfo));
		public override JniPeerMembers JniPeerMembers => _members;
		protected AppInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe int Pid => _members.InstanceMethods.InvokeVirtualInt32Method ("getPid.()I", this, null);
	}

	[Register ("com/torvaria/mfc/Data", DoNotGenerateAcw = true)]
	public abstract class Data : Java.Lang.Object, IParcelable
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Data", typeof (Data));
		public override JniPeerMembers JniPeerMembers => _members;
		protected Data (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe int Type => JniPeerMembers.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
		public virtual unsafe void CheckFormat () => JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("checkFormat.()V", this, null);
		public virtual unsafe int DescribeContents () => JniPeerMembers.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);

		public virtual unsafe void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : dest.Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
		}
	}

	/// <summary>A block read from a cyclic service.</summary>
	[Register ("com/torvaria/mfc/CyclicData", DoNotGenerateAcw = true)]
	public class CyclicData : Data
	{
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/CyclicData", typeof (CyclicData));
		public override JniPeerMembers JniPeerMembers => _members;
		protected CyclicData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe byte [] GetBytes ()
			=> (byte []) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBytes.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	/// <summary>A block read from a random service.</summary>
	[Register ("com/torvaria/mfc/RandomData", DoNotGenerateAcw = true)]
	public class RandomData : Data
	{
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/RandomData", typeof (RandomData));
		public override JniPeerMembers JniPeerMembers => _members;
		protected RandomData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe byte [] GetBytes ()
			=> (byte []) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBytes.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	[Register ("com/torvaria/mfc/Block", DoNotGenerateAcw = true)]
	public class Block : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Block", typeof (Block));
		public override JniPeerMembers JniPeerMembers => _members;
		protected Block (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public unsafe Block (int serviceCode, int blockNo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (serviceCode);
			__args [1] = new JniArgumentValue (blockNo);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}
	}

	[Register ("com/torvaria/mfc/BlockList", DoNotGenerateAcw = true)]
	public class BlockList : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/BlockList", typeof (BlockList));
		public override JniPeerMembers JniPeerMembers => _members;
		protected BlockList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public unsafe BlockList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe void Add (Block block)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (block == null ? IntPtr.Zero : block.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lcom/torvaria/mfc/Block;)V", this, __args);
		}
	}

	[Register ("com/torvaria/mfc/BlockDataList", DoNotGenerateAcw = true)]
	public class BlockDataList : Java.Lang.Object
	{
		protected BlockDataList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/BlockCountInformation", DoNotGenerateAcw = true)]
	public class BlockCountInformation : Java.Lang.Object
	{
		protected BlockCountInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/KeyInformation", DoNotGenerateAcw = true)]
	public class KeyInformation : Java.Lang.Object
	{
		protected KeyInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/NodeInformation", DoNotGenerateAcw = true)]
	public class NodeInformation : Java.Lang.Object
	{
		protected NodeInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/PrivacySettingData", DoNotGenerateAcw = true)]
	public class PrivacySettingData : Java.Lang.Object
	{
		protected PrivacySettingData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/DeviceList", DoNotGenerateAcw = true)]
	public class DeviceList : Java.Lang.Object
	{
		protected DeviceList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/PushNotifyAppSegment", DoNotGenerateAcw = true)]
	public class PushNotifyAppSegment : Java.Lang.Object
	{
		protected PushNotifyAppSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/PushSegmentParcelableWrapper", DoNotGenerateAcw = true)]
	public class PushSegmentParcelableWrapper : Java.Lang.Object
	{
		protected PushSegmentParcelableWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/PushSegment", DoNotGenerateAcw = true)]
	public abstract class PushSegment : Java.Lang.Object, IParcelable
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/PushSegment", typeof (PushSegment));
		public override JniPeerMembers JniPeerMembers => _members;
		protected PushSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe void CheckFormat () => JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("checkFormat.()V", this, null);
		public virtual unsafe int DescribeContents () => JniPeerMembers.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);

		public virtual unsafe void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : dest.Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
		}
	}

	/// <summary>The result of an IFelica call: a Parcelable that carries an exception type and message, or a value.</summary>
	[Register ("com/torvaria/mfc/FelicaResultInfo", DoNotGenerateAcw = true)]
	public class FelicaResultInfo : Java.Lang.Object, IParcelable
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaResultInfo", typeof (FelicaResultInfo));
		public override JniPeerMembers JniPeerMembers => _members;
		protected FelicaResultInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe int DescribeContents () => JniPeerMembers.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);

		public virtual unsafe void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : dest.Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
		}
	}

	[Register ("com/torvaria/mfc/FelicaResultInfoType", DoNotGenerateAcw = true)]
	public abstract class FelicaResultInfoType : FelicaResultInfo
	{
		protected FelicaResultInfoType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/FelicaResultInfoBoolean", DoNotGenerateAcw = true)]
	public class FelicaResultInfoBoolean : FelicaResultInfoType
	{
		protected FelicaResultInfoBoolean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/FelicaResultInfoNodeInformation", DoNotGenerateAcw = true)]
	public class FelicaResultInfoNodeInformation : FelicaResultInfoType
	{
		protected FelicaResultInfoNodeInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/FelicaResultInfoKeyInformationArray", DoNotGenerateAcw = true)]
	public class FelicaResultInfoKeyInformationArray : FelicaResultInfoType
	{
		protected FelicaResultInfoKeyInformationArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/FelicaResultInfoBlockCountInformationArray", DoNotGenerateAcw = true)]
	public class FelicaResultInfoBlockCountInformationArray : FelicaResultInfoType
	{
		protected FelicaResultInfoBlockCountInformationArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>Base of the Felica$FelicaEventListenerStub and MfiClientAccess$FelicaEventListenerStub peers.</summary>
	[Register ("com/torvaria/mfc/FelicaEventListenerStub", DoNotGenerateAcw = true)]
	public abstract class FelicaEventListenerStub : Java.Lang.Object
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaEventListenerStub", typeof (FelicaEventListenerStub));
		protected FelicaEventListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void ErrorOccurred (int id, string msg, AppInfo otherAppInfo);
		public abstract void Finished ();
	}

	[Register ("com/torvaria/mfc/FelicaPushAppNotificationListenerStub", DoNotGenerateAcw = true)]
	public abstract class FelicaPushAppNotificationListenerStub : Java.Lang.Object
	{
		protected FelicaPushAppNotificationListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void PushAppNotified (PushNotifyAppSegment pushNotificationAppSegment);
	}

	/// <summary>IFelica.Stub: the service-side half of the AIDL interface.</summary>
	[Register ("com/torvaria/mfc/IFelica$Stub", DoNotGenerateAcw = true)]
	public abstract class FelicaStub : Java.Lang.Object
	{
		protected FelicaStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract FelicaResultInfoByteArray ICCode { get; }
		public abstract FelicaResultInfoByteArray IDm { get; }
		public abstract FelicaResultInfoInt Interface { get; }
		public abstract FelicaResultInfoBoolean RFSState { get; }
		public abstract FelicaResultInfoInt SelectTimeout { get; }
		public abstract FelicaResultInfoInt SystemCode { get; }
		public abstract FelicaResultInfo ActivateFelica (string [] p0, IFelicaEventListener p1);
		public abstract FelicaResultInfo CancelOffline ();
		public abstract FelicaResultInfo CheckOnlineAccess ();
		public abstract FelicaResultInfo Close ();
		public abstract FelicaResultInfoByteArray ExecuteFelicaCommand (byte [] p0, int p1, int p2);
		public abstract FelicaResultInfoBlockCountInformationArray GetBlockCountInformation (int [] p0, int p1, int p2);
		public abstract FelicaResultInfoByteArray GetContainerId (int p0, int p1);
		public abstract FelicaResultInfoByteArray GetContainerIssueInformation (int p0, int p1);
		public abstract FelicaResultInfoInt GetKeyVersion (int p0, int p1, int p2);
		public abstract FelicaResultInfoKeyInformationArray GetKeyVersionV2 (int [] p0, int p1, int p2);
		public abstract FelicaResultInfoNodeInformation GetNodeInformation (int p0, int p1, int p2);
		public abstract FelicaResultInfoNodeInformation GetPrivacyNodeInformation (int p0, int p1, int p2);
		public abstract FelicaResultInfoIntArray GetSystemCodeList (int p0, int p1);
		public abstract FelicaResultInfo InactivateFelica ();
		public abstract FelicaResultInfo Open ();
		public abstract FelicaResultInfo Push (PushSegmentParcelableWrapper p0);
		public abstract FelicaResultInfoDataArray Read (BlockList p0, int p1, int p2);
		public abstract FelicaResultInfo Reset ();
		public abstract FelicaResultInfo Select (int p0);
		public abstract FelicaResultInfo SelectWithCid (int p0, string p1);
		public abstract FelicaResultInfo SelectWithTarget (int p0, int p1);
		public abstract FelicaResultInfo SetNodeCodeSize (int p0, int p1, int p2);
		public abstract FelicaResultInfo SetPrivacy (PrivacySettingData [] p0, int p1, int p2);
		public abstract FelicaResultInfo SetPushNotificationListener (IFelicaPushAppNotificationListener p0, string p1);
		public abstract FelicaResultInfo SetSelectTimeout (int p0);
		public abstract FelicaResultInfo Write (BlockDataList p0, int p1, int p2);
	}

	/// <summary>The AIDL face of IFelica that _IFelicaInvoker wraps.</summary>
	public interface _IFelica : IFelica
	{
	}

	public class ErrorOccurredEventArgs : EventArgs
	{
		public ErrorOccurredEventArgs (int p0, string p1)
		{
			P0 = p0;
			P1 = p1;
		}

		public int P0 { get; }
		public string P1 { get; }
	}

	public class FinishedEventArgs : EventArgs
	{
		public FinishedEventArgs (int p0) => P0 = p0;

		public int P0 { get; }
	}

	/// <summary>Raises MfiClientAccess's FSC events when Java calls the FSCEventListener it is given.</summary>
	[Register ("mono/com/torvaria/mfc/FSCEventListenerImplementor")]
	internal sealed class _FSCEventListenerImplementor : Java.Lang.Object, _FSCEventListener
	{
		readonly object sender;
		public EventHandler<ErrorOccurredEventArgs> ErrorOccurredHandler;
		public EventHandler<FinishedEventArgs> FinishedHandler;
		public FSCEventOperationRequestedHandler OperationRequestedHandler;

		public _FSCEventListenerImplementor (object sender) => this.sender = sender;

		public void ErrorOccurred (int p0, string p1) => ErrorOccurredHandler?.Invoke (sender, new ErrorOccurredEventArgs (p0, p1));
		public void Finished (int p0) => FinishedHandler?.Invoke (sender, new FinishedEventArgs (p0));
		public byte [] OperationRequested (int p0, string p1, byte [] p2) => OperationRequestedHandler?.Invoke (p0, p1, p2);

		internal static bool __IsEmpty (_FSCEventListenerImplementor value)
			=> value.ErrorOccurredHandler == null && value.FinishedHandler == null && value.OperationRequestedHandler == null;
	}

	/// <summary>Raises FSC's events when Java calls the IFSCEventListener it is given.</summary>
	[Register ("mono/com/torvaria/mfc/IFSCEventListenerImplementor")]
	internal sealed class IFSCEventListenerImplementor : Java.Lang.Object, IFSCEventListener
	{
		readonly object sender;
		public EventHandler<ErrorOccurredEventArgs> ErrorOccurredHandler;
		public EventHandler<FinishedEventArgs> FinishedHandler;
		public FSCEventOperationRequestedHandler OperationRequestedHandler;

		public IFSCEventListenerImplementor (object sender) => this.sender = sender;

		public void ErrorOccurred (int p0, string p1) => ErrorOccurredHandler?.Invoke (sender, new ErrorOccurredEventArgs (p0, p1));
		public void Finished (int p0) => FinishedHandler?.Invoke (sender, new FinishedEventArgs (p0));
		public void OperationRequested (int p0, string p1, byte [] p2) => OperationRequestedHandler?.Invoke (p0, p1, p2);
		public IBinder AsBinder () => null;

		internal static bool __IsEmpty (IFSCEventListenerImplementor value)
			=> value.ErrorOccurredHandler == null && value.FinishedHandler == null && value.OperationRequestedHandler == null;
	}
}
