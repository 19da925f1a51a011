/*
 * Wraps five Java classes so that C# code can create them and read their values through JNI. Each
 * managed class keeps a handle to its Java object and has a static JniPeerMembers table. Every
 * property and constructor looks up its Java method or field in that table by name and JNI
 * signature, packs its arguments into JNI values, makes the call and wraps the reference that
 * comes back. Each constructor runs StartCreateInstance, SetHandle and FinishCreateInstance in
 * that order, then releases any Java strings it made for arguments. Each virtual getter also has a
 * lazily built static callback, so that Java calls can reach a C# override.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoJson']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/CardInfoJson", DoNotGenerateAcw=true)]
	public class CardInfoJson : global::Org.Json.JSONObject {

		/// <summary>
		/// Static member table for the Java class named here. Every property and constructor below
		/// resolves its JNI method or field through it, using a key made of the member name and its
		/// signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/CardInfoJson", typeof (CardInfoJson));

		/// <summary>
		/// Raw JNI handle of this Java class, read from the shared table instead of being looked up
		/// again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so the base peer class resolves members against this Java class rather than
		/// against JSONObject.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from the same table, so the Java class and
		/// the managed type they report for this level always match.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer value says whether the wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		protected CardInfoJson (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoJson']/method[@name='getCardInfo' and count(parameter)=0]"
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.CardInfo CardInfo {
			// The third argument names the method that supplies this getter's callback. That is
			// how a Java call to getCardInfo can reach an override in a C# subclass.
			[Register ("getCardInfo", "()Lcom/torvaria/mfc/mfi/CardInfo;", "GetGetCardInfoHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature: "()" means no
				// arguments and "Lcom/torvaria/mfc/mfi/CardInfo;" is the object type returned.
				const string __id = "getCardInfo.()Lcom/torvaria/mfc/mfi/CardInfo;";
				// Passing this makes the call dispatch on the runtime Java object. The null is the
				// argument buffer, which is not needed because the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference returned by the call to the new
				// wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CardInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the callback delegate once it is built, so later requests reuse the same instance.
		/// </summary>
		private static  Delegate cb_getCardInfo;
#pragma warning disable 0169

		/// <summary>
		/// Builds the delegate only while the cached field is still null, then returns the cached
		/// value every time.
		/// </summary>
		static  Delegate GetGetCardInfoHandler ()
		{
			if (cb_getCardInfo == null)
				cb_getCardInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardInfo);
			return cb_getCardInfo;
		}

		/// <summary>
		/// Entry point that Java calls with its JNI environment and the receiver. It finds the
		/// managed peer and reads the virtual CardInfo property, so an override in a subclass is
		/// the code that runs.
		/// </summary>
		static  IntPtr n_GetCardInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the calling Java
			// frame, so the wrapper must not free it.
			global::Com.Torvaria.Mfc.Mfi.CardInfoJson __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CardInfoJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference, which Java receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.CardInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoJson']/constructor[@name='CardInfoJson' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardInfo']]"
		[Register (".ctor", "(Lcom/torvaria/mfc/mfi/CardInfo;)V", "")]
		public unsafe CardInfoJson (global::Com.Torvaria.Mfc.Mfi.CardInfo cardInfo)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a handle, a Java object already backs this
			// instance. Returning early stops a second Java object from being created for the same
			// peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// A constructor key is just the signature: one CardInfo argument and a void return.
			const string __id = "(Lcom/torvaria/mfc/mfi/CardInfo;)V";
			// One stack-allocated slot, matching the single parameter in the signature.
			var __locs = stackalloc JniArgumentValue [1];
			// A null cardInfo becomes a zero handle, which Java sees as null. Otherwise the
			// argument's existing handle is lent, so no reference is created and none has to be
			// deleted.
			__locs [0] = new JniArgumentValue ((cardInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardInfo).Handle);
			// Allocates the Java object. Passing the runtime type rather than CardInfoJson lets a
			// C# subclass be created as its own Java class.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
			// The handle is bound before the Java constructor runs, so a callback made from inside
			// that constructor finds this managed instance. TransferLocalRef makes the peer own
			// the reference.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor, with the argument slots, on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoJson']/constructor[@name='CardInfoJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CardInfoJson (string json)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructor: a handle already present means a Java
			// object exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Turns the C# string into a Java string local reference. The finally block deletes it
			// whether or not construction throws.
			IntPtr native_json = JNIEnv.NewString (json);
			// Signature with one String argument and a void return. It is distinct from the
			// CardInfo overload's key, so each overload reaches its own Java constructor.
			const string __id = "(Ljava/lang/String;)V";
			try {
				var __locs = stackalloc JniArgumentValue [1];
				__locs [0] = new JniArgumentValue (native_json);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
					// The string exists only for this call. Deleting it here keeps each
					// construction from leaving a local reference behind.
					JNIEnv.DeleteLocalRef (native_json);
			}
		}

	}
}
namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/CardInfoWithSpStatus", DoNotGenerateAcw=true)]
	public class CardInfoWithSpStatus : global::Com.Torvaria.Mfc.Mfi.CardInfo {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='SP_STATUS_NOT_APPLICABLE']"
		[Register ("SP_STATUS_NOT_APPLICABLE")]
		public const int SpStatusNotApplicable = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='SP_STATUS_PENDING']"
		[Register ("SP_STATUS_PENDING")]
		public const int SpStatusPending = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='SP_STATUS_REISSUABLE']"
		[Register ("SP_STATUS_REISSUABLE")]
		public const int SpStatusReissuable = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='SP_STATUS_UNKNOWN']"
		[Register ("SP_STATUS_UNKNOWN")]
		public const int SpStatusUnknown = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='SP_STATUS_UNREISSUABLE']"
		[Register ("SP_STATUS_UNREISSUABLE")]
		public const int SpStatusUnreissuable = (int) 2;

		/// <summary>
		/// The new modifier hides the table inherited from CardInfo, so members here resolve
		/// against this subclass's Java class and not its parent's.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/CardInfoWithSpStatus", typeof (CardInfoWithSpStatus));

		/// <summary>
		/// Also hides the inherited class_ref, returning this subclass's own class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the subclass table, so calls through the base peer machinery use
		/// CardInfoWithSpStatus's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this subclass's Java class in place of CardInfo's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer value decides who owns it.
		/// </summary>
		protected CardInfoWithSpStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/method[@name='getSpAdditionalInfo' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject SpAdditionalInfo {
			// Names the callback source for getSpAdditionalInfo, so a C# override can answer Java
			// calls.
			[Register ("getSpAdditionalInfo", "()Lorg/json/JSONObject;", "GetGetSpAdditionalInfoHandler")]
			get {
				// No arguments; the return type is org.json.JSONObject.
				const string __id = "getSpAdditionalInfo.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the local reference returned by the call.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached delegate for the getSpAdditionalInfo callback.
		/// </summary>
		private static  Delegate cb_getSpAdditionalInfo;
#pragma warning disable 0169

		/// <summary>
		/// Builds the delegate only on first use.
		/// </summary>
		static  Delegate GetGetSpAdditionalInfoHandler ()
		{
			if (cb_getSpAdditionalInfo == null)
				cb_getSpAdditionalInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpAdditionalInfo);
			return cb_getSpAdditionalInfo;
		}

		/// <summary>
		/// Java calls this; it maps the receiver to its managed peer and reads the virtual
		/// property.
		/// </summary>
		static  IntPtr n_GetSpAdditionalInfo (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver reference is only borrowed from Java, hence DoNotTransfer.
			global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.SpAdditionalInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='mSpAdditionalInfo']"
		[Register ("mSpAdditionalInfo")]
		protected global::Org.Json.JSONObject MSpAdditionalInfo {
			// Reads the Java field mSpAdditionalInfo directly, bypassing the getter, so an
			// override of SpAdditionalInfo does not change what this returns.
			get {
				// The field key is the field name, a dot, then the type descriptor of a
				// JSONObject.
				const string __id = "mSpAdditionalInfo.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} 
			// The setter writes the Java field directly, without calling any setter method.
			set {
				const string __id = "mSpAdditionalInfo.Lorg/json/JSONObject;";
				// Makes a local reference to value so it can be passed to JNI. The finally block
				// releases that reference once the field has been set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The value is wrapped as a JniObjectReference because SetValue takes an
					// object reference for reference-typed fields.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			} 
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/method[@name='getSpStatus' and count(parameter)=0]"
		public virtual unsafe int SpStatus {
			// "()I" means no arguments and an int result.
			[Register ("getSpStatus", "()I", "GetGetSpStatusHandler")]
			get {
				const string __id = "getSpStatus.()I";
				// The int comes back by value, so there is no reference to wrap or free.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}
		/// <summary>
		/// Cached delegate for the getSpStatus callback.
		/// </summary>
		private static  Delegate cb_getSpStatus;
#pragma warning disable 0169

		/// <summary>
		/// Creates the delegate only while the field is null.
		/// </summary>
		static  Delegate GetGetSpStatusHandler ()
		{
			if (cb_getSpStatus == null)
				cb_getSpStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSpStatus);
			return cb_getSpStatus;
		}

		/// <summary>
		/// Java calls this with the receiver; the int from the virtual property goes straight back,
		/// with no handle conversion.
		/// </summary>
		static  int n_GetSpStatus (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver reference is borrowed, so DoNotTransfer.
			global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SpStatus;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/field[@name='mSpStatus']"
		[Register ("mSpStatus")]
		protected int MSpStatus {
			// Reads the int field mSpStatus straight from the Java object, without going through
			// getSpStatus.
			get {
				// "I" is the JNI descriptor for int.
				const string __id = "mSpStatus.I";
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			} 
			// Writes the int straight into the Java field. No reference is created, so there is
			// nothing to release.
			set {
				const string __id = "mSpStatus.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			} 
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatus']/constructor[@name='CardInfoWithSpStatus' and count(parameter)=12 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='boolean'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='int'] and parameter[12][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIIZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ILorg/json/JSONObject;)V", "")]
		public unsafe CardInfoWithSpStatus (string cid, string serviceId, string walletAppId, int state, int position, int task, bool reissuePossibility, string serviceType, string additionalInfoHash, string cardCategory, int spStatus, global::Org.Json.JSONObject spAdditionalInfo)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already present.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each of the six string arguments becomes a Java string local reference here, and
			// each is deleted in the finally block.
			IntPtr native_cid = JNIEnv.NewString (cid);
			IntPtr native_serviceId = JNIEnv.NewString (serviceId);
			IntPtr native_walletAppId = JNIEnv.NewString (walletAppId);
			IntPtr native_serviceType = JNIEnv.NewString (serviceType);
			IntPtr native_additionalInfoHash = JNIEnv.NewString (additionalInfoHash);
			IntPtr native_cardCategory = JNIEnv.NewString (cardCategory);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIIZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ILorg/json/JSONObject;)V";
			try {
				// Twelve slots, one for each signature entry. The slot order must follow the
				// signature, or Java reads each value as the wrong type.
				var __locs = stackalloc JniArgumentValue [12];
				__locs [0] = new JniArgumentValue (native_cid);
				__locs [1] = new JniArgumentValue (native_serviceId);
				__locs [2] = new JniArgumentValue (native_walletAppId);
				// Slots 3 to 5 take the three ints by value.
				__locs [3] = new JniArgumentValue (state);
				__locs [4] = new JniArgumentValue (position);
				__locs [5] = new JniArgumentValue (task);
				// The bool fills the Z position in the signature.
				__locs [6] = new JniArgumentValue (reissuePossibility);
				// Slots 7 to 9 are the second group of three Strings.
				__locs [7] = new JniArgumentValue (native_serviceType);
				__locs [8] = new JniArgumentValue (native_additionalInfoHash);
				__locs [9] = new JniArgumentValue (native_cardCategory);
				__locs [10] = new JniArgumentValue (spStatus);
				// A null spAdditionalInfo becomes Java null. Otherwise its handle is lent and is
				// not deleted below.
				__locs [11] = new JniArgumentValue ((spAdditionalInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) spAdditionalInfo).Handle);
				// Allocates the Java object for the runtime type, so a C# subclass gets its own
				// Java class.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				// Binds the handle before the Java constructor runs.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the twelve-argument Java constructor.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Deletes only the six strings made above. The JSONObject handle belongs to its
				// own wrapper.
				JNIEnv.DeleteLocalRef (native_cid);
				JNIEnv.DeleteLocalRef (native_serviceId);
				JNIEnv.DeleteLocalRef (native_walletAppId);
				JNIEnv.DeleteLocalRef (native_serviceType);
				JNIEnv.DeleteLocalRef (native_additionalInfoHash);
				JNIEnv.DeleteLocalRef (native_cardCategory);
			}
		}

	}
}
namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatusJson']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/CardInfoWithSpStatusJson", DoNotGenerateAcw=true)]
	public class CardInfoWithSpStatusJson : global::Org.Json.JSONObject {

		/// <summary>
		/// Member table for the Java class CardInfoWithSpStatusJson, used by every member below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/CardInfoWithSpStatusJson", typeof (CardInfoWithSpStatusJson));

		/// <summary>
		/// Class handle read from the shared table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes members resolve against this class rather than JSONObject.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class, not JSONObject, to the base peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing reference; used when only a managed wrapper is needed.
		/// </summary>
		protected CardInfoWithSpStatusJson (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatusJson']/method[@name='getCardInfoWithSpStatus' and count(parameter)=0]"
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus CardInfoWithSpStatus {
			// Lets a C# override of this getter answer calls from Java.
			[Register ("getCardInfoWithSpStatus", "()Lcom/torvaria/mfc/mfi/CardInfoWithSpStatus;", "GetGetCardInfoWithSpStatusHandler")]
			get {
				// No arguments; returns a CardInfoWithSpStatus object.
				const string __id = "getCardInfoWithSpStatus.()Lcom/torvaria/mfc/mfi/CardInfoWithSpStatus;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes the local reference returned by the call.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached callback delegate.
		/// </summary>
		private static  Delegate cb_getCardInfoWithSpStatus;
#pragma warning disable 0169

		/// <summary>
		/// Lazily builds the delegate on first request.
		/// </summary>
		static  Delegate GetGetCardInfoWithSpStatusHandler ()
		{
			if (cb_getCardInfoWithSpStatus == null)
				cb_getCardInfoWithSpStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardInfoWithSpStatus);
			return cb_getCardInfoWithSpStatus;
		}

		/// <summary>
		/// Java-side entry point; it finds the managed peer and reads the virtual property.
		/// </summary>
		static  IntPtr n_GetCardInfoWithSpStatus (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver is borrowed from the Java frame.
			global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatusJson __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatusJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to Java.
			return JNIEnv.ToLocalJniHandle (__this.CardInfoWithSpStatus);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatusJson']/constructor[@name='CardInfoWithSpStatusJson' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardInfoWithSpStatus']]"
		[Register (".ctor", "(Lcom/torvaria/mfc/mfi/CardInfoWithSpStatus;)V", "")]
		public unsafe CardInfoWithSpStatusJson (global::Com.Torvaria.Mfc.Mfi.CardInfoWithSpStatus cardInfoWithSpStatus)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object is already made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The key selects the Java constructor that takes a CardInfoWithSpStatus.
			const string __id = "(Lcom/torvaria/mfc/mfi/CardInfoWithSpStatus;)V";
			var __locs = stackalloc JniArgumentValue [1];
			// Null becomes Java null; otherwise the argument's own handle is lent, so there is no
			// cleanup.
			__locs [0] = new JniArgumentValue ((cardInfoWithSpStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardInfoWithSpStatus).Handle);
			// Allocates the Java object for the runtime type.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
			// Binds the handle before the Java constructor runs.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CardInfoWithSpStatusJson']/constructor[@name='CardInfoWithSpStatusJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CardInfoWithSpStatusJson (string json)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle already exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The Java string made here is deleted in the finally block.
			IntPtr native_json = JNIEnv.NewString (json);
			// One String argument; this key differs from the other constructor's, so the overloads
			// stay apart.
			const string __id = "(Ljava/lang/String;)V";
			try {
				var __locs = stackalloc JniArgumentValue [1];
				__locs [0] = new JniArgumentValue (native_json);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
					// Releases the string's local reference even if construction failed.
					JNIEnv.DeleteLocalRef (native_json);
			}
		}

	}
}
namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoSeInfo']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/FelicaResultInfoSeInfo", DoNotGenerateAcw=true)]
	public class FelicaResultInfoSeInfo : global::Com.Torvaria.Mfc.Mfi.FelicaResultInfoType, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoSeInfo']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the static CREATOR field on every access and wraps the result; nothing is
			// cached.
			get {
				// The descriptor names the nested Creator type of Parcelable, written with a
				// dollar sign as JNI requires.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				// StaticFields reads from the class itself, so no instance is needed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides FelicaResultInfoType's table, so members resolve on this subclass's Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/FelicaResultInfoSeInfo", typeof (FelicaResultInfoSeInfo));

		/// <summary>
		/// Hides the inherited class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this subclass's table to the base peer class.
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
		/// Wraps an existing reference without creating a Java object.
		/// </summary>
		protected FelicaResultInfoSeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoSeInfo']/constructor[@name='FelicaResultInfoSeInfo' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.SeInfo']]"
		[Register (".ctor", "(Lcom/torvaria/mfc/mfi/SeInfo;)V", "")]
		public unsafe FelicaResultInfoSeInfo (global::Com.Torvaria.Mfc.Mfi.SeInfo value)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One SeInfo argument, void return.
			const string __id = "(Lcom/torvaria/mfc/mfi/SeInfo;)V";
			var __locs = stackalloc JniArgumentValue [1];
			// A null SeInfo is passed as Java null; otherwise its handle is lent.
			__locs [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			// Allocates the Java object for the runtime type.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
			// Binds the handle before the constructor runs.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoSeInfo']/constructor[@name='FelicaResultInfoSeInfo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe FelicaResultInfoSeInfo (int exceptionType, string message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The message string is released in the finally block.
			IntPtr native_message = JNIEnv.NewString (message);
			const string __id = "(ILjava/lang/String;)V";
			try {
				// Two slots in signature order: the int first, then the string.
				var __locs = stackalloc JniArgumentValue [2];
				__locs [0] = new JniArgumentValue (exceptionType);
				__locs [1] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Releases the message string.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoSeInfo']/constructor[@name='FelicaResultInfoSeInfo' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;II)V", "")]
		public unsafe FelicaResultInfoSeInfo (int exceptionType, string message, int id, int type)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			// Adds two ints after the message: id, then type.
			const string __id = "(ILjava/lang/String;II)V";
			try {
				// Four slots, in the same order as the parameters.
				var __locs = stackalloc JniArgumentValue [4];
				__locs [0] = new JniArgumentValue (exceptionType);
				__locs [1] = new JniArgumentValue (native_message);
				__locs [2] = new JniArgumentValue (id);
				__locs [3] = new JniArgumentValue (type);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Releases the message string even on failure.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoSeInfo']/constructor[@name='FelicaResultInfoSeInfo' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;IIII)V", "")]
		public unsafe FelicaResultInfoSeInfo (int exceptionType, string message, int id, int type, int statusFlag1, int statusFlag2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			// Six entries: an int, a String, then four ints (id, type, statusFlag1, statusFlag2).
			const string __id = "(ILjava/lang/String;IIII)V";
			try {
				// Six slots; only slot 1 holds a reference.
				var __locs = stackalloc JniArgumentValue [6];
				__locs [0] = new JniArgumentValue (exceptionType);
				__locs [1] = new JniArgumentValue (native_message);
				__locs [2] = new JniArgumentValue (id);
				__locs [3] = new JniArgumentValue (type);
				__locs [4] = new JniArgumentValue (statusFlag1);
				__locs [5] = new JniArgumentValue (statusFlag2);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Releases the only reference made in this constructor.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoString']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/FelicaResultInfoString", DoNotGenerateAcw=true)]
	public class FelicaResultInfoString : global::Com.Torvaria.Mfc.Mfi.FelicaResultInfoType, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoString']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads this class's own CREATOR field each time it is accessed.
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				// Static read; no instance is involved.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base table, so members resolve on FelicaResultInfoString.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/FelicaResultInfoString", typeof (FelicaResultInfoString));

		/// <summary>
		/// This subclass's class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this subclass's table to the base peer.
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
		/// Wraps an existing reference.
		/// </summary>
		protected FelicaResultInfoString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoString']/constructor[@name='FelicaResultInfoString' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe FelicaResultInfoString (int exceptionType, string message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The message string is deleted in the finally block.
			IntPtr native_message = JNIEnv.NewString (message);
			// An int then a String; this is a different Java constructor from the one taking a
			// single String below.
			const string __id = "(ILjava/lang/String;)V";
			try {
				// Two slots, in signature order.
				var __locs = stackalloc JniArgumentValue [2];
				__locs [0] = new JniArgumentValue (exceptionType);
				__locs [1] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Releases the message string.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoString']/constructor[@name='FelicaResultInfoString' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;II)V", "")]
		public unsafe FelicaResultInfoString (int exceptionType, string message, int id, int type)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			// exceptionType, message, id, type.
			const string __id = "(ILjava/lang/String;II)V";
			try {
				// Four slots matching the signature.
				var __locs = stackalloc JniArgumentValue [4];
				__locs [0] = new JniArgumentValue (exceptionType);
				__locs [1] = new JniArgumentValue (native_message);
				__locs [2] = new JniArgumentValue (id);
				__locs [3] = new JniArgumentValue (type);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Releases the message string.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoString']/constructor[@name='FelicaResultInfoString' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;IIII)V", "")]
		public unsafe FelicaResultInfoString (int exceptionType, string message, int id, int type, int statusFlag1, int statusFlag2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			// Four ints follow the message in this signature.
			const string __id = "(ILjava/lang/String;IIII)V";
			try {
				// Six slots; the string sits at index 1.
				var __locs = stackalloc JniArgumentValue [6];
				__locs [0] = new JniArgumentValue (exceptionType);
				__locs [1] = new JniArgumentValue (native_message);
				__locs [2] = new JniArgumentValue (id);
				__locs [3] = new JniArgumentValue (type);
				__locs [4] = new JniArgumentValue (statusFlag1);
				__locs [5] = new JniArgumentValue (statusFlag2);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
				// Releases the message string.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FelicaResultInfoString']/constructor[@name='FelicaResultInfoString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FelicaResultInfoString (string value)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Converts value into a Java string, which the finally block deletes.
			IntPtr native_value = JNIEnv.NewString (value);
			// A single String argument selects this constructor rather than the int-and-String
			// one.
			const string __id = "(Ljava/lang/String;)V";
			try {
				var __locs = stackalloc JniArgumentValue [1];
				// The only slot holds the string reference.
				__locs [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __locs);
				// Binds the handle before the Java constructor runs.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __locs);
			} finally {
					// Releases the string's local reference.
					JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}
