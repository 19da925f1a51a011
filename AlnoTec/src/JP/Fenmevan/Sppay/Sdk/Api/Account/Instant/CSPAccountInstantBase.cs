/*
 * Exposes the abstract Java class CSPAccountInstantBase, a CSPAccountBase that adds a state field
 * holding one value of the nested CSPAccountInstantState enum. The State property reads and writes
 * that Java field directly on each access, so it always reflects the Java object rather than a
 * managed copy. CSPAccountInstantState wraps the Java enum. Each read of UNNOTICED, FINISHED or
 * UNREGISTERD fetches the constant from a Java static field, and ValueOf and Values call the
 * enum's static methods. Because the class is abstract, Java instances whose concrete class has no
 * managed counterpart are wrapped by CSPAccountInstantBaseInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	// The base type for the managed peer type.
	// Type is: BaseType: jp.fenmevan.sppay.sdk.api.account.CSPAccountBase
	// Type is: jp.fenmevan.sppay.sdk.api.account.instant.CSPAccountInstantBase
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase", DoNotGenerateAcw=true)]
	public abstract class CSPAccountInstantBase : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase {
		/// <summary>
		/// Member table for this class, separate from the nested enum's own table, so field and
		/// constructor lookups resolve against CSPAccountInstantBase.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase", typeof (CSPAccountInstantBase));

		[global::Android.Runtime.Register ("state")]
		protected global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState State {
			get {
				// The id joins the field name with its JNI type signature, and the nested enum is
				// written with $ because Java names inner classes that way.
				const string __id = "state.Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;";
				// GetObjectValue returns a new local reference, and TransferLocalRef hands it to
				// the wrapper so it is not leaked.
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "state.Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;";
				// ToLocalJniHandle makes a fresh local reference for the value; the Java field
				// keeps its own reference after SetValue, so the finally block can delete the
				// local one whether or not the write throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; subclasses and CSPAccountInstantBaseInvoker chain to
		/// it.
		/// </summary>
		protected CSPAccountInstantBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Java cannot instantiate an abstract class itself, so this path only yields an
				// object when GetType() is a concrete managed subclass whose Java counterpart can
				// be created.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Peer for the Java enum nested in CSPAccountInstantBase; the only constructor is internal
		/// and wraps an existing handle, so instances come from the constants, ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState", DoNotGenerateAcw=true)]
		protected internal sealed class CSPAccountInstantState : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState", typeof (CSPAccountInstantState));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal CSPAccountInstantState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Ljava/lang/Enum;", "")]
			public static unsafe global::Java.Lang.Enum ValueOf (string name)
			{
				// Copies the managed name into a new Java string whose local reference is freed in
				// finally once valueOf has returned.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ljava/lang/Enum;", __args);
					// The result is typed as Java.Lang.Enum, so callers that want a
					// CSPAccountInstantState convert it themselves.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Enum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;", "")]
			public static unsafe global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState[]? Values ()
			{
				const string __id = "values.()[Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a managed array of enum peers and takes
					// over the array's local reference; the nullable type allows for a null
					// result.
					return (global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState));
				} finally {
				}
			}

			[global::Android.Runtime.Register ("UNNOTICED")]
			public static global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState Unnoticed {
				get {
					const string __id = "UNNOTICED.Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;";

					// Each read fetches the static field again and wraps it; the constant is not
					// cached on the managed side.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("FINISHED")]
			public static global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState Finished {
				get {
					const string __id = "FINISHED.Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The Java field is spelled UNREGISTERD, and the id must match that spelling exactly
			/// or the lookup fails.
			/// </summary>
			[global::Android.Runtime.Register ("UNREGISTERD")]
			public static global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState Unregisterd {
				get {
					const string __id = "UNREGISTERD.Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase$CSPAccountInstantState;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase.CSPAccountInstantState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

		}
	}
}
