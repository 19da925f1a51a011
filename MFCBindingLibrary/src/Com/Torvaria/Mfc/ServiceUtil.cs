/*
 * Gives managed code access to a Java utility object that checks service-related values (area,
 * node, service and block codes, blocks and block data) and reports a block type for a service
 * code. Instance calls the static Java getInstance and wraps what it returns. Each public method
 * packs its arguments into a stack-allocated JNI argument array. It then invokes the Java method
 * found by the name-and-signature key in __id, with _members doing the lookup. The static n_
 * methods and their lazily created delegates carry calls made from Java back into these virtual
 * methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	/// <summary>
	/// <para>サービス情報に対する各種チェックをサポートするクラス</para>
	/// </summary>
	/// <remarks>
	///  <para>サービス情報に対する各種チェックをサポートするクラス</para>
	/// </remarks>
	/// <java-name>
	/// com/torvaria/mfc/ServiceUtil
	/// </java-name>
	[global::Android.Runtime.Register ("com/torvaria/mfc/ServiceUtil", DoNotGenerateAcw=true)]
	public class ServiceUtil : global::Java.Lang.Object {
		/// <summary>
		/// Peer metadata shared by every method below. It resolves the Java class and caches method
		/// lookups keyed by the __id strings.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/ServiceUtil", typeof (ServiceUtil));

		/// <summary>
		/// Handle of the Java class, resolved through _members; reading it needs no instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the listener invoker, this returns the declared class from _members rather than a
		/// per-object class reference, so there is nothing extra to release on dispose.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether this wrapper takes over
		/// releasing it. GetObject relies on this constructor when Instance has to build a new
		/// wrapper.
		/// </summary>
		protected ServiceUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// <para>ServiceUtil クラスのインスタンスを取得する</para>
		/// </summary>
		/// <returns>
		/// <para>ServiceUtil クラスのインスタンス</para>
		/// </returns>
		/// <remarks>
		///  <para>ServiceUtil クラスのインスタンスを取得する</para>
		/// </remarks>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Torvaria.Mfc.ServiceUtil Instance {
			[global::Android.Runtime.Register("getInstance", "()Lcom/torvaria/mfc/ServiceUtil;", "GetGetInstanceHandler")]
			get {
				// Key format is the method name, a dot, then the JNI signature: here no parameters
				// and a ServiceUtil return.
				const string __id = "getInstance.()Lcom/torvaria/mfc/ServiceUtil;";
				// getInstance takes no parameters, so no argument array is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the wrapper to release.
				// If a wrapper for that Java object already exists, GetObject can return it
				// instead of a new one.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of checkAreaCode; it stays null until
		/// GetCheckAreaCode_IHandler first runs.
		/// </summary>
		static Delegate cb_checkAreaCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling wrapper around n_CheckAreaCode_I on first request and returns the
		/// same delegate afterwards. The runtime finds this getter by the name given in the
		/// Register attribute.
		/// </summary>
		static Delegate GetCheckAreaCode_IHandler ()
		{
			if (cb_checkAreaCode_I == null)
				cb_checkAreaCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CheckAreaCode_I);
			return cb_checkAreaCode_I;
		}

		/// <summary>
		/// Entry point for Java. The DoNotTransfer lookup finds or wraps the Java this without
		/// taking its reference, then dispatches through the virtual method so an override runs.
		/// </summary>
		static void n_CheckAreaCode_I (IntPtr jnienv, IntPtr native__this, int areaCode)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckAreaCode (areaCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkAreaCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("checkAreaCode", "(I)V", "GetCheckAreaCode_IHandler")]
		public virtual unsafe void CheckAreaCode (int areaCode)
		{
			const string __id = "checkAreaCode.(I)V";
				// One int argument; (I)V in __id means one int parameter and a void return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (areaCode);
				// Calls through this object's Java handle, resolving checkAreaCode by the __id
				// key; there is no result to return.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_checkBlock_Lcom_torvaria_mfc_Block_Z;
#pragma warning disable 0169
		static Delegate GetCheckBlock_Lcom_torvaria_mfc_Block_ZHandler ()
		{
			if (cb_checkBlock_Lcom_torvaria_mfc_Block_Z == null)
				cb_checkBlock_Lcom_torvaria_mfc_Block_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_CheckBlock_Lcom_torvaria_mfc_Block_Z);
			return cb_checkBlock_Lcom_torvaria_mfc_Block_Z;
		}

		/// <summary>
		/// A Block handle and a bool arrive. The Block is wrapped without taking ownership, and the
		/// bool is passed through unchanged.
		/// </summary>
		static void n_CheckBlock_Lcom_torvaria_mfc_Block_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_block, bool checkType)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Block block = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Block> (native_block, JniHandleOwnership.DoNotTransfer);
			__this.CheckBlock (block, checkType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkBlock' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.Block'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register("checkBlock", "(Lcom/torvaria/mfc/Block;Z)V", "GetCheckBlock_Lcom_torvaria_mfc_Block_ZHandler")]
		public virtual unsafe void CheckBlock (global::Com.Torvaria.Mfc.Block block, bool checkType)
		{
			// The key names the Block type by its full Java class path, so the Java method must
			// take exactly that class followed by a boolean.
			const string __id = "checkBlock.(Lcom/torvaria/mfc/Block;Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null block is sent to Java as a null reference rather than dereferenced.
				__args [0] = new JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
				// checkType fills the Z (boolean) slot of the signature.
				__args [1] = new JniArgumentValue (checkType);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_checkBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_;
#pragma warning disable 0169
		static Delegate GetCheckBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_Handler ()
		{
			if (cb_checkBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_ == null)
				cb_checkBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CheckBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_);
			return cb_checkBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_;
		}

		/// <summary>
		/// Same pattern with two object parameters, each wrapped without taking over the Java
		/// caller's reference.
		/// </summary>
		static void n_CheckBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_ (IntPtr jnienv, IntPtr native__this, IntPtr native_block, IntPtr native_data)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Block block = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Block> (native_block, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Data data = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Data> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.CheckBlockData (block, data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkBlockData' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.Block'] and parameter[2][@type='com.torvaria.mfc.Data']]"
		[global::Android.Runtime.Register("checkBlockData", "(Lcom/torvaria/mfc/Block;Lcom/torvaria/mfc/Data;)V", "GetCheckBlockData_Lcom_torvaria_mfc_Block_Lcom_torvaria_mfc_Data_Handler")]
		public virtual unsafe void CheckBlockData (global::Com.Torvaria.Mfc.Block block, global::Com.Torvaria.Mfc.Data data)
		{
			// Both parameter types appear in the key, in order: Block first, then Data, matching
			// the argument slots below.
			const string __id = "checkBlockData.(Lcom/torvaria/mfc/Block;Lcom/torvaria/mfc/Data;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each object argument is mapped on its own, so block, data or both can be null
				// and reach Java as null references.
				__args [0] = new JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
				__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_checkBlockNo_I;
#pragma warning disable 0169
		static Delegate GetCheckBlockNo_IHandler ()
		{
			if (cb_checkBlockNo_I == null)
				cb_checkBlockNo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CheckBlockNo_I);
			return cb_checkBlockNo_I;
		}

		static void n_CheckBlockNo_I (IntPtr jnienv, IntPtr native__this, int blockNo)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckBlockNo (blockNo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkBlockNo' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("checkBlockNo", "(I)V", "GetCheckBlockNo_IHandler")]
		public virtual unsafe void CheckBlockNo (int blockNo)
		{
			// Signature (I)V again. Only the name in the key separates this from checkAreaCode,
			// checkNodeCode and the one-argument checkServiceCode.
			const string __id = "checkBlockNo.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockNo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_checkNodeCode_I;
#pragma warning disable 0169
		static Delegate GetCheckNodeCode_IHandler ()
		{
			if (cb_checkNodeCode_I == null)
				cb_checkNodeCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CheckNodeCode_I);
			return cb_checkNodeCode_I;
		}

		static void n_CheckNodeCode_I (IntPtr jnienv, IntPtr native__this, int nodeCode)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckNodeCode (nodeCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkNodeCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("checkNodeCode", "(I)V", "GetCheckNodeCode_IHandler")]
		public virtual unsafe void CheckNodeCode (int nodeCode)
		{
			// nodeCode goes to Java as a plain 32-bit int; no range check happens on the managed
			// side before the call.
			const string __id = "checkNodeCode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (nodeCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_checkServiceCode_I;
#pragma warning disable 0169
		static Delegate GetCheckServiceCode_IHandler ()
		{
			if (cb_checkServiceCode_I == null)
				cb_checkServiceCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CheckServiceCode_I);
			return cb_checkServiceCode_I;
		}

		static void n_CheckServiceCode_I (IntPtr jnienv, IntPtr native__this, int serviceCode)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckServiceCode (serviceCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkServiceCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("checkServiceCode", "(I)V", "GetCheckServiceCode_IHandler")]
		public virtual unsafe void CheckServiceCode (int serviceCode)
		{
			// One int and a void return, which selects the single-argument overload of
			// checkServiceCode.
			const string __id = "checkServiceCode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (serviceCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The two-int overload has its own delegate and handler names ending in _II, so it does
		/// not share the (I)V overload's cache.
		/// </summary>
		static Delegate cb_checkServiceCode_II;
#pragma warning disable 0169
		static Delegate GetCheckServiceCode_IIHandler ()
		{
			if (cb_checkServiceCode_II == null)
				cb_checkServiceCode_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_CheckServiceCode_II);
			return cb_checkServiceCode_II;
		}

		/// <summary>
		/// Arguments keep their order, serviceCode first and nodeCodeSize second, matching (II)V.
		/// </summary>
		static void n_CheckServiceCode_II (IntPtr jnienv, IntPtr native__this, int serviceCode, int nodeCodeSize)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckServiceCode (serviceCode, nodeCodeSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='checkServiceCode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register("checkServiceCode", "(II)V", "GetCheckServiceCode_IIHandler")]
		public virtual unsafe void CheckServiceCode (int serviceCode, int nodeCodeSize)
		{
			// The (II)V key selects the two-argument Java overload; with (I)V, the one-argument
			// checkServiceCode would be called instead.
			const string __id = "checkServiceCode.(II)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (serviceCode);
				__args [1] = new JniArgumentValue (nodeCodeSize);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Typed as a Func rather than an Action because the Java method returns an int, unlike the
		/// void checks above.
		/// </summary>
		static Delegate cb_getBlockType_I;
#pragma warning disable 0169
		static Delegate GetGetBlockType_IHandler ()
		{
			if (cb_getBlockType_I == null)
				cb_getBlockType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetBlockType_I);
			return cb_getBlockType_I;
		}

		/// <summary>
		/// The int returned here becomes the result the Java caller of getBlockType receives.
		/// </summary>
		static int n_GetBlockType_I (IntPtr jnienv, IntPtr native__this, int serviceCode)
		{
			global::Com.Torvaria.Mfc.ServiceUtil __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.ServiceUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetBlockType (serviceCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='ServiceUtil']/method[@name='getBlockType' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("getBlockType", "(I)I", "GetGetBlockType_IHandler")]
		public virtual unsafe int GetBlockType (int serviceCode)
		{
			const string __id = "getBlockType.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (serviceCode);
				// The Java int comes back as a 32-bit value and is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

	}
}
