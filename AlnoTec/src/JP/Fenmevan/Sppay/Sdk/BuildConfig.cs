/*
 * Exposes the Java class jp/fenmevan/sppay/sdk/BuildConfig to managed code. Six compile-time
 * constants mirror its static fields, and the parameterless constructor creates a matching Java
 * instance. The class_ref, JniPeerMembers and Threshold members each return part of the single
 * static _members table, so every JNI lookup for this type goes through it. The IntPtr constructor
 * wraps a Java object that already exists instead of creating a new one.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk {
	/// <summary>
	/// <para>SPPAY SDK定数クラス
	/// SDK内の定数一覧です。
	/// @since 2017/04 Created</para>
	/// </summary>
	/// <java-name>jp/fenmevan/sppay/sdk/BuildConfig</java-name>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// The new modifier hides the base class_ref, so code in this assembly gets this class's
		/// own JNI reference rather than the Java.Lang.Object one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Handle of the JNI class reference for jp/fenmevan/sppay/sdk/BuildConfig,
				// resolved through the shared peer-member table.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table makes calls on an instance resolve their members
			// against jp/fenmevan/sppay/sdk/BuildConfig.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell Java.Lang.Object which Java class and which
			// managed type this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override global::System.Type ThresholdType {
			// This is the managed type recorded in _members, which is BuildConfig itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This table is built once, when the type is first used, from the Java class name and the
		/// managed type. It caches the JNI class reference and the method IDs that every member of
		/// this class reads.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/BuildConfig", typeof (global::JP.Fenmevan.Sppay.Sdk.BuildConfig));

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this peer takes that
		/// reference over. The constructor is internal and the class is sealed, so only code in
		/// this assembly can call it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constant field reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) @"jp.fenmevan.sppay.sdk";
		// Metadata.xml XPath constant field reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) @"release";
		// Metadata.xml XPath constant field reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath constant field reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) @"commercial_build";
		// Metadata.xml XPath constant field reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		// Metadata.xml XPath constant field reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) @"1.0";
		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created the object and a managed peer is
			// now being attached to it. Allocating a second Java instance at that point would
			// leave one object orphaned, so the constructor stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// This is the JNI signature of the Java constructor, which takes no arguments and
			// returns void.
			const string __id = "()V";

			try {
				// Allocates a Java object for the runtime type of this before any Java constructor
				// has run on it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Adopts the returned local reference, so the peer keeps its own reference once
				// the local one is released.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the "()V" constructor on the allocated object. It must come after
				// SetHandle, because it works on the handle this now holds.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
