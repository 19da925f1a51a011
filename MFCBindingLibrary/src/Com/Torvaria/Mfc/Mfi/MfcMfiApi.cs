/*
 * Lets managed code call a Java object that implements the silent-start callback interface, and
 * lets Java call back into a managed implementation of that interface. The constructor checks the
 * handle's Java type with Validate and keeps a global reference to the object's class. Each OnX
 * method looks up its Java method ID on first use and then invokes it over JNI. The static n_X
 * methods are the entry points Java calls: they find the managed object behind the native handle,
 * convert the arguments and forward the call. Each GetOnX...Handler method builds its delegate
 * once and caches it in a static field.
 */
using System;
using Android.Content;
using Java.Lang;
using MFCBindingLibrary.Exceptions;

namespace Com.Torvaria.Mfc.Mfi
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartEventCallback']"
    [global::Android.Runtime.Register("com/torvaria/mfc/mfi/SilentStartEventCallback", DoNotGenerateAcw = true)]
    internal class _SilentStartEventCallbackInvoker : global::Java.Lang.Object, _SilentStartEventCallback
    {
        /// <summary>
        /// Global reference to the wrapped object's concrete Java class. It is taken in the
        /// constructor, used for every method-ID lookup and as ThresholdClass, and released in
        /// Dispose.
        /// </summary>
        new global::System.IntPtr class_ref;
        /// <summary>
        /// Shared by all instances: built once by GetOnError_ILjava_lang_String_Handler and reused
        /// after that.
        /// </summary>
        static global::System.Delegate cb_onError_ILjava_lang_String_;
        /// <summary>
        /// Per-instance cache; IntPtr.Zero means OnError has not resolved the Java method yet.
        /// </summary>
        global::System.IntPtr id_onError_ILjava_lang_String_;
        static global::System.Delegate cb_onRequestActivity_Landroid_content_Intent_;
        global::System.IntPtr id_onRequestActivity_Landroid_content_Intent_;
        static global::System.Delegate cb_onSuccess_Lcom_torvaria_mfc_mfi_User_;
        global::System.IntPtr id_onSuccess_Lcom_torvaria_mfc_mfi_User_;

        /// <summary>
        /// Class reference for the interface itself, taken from _members; Validate tests incoming
        /// handles against it.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Returns the object's concrete class rather than the interface class that java_class_ref
        /// holds.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>Constructs an instance of _SilentStartEventCallbackInvoker for an existing Java instance</summary>
        public static _SilentStartEventCallback GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return GetObject<_SilentStartEventCallback>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument, so a handle whose object does not implement
        /// the interface throws InvalidCastException before any wrapper state exists. The message
        /// names the object's actual Java class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.torvaria.mfc.mfi.SilentStartEventCallback"));
            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after the delete means a second Dispose skips DeleteGlobalRef instead
        /// of freeing the same reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != global::System.IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = global::System.IntPtr.Zero;
            base.Dispose(disposing);
        }

        public _SilentStartEventCallbackInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid for the current JNI
            // frame. It is promoted to a global reference so the class stays usable for later
            // calls, and the local one is freed straight away.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        static global::System.Delegate GetOnError_ILjava_lang_String_Handler()
        {
            // The lambda-free cast picks the Action overload whose signature matches the native
            // callback: env, this, int, string handle.
            if (cb_onError_ILjava_lang_String_ == null)
                cb_onError_ILjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr>)n_OnError_ILjava_lang_String_);
            return cb_onError_ILjava_lang_String_;
        }

        static void n_OnError_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            // DoNotTransfer leaves ownership of the incoming handles with Java; the wrapper only
            // borrows them for this call.
            _SilentStartEventCallback __this = global::Java.Lang.Object.GetObject<_SilentStartEventCallback>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString(native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // p0 is passed through unchanged, so an error code of 5 from Java arrives here as 5.
            __this.OnError(p0, p1);
        }

        public unsafe void OnError(int p0, string p1)
        {
            if (id_onError_ILjava_lang_String_ == IntPtr.Zero)
                id_onError_ILjava_lang_String_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onError", "(ILjava/lang/String;)V");
            // A new Java string is created for every call and deleted after CallVoidMethod
            // returns, so repeated errors do not pile up local references.
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString(p1);
            // Two slots in Java parameter order: the int code first, then the string.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
            __args[0] = new global::Android.Runtime.JValue(p0);
            __args[1] = new global::Android.Runtime.JValue(native_p1);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onError_ILjava_lang_String_, __args);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
        }

        static global::System.Delegate GetOnRequestActivity_Landroid_content_Intent_Handler()
        {
            if (cb_onRequestActivity_Landroid_content_Intent_ == null)
                cb_onRequestActivity_Landroid_content_Intent_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_OnRequestActivity_Landroid_content_Intent_);
            return cb_onRequestActivity_Landroid_content_Intent_;
        }

        static void n_OnRequestActivity_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            _SilentStartEventCallback __this = global::Java.Lang.Object.GetObject<_SilentStartEventCallback>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The Intent wrapper is looked up or created for the borrowed handle without taking
            // ownership of it.
            global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnRequestActivity(p0);
        }

        public unsafe void OnRequestActivity(global::Android.Content.Intent p0)
        {
            if (id_onRequestActivity_Landroid_content_Intent_ == IntPtr.Zero)
                id_onRequestActivity_Landroid_content_Intent_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onRequestActivity", "(Landroid/content/Intent;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // A null Intent is sent as a zero handle, which Java receives as null.
            __args[0] = new global::Android.Runtime.JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onRequestActivity_Landroid_content_Intent_, __args);
        }

        static global::System.Delegate GetOnSuccess_Lcom_torvaria_mfc_mfi_User_Handler()
        {
            if (cb_onSuccess_Lcom_torvaria_mfc_mfi_User_ == null)
                cb_onSuccess_Lcom_torvaria_mfc_mfi_User_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_OnSuccess_Lcom_torvaria_mfc_mfi_User_);
            return cb_onSuccess_Lcom_torvaria_mfc_mfi_User_;
        }

        static void n_OnSuccess_Lcom_torvaria_mfc_mfi_User_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Same dispatch pattern as the error path: the managed implementation is resolved from
            // the native this pointer.
            _SilentStartEventCallback __this = global::Java.Lang.Object.GetObject<_SilentStartEventCallback>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Com.Torvaria.Mfc.Mfi.User p0 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess(p0);
        }

        public unsafe void OnSuccess(global::Com.Torvaria.Mfc.Mfi.User p0)
        {
            if (id_onSuccess_Lcom_torvaria_mfc_mfi_User_ == IntPtr.Zero)
                id_onSuccess_Lcom_torvaria_mfc_mfi_User_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onSuccess", "(Lcom/torvaria/mfc/mfi/User;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // As with OnRequestActivity, a null user becomes a zero handle, which Java receives as
            // null.
            __args[0] = new global::Android.Runtime.JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onSuccess_Lcom_torvaria_mfc_mfi_User_, __args);
        }

        /// <summary>
        /// Binds the Java interface name to this type. java_class_ref, JniPeerMembers and
        /// ThresholdType all read from this single instance.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers("com/torvaria/mfc/mfi/SilentStartEventCallback", typeof(_SilentStartEventCallbackInvoker));
        
    }
}
