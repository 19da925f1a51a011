// Binding classes of the payment SDK that the first commit names and does not hold, written from their callers
// (CafisService, the AlnoTec results, the validators) in the style of the generated bindings beside them: every
// member calls Java through JNI (CSPBean in Dto/ICSPDto.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Initialize {
	/// <summary>
	/// Request DTO for SDK initialisation. Mode, ApplicationContext and Param each pair a Java
	/// getter with a Java setter.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeDto", DoNotGenerateAcw=true)]
	public class CSPSdkInitializeDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		/// <summary>
		/// One cache of Java class and method IDs for this class, looked up by "name.signature"
		/// strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeDto", typeof (CSPSdkInitializeDto));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPSdkInitializeDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPSdkInitializeDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this peer, no second one is created.
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode? Mode {
			// Get takes the full getter name "getMode" and wraps the returned Java object as
			// CSPSdkMode; a Java null gives null.
			[Register ("getMode", "()Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;", "")] get { return CSPBean.Get<global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode> (_members, this, "getMode", "Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;"); }
			// Set puts "set" in front of "Mode" and calls setMode with the value's own handle; a
			// null value reaches Java as null.
			[Register ("setMode", "(Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;)V", "")] set { CSPBean.Set (_members, this, "Mode", "Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;", value); }
		}

		public virtual unsafe global::Android.Content.Context? ApplicationContext {
			// Wraps the Java Context that the DTO holds as a managed Context.
			[Register ("getApplicationContext", "()Landroid/content/Context;", "")] get { return CSPBean.Get<global::Android.Content.Context> (_members, this, "getApplicationContext", "Landroid/content/Context;"); }
			// CSPBean.Set keeps the value's managed peer alive until setApplicationContext has
			// returned.
			[Register ("setApplicationContext", "(Landroid/content/Context;)V", "")] set { CSPBean.Set (_members, this, "ApplicationContext", "Landroid/content/Context;", value); }
		}

		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Object, global::Java.Lang.Object>? Param {
			[Register ("getParam", "()Ljava/util/Map;", "")] get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getParam.()Ljava/util/Map;", this, null);
				// Wraps the returned java.util.Map as an IDictionary of Java objects and frees the
				// local reference.
				return global::Android.Runtime.JavaDictionary<global::Java.Lang.Object, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParam", "(Ljava/util/Map;)V", "")] set {
				// Turns the managed dictionary into a local java.util.Map reference to pass to
				// setParam.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<global::Java.Lang.Object, global::Java.Lang.Object>.ToLocalJniHandle (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setParam.(Ljava/util/Map;)V", this, __args);
				} finally {
					// Deletes that local reference even when setParam throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}

	/// <summary>
	/// Result of initialisation. It adds no members, so callers read it through CSPResultDtoBase.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeResultDto", DoNotGenerateAcw=true)]
	public class CSPSdkInitializeResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeResultDto", typeof (CSPSdkInitializeResultDto));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Used when the runtime wraps a result object that the SDK returns, for example through
		/// GetObject&lt;T&gt;.
		/// </summary>
		protected CSPSdkInitializeResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPSdkInitializeResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
