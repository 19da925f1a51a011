/*
 * Mirrors a Java constants class. The logging flag and the two signature hash strings are C#
 * consts fixed at compile time, while LogLevel is a live static field read and written through JNI
 * on each access. The type is sealed and its constructor is internal, so from outside it can only
 * stand for existing Java references.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FlavorConst']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/FlavorConst", DoNotGenerateAcw=true)]
	public sealed class FlavorConst : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FlavorConst']/field[@name='ENABLE_LOG']"
		[Register ("ENABLE_LOG")]
		public const bool EnableLog = (bool) false;
		/// <summary>
		/// Kept as the exact Java string values. As consts they are compiled into their callers, so
		/// a change needs those callers rebuilt.
		/// </summary>
		[Register ("MENU_APP_SIGNATURE_HASH")]
		public const string MenuAppSignatureHash = "BE:51:DB:F4:FE:C8:9B:D3:28:46:45:7B:13:B7:30:08:76:AF:55:94:D2:87:4D:EE:02:69:04:96:5A:E4:A6:CB";
		[Register ("MFC_SIGNATURE_HASH")]
		public const string MfcSignatureHash = "F6:F8:9C:84:F4:D6:D1:C9:39:0B:D2:D5:E5:11:81:00:0F:04:B7:4B:1A:2E:37:30:6F:2F:1B:EC:92:2B:2A:51";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='FlavorConst']/field[@name='LOG_LEVEL']"
		[Register ("LOG_LEVEL")]
		public static int LogLevel {
			get {
				// Nothing is cached: each get performs a JNI static field read, so changes made on
				// the Java side are seen at once.
				int __ret = _members.StaticFields.GetInt32Value ("LOG_LEVEL.I");
				return __ret;
			}
			set {
				// Writes straight to the Java static field, so Java code that reads LOG_LEVEL
				// afterwards sees the new value.
				_members.StaticFields.SetValue ("LOG_LEVEL.I", value);
			}
		}
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/FlavorConst", typeof (FlavorConst));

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

		internal FlavorConst (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
