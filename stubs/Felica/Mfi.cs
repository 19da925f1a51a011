// Stand-in for the FeliCa SDK: the com.torvaria.mfc.mfi binding types that the repo's bindings and MFIUtil use and
// the repo lacks. Called members only; each goes through the JNI stand-in (JniHost) under its Java class and
// signature, so it answers with defaults unless a device handler is registered for it.
using Android.OS;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi
{
	/// <summary>The MFI client of a connected Felica: service check, account, SE information, sign-in and stop.</summary>
	[Register ("com/torvaria/mfc/mfi/MfiClient", DoNotGenerateAcw = true)]
	public class MfiClient : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/MfiClient", typeof (MfiClient));
		public override JniPeerMembers JniPeerMembers => _members;
		protected MfiClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual unsafe string CurrentAccountHash
			=> JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentAccountHash.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public virtual unsafe SeInfo SeInformation
			=> GetObject<SeInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSeInformation.()Lcom/torvaria/mfc/mfi/SeInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public virtual unsafe int IdentifyService () => _members.InstanceMethods.InvokeVirtualInt32Method ("identifyService.()I", this, null);

		public virtual unsafe void SilentStart (string p0, string p1, int code, _SilentStartEventCallback callback)
		{
			// The two Java strings made here are never released, whereas generated Xamarin.Android
			// bindings delete such local references in a finally block once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (code);
			__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : callback.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("silentStart.(Ljava/lang/String;Ljava/lang/String;ILcom/torvaria/mfc/mfi/SilentStartEventCallback;)V", this, __args);
		}

		public virtual unsafe void Stop (bool autoMfiServerLogout, IStopEventCallback callback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (autoMfiServerLogout);
			__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : callback.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.(ZLcom/torvaria/mfc/mfi/StopEventCallback;)V", this, __args);
		}

		public virtual unsafe void ProvisionServerOperation (IServerOperationEventCallback callback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : callback.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("provisionServerOperation.(Lcom/torvaria/mfc/mfi/IServerOperationEventCallback;)V", this, __args);
		}
	}

	[Register ("com/torvaria/mfc/mfi/SeInfo", DoNotGenerateAcw = true)]
	public class SeInfo : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/SeInfo", typeof (SeInfo));
		public override JniPeerMembers JniPeerMembers => _members;
		protected SeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		string Text (string id) => JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public virtual string PlatformType => Text ("getPlatformType.()Ljava/lang/String;");
		public virtual string SeId => Text ("getSeId.()Ljava/lang/String;");
		public virtual string SepId => Text ("getSepId.()Ljava/lang/String;");
		public virtual string SeType => Text ("getSeType.()Ljava/lang/String;");
	}

	/// <summary>One card of the MFI client; the base of CardInfoWithSpStatus.</summary>
	[Register ("com/torvaria/mfc/mfi/CardInfo", DoNotGenerateAcw = true)]
	public class CardInfo : Java.Lang.Object
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/CardInfo", typeof (CardInfo));
		public override JniPeerMembers JniPeerMembers => _members;
		protected CardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		int Int (string id) => _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
		string Text (string id) => JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public virtual int CardPosition => Int ("getCardPosition.()I");
		public virtual int CardStatus => Int ("getCardStatus.()I");
		public virtual string Cid => Text ("getCid.()Ljava/lang/String;");
		public virtual bool ReissuePossibility => _members.InstanceMethods.InvokeVirtualBooleanMethod ("getReissuePossibility.()Z", this, null);
		public virtual string ServiceId => Text ("getServiceId.()Ljava/lang/String;");
		public virtual int Task => Int ("getTask.()I");
		public virtual string WalletAppId => Text ("getWalletAppId.()Ljava/lang/String;");
	}

	[Register ("com/torvaria/mfc/mfi/CachedCardInfo", DoNotGenerateAcw = true)]
	public class CachedCardInfo : Java.Lang.Object
	{
		protected CachedCardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/mfi/CachedCard", DoNotGenerateAcw = true)]
	public class CachedCard : Java.Lang.Object
	{
		protected CachedCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/mfi/LocalPartialCardInfo", DoNotGenerateAcw = true)]
	public class LocalPartialCardInfo : Java.Lang.Object
	{
		protected LocalPartialCardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/mfi/CardAdditionalInfo", DoNotGenerateAcw = true)]
	public class CardAdditionalInfo : Java.Lang.Object
	{
		protected CardAdditionalInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/torvaria/mfc/mfi/IMfiFelica", "", "")]
	public interface IMfiFelica : IJavaObject
	{
	}

	[Register ("com/torvaria/mfc/mfi/FelicaResultInfoType", DoNotGenerateAcw = true)]
	public abstract class FelicaResultInfoType : Com.Torvaria.Mfc.FelicaResultInfo
	{
		protected FelicaResultInfoType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	// The SDK's callback stubs, bases of the Local*EventCallback peers of Card, User and MfiAdmin.
	[Register ("com/torvaria/mfc/mfi/CardAccessEventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class CardAccessEventCallbackStub : Java.Lang.Object
	{
		protected CardAccessEventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess ();
	}

	[Register ("com/torvaria/mfc/mfi/CardDeleteV2EventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class CardDeleteV2EventCallbackStub : Java.Lang.Object
	{
		protected CardDeleteV2EventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess ();
	}

	[Register ("com/torvaria/mfc/mfi/CardDisableV2EventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class CardDisableV2EventCallbackStub : Java.Lang.Object
	{
		protected CardDisableV2EventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess (string cardInfoJson);
	}

	[Register ("com/torvaria/mfc/mfi/CardEnableV2EventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class CardEnableV2EventCallbackStub : Java.Lang.Object
	{
		protected CardEnableV2EventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess (string enableCardInfoJson, string disableCardInfoJson);
	}

	[Register ("com/torvaria/mfc/mfi/CardReissuableDeleteEventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class CardReissuableDeleteEventCallbackStub : Java.Lang.Object
	{
		protected CardReissuableDeleteEventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess (string cardInfoJson);
	}

	[Register ("com/torvaria/mfc/mfi/CardIssueV2EventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class CardIssueV2EventCallbackStub : Java.Lang.Object
	{
		protected CardIssueV2EventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess (string cardInfoJson);
	}

	[Register ("com/torvaria/mfc/mfi/PipeEventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class PipeEventCallbackStub : Java.Lang.Object
	{
		protected PipeEventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnStart (ParcelFileDescriptor fd);
	}

	[Register ("com/torvaria/mfc/mfi/InitializedEventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class InitializedEventCallbackStub : Java.Lang.Object
	{
		protected InitializedEventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess ();
	}

	[Register ("com/torvaria/mfc/mfi/LinkageDataListEventCallbackStub", DoNotGenerateAcw = true)]
	public abstract class LinkageDataListEventCallbackStub : Java.Lang.Object
	{
		protected LinkageDataListEventCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnError (int id, string msg);
		public abstract void OnSuccess (string [] linkageData);
	}

	// Callback interfaces whose invokers the repo holds without their declarations.
	[Register ("com/torvaria/mfc/mfi/IServerOperationEventCallback", "", "Com.Torvaria.Mfc.Mfi.IServerOperationEventCallbackInvoker")]
	public interface IServerOperationEventCallback : IInterface
	{
		void OnError (int p0, string p1);
		void OnSuccess ();
	}

	[Register ("com/torvaria/mfc/mfi/IDataListEventCallback", "", "Com.Torvaria.Mfc.Mfi.IDataListEventCallbackInvoker")]
	public interface IDataListEventCallback : IInterface
	{
		void OnError (int p0, string p1);
		void OnFinished (int p0);
		void OnPart (IList<string> p0, bool p1);
	}

	[Register ("com/torvaria/mfc/mfi/IGoogleTosGetEventCallback", "", "Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallbackInvoker")]
	public interface IGoogleTosGetEventCallback : IInterface
	{
		void OnError (int p0, string p1);
		void OnSuccess (Android.Content.Intent p0);
	}

	[Register ("com/torvaria/mfc/mfi/IMemoryClearEventCallback", "", "Com.Torvaria.Mfc.Mfi.IMemoryClearEventCallbackInvoker")]
	public interface IMemoryClearEventCallback : IBaseMfiEventCallback
	{
		void OnSuccess ();
	}

	[Register ("com/torvaria/mfc/mfi/RemainedCardsEventCallback", "", "Com.Torvaria.Mfc.Mfi.IRemainedCardsEventCallbackInvoker")]
	public interface IRemainedCardsEventCallback : IBaseMfiEventCallback
	{
		void OnSuccess (RemainedCards p0);
	}

	[Register ("com/torvaria/mfc/mfi/UnsupportMfiService1CardExistEventCallback", "", "Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardExistEventCallbackInvoker")]
	public interface IUnsupportMfiService1CardExistEventCallback : IBaseMfiEventCallback
	{
		void OnSuccess (bool p0, LocalPartialCardInfo p1);
	}

	[Register ("com/torvaria/mfc/mfi/UnsupportMfiService1CardDeleteEventCallback", "", "Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardDeleteEventCallbackInvoker")]
	public interface IUnsupportMfiService1CardDeleteEventCallback : IBaseMfiEventCallback
	{
		void OnSuccess ();
	}
}
