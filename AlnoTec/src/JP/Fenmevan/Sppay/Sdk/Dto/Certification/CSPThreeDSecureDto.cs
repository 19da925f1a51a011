/*
 * Binds a Java class that has twelve string properties, so that managed code can read and write
 * them through JNI and Java code can reach managed overrides of the same accessors. Each property
 * getter and setter calls the matching Java method by its name and signature through the shared
 * _members table. Along the way it converts between .NET strings and Java string references. In
 * the other direction, each Java accessor is tied by its Register attribute to a static
 * handler-getter. That handler-getter builds a delegate once, caches it in a cb_ field and points
 * it at an n_ method. The n_ method finds the managed peer of the Java object and forwards to the
 * virtual property. An instance needs a live Java handle before any property is used, and the
 * public constructor creates one unless one is already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Certification;

/// <summary>
/// The JNI class name here must match the Java class exactly. DoNotGenerateAcw stops the Android
/// build from emitting a Java wrapper class for this type, because the bound library already
/// supplies the Java class under this name.
/// </summary>
[Register("jp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureDto", DoNotGenerateAcw = true)]
public class CSPThreeDSecureDto : Java.Lang.Object, ICSPDto
{
    /// <summary>
    /// _members resolves the Java class and caches the method IDs it looks up by the
    /// "name.signature" strings used below. The constructor, every getter and every setter go
    /// through it, so the class name here and each method string must agree with the Java class, or
    /// the lookup fails at run time.
    /// </summary>
    private static readonly JniPeerMembers _members =
        new XAPeerMembers("jp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureDto", typeof(CSPThreeDSecureDto));

    /// <summary>
    /// Each cb_ field holds one delegate that its handler-getter builds on first request and
    /// returns on every later one. Null means the delegate has not been requested yet. Keeping the
    /// delegate in a static field keeps it reachable for as long as the native method registered
    /// with it can be called.
    /// </summary>
    private static Delegate cb_getAccountNum;
    /// <summary>
    /// The setter fields carry the suffix Ljava_lang_String_ after the single java.lang.String
    /// parameter of the Java setter, pairing each with its getter field above.
    /// </summary>
    private static Delegate cb_setAccountNum_Ljava_lang_String_;
    private static Delegate cb_getCardholderBillingAddressCity;
    private static Delegate cb_setCardholderBillingAddressCity_Ljava_lang_String_;
    private static Delegate cb_getCardholderBillingAddressCountryCode;
    private static Delegate cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_;
    private static Delegate cb_getCardholderBillingAddressLine;
    private static Delegate cb_setCardholderBillingAddressLine_Ljava_lang_String_;
    private static Delegate cb_getCardholderBillingAddressPostNum;
    private static Delegate cb_setCardholderBillingAddressPostNum_Ljava_lang_String_;
    private static Delegate cb_getCardholderBillingAddressPrefecture;
    private static Delegate cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_;
    private static Delegate cb_getCardholderCellNum;
    private static Delegate cb_setCardholderCellNum_Ljava_lang_String_;
    private static Delegate cb_getCardholderEmailAddress;
    private static Delegate cb_setCardholderEmailAddress_Ljava_lang_String_;
    private static Delegate cb_getCardholderHomeTelNum;
    private static Delegate cb_setCardholderHomeTelNum_Ljava_lang_String_;
    private static Delegate cb_getCardholderName;
    private static Delegate cb_setCardholderName_Ljava_lang_String_;
    private static Delegate cb_getCardholderWorkTelNum;
    private static Delegate cb_setCardholderWorkTelNum_Ljava_lang_String_;
    private static Delegate cb_getExpiryDate;
    private static Delegate cb_setExpiryDate_Ljava_lang_String_;

    /// <summary>
    /// This is the raw handle of the Java class that _members holds, the same value ThresholdClass
    /// returns, for internal callers that need the class reference itself.
    /// </summary>
    internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Hands the shared _members table to the Java.Lang.Object base so it uses this type's member
    /// lookups. The attributes only hide it from the debugger and from code completion.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// ThresholdClass and ThresholdType give the base class the Java class and the managed type at
    /// the edge of this binding. The base class uses them to tell an instance of this exact type
    /// from an instance of a managed subclass.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps an existing Java object instead of creating one. transfer says whether this wrapper
    /// takes over the reference (and deletes the local one) or leaves it with the caller. GetObject
    /// uses this constructor when Java hands over an object that has no managed peer yet.
    /// </summary>
    protected CSPThreeDSecureDto(nint javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// The Register attribute maps this constructor to the Java no-argument constructor with
    /// signature ()V. The base call starts the wrapper with no handle, so that the body can decide
    /// whether to create the Java object.
    /// </summary>
    [Register(".ctor", "()V", "")]
    public CSPThreeDSecureDto()
        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Handle is already set when Java created the object first and this constructor runs only
        // to build its managed peer. Creating a second Java object at that point would leave the
        // existing one without its peer, so the constructor stops here.
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        // Passing GetType() instead of a fixed type makes StartCreateInstance allocate the right
        // Java class. For CSPThreeDSecureDto itself that is the bound Java class; for a managed
        // subclass it is that subclass's Java wrapper class.
        JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        // The handle must be set before FinishCreateInstance runs, because the Java constructor
        // may call overridden accessors, and those find this object by its handle.
        // TransferLocalRef makes the wrapper take the local reference over and keep its own
        // lasting reference in its place.
        SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
        // Runs the Java ()V constructor on the object allocated above, which finishes the two-step
        // creation.
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

    // MARK: - AccountNum
    private static Delegate GetGetAccountNumHandler()
    {
        // The runtime calls this method, by the name given in the getter's Register attribute,
        // when it registers the Java wrapper of a managed subclass that overrides AccountNum. The
        // delegate is built on the first call and reused on every later one.
        if (cb_getAccountNum == null)
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetAccountNum so that a managed exception is
            // caught at the JNI boundary instead of unwinding through native frames.
            // _JniMarshal_PP_L fixes the native shape: an environment pointer and a this pointer
            // in, one object reference out.
            cb_getAccountNum = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAccountNum));
        }
        return cb_getAccountNum;
    }

    private static nint n_GetAccountNum(nint jnienv, nint native__this)
    {
        // Java passes its own object here. GetObject maps it to the managed peer, and
        // DoNotTransfer leaves that reference, which belongs to the JNI call, undeleted.
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The value is read through the virtual property, so a subclass override supplies it.
        // NewString returns a new local reference that becomes the Java method's return value. A
        // null .NET string becomes a zero handle, which Java sees as null.
        return JNIEnv.NewString(dto.AccountNum);
    }

    private static Delegate GetSetAccountNum_Ljava_lang_String_Handler()
    {
        // Setter delegates are cached the same way, under the name given in the setter's Register
        // attribute.
        if (cb_setAccountNum_Ljava_lang_String_ == null)
        {
            // _JniMarshal_PPL_V takes the environment pointer, the this pointer and one reference
            // argument, and returns nothing.
            cb_setAccountNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAccountNum_Ljava_lang_String_));
        }
        return cb_setAccountNum_Ljava_lang_String_;
    }

    private static void n_SetAccountNum_Ljava_lang_String_(nint jnienv, nint native__this, nint native_accountNum)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The argument reference belongs to the Java caller's frame, so it is only read, never
        // deleted. GetString copies its characters into a new .NET string, and a null Java string
        // arrives as null.
        string accountNum = JNIEnv.GetString(native_accountNum, JniHandleOwnership.DoNotTransfer);
        // The value is assigned through the virtual property, so the subclass override receives
        // it.
        dto.AccountNum = accountNum;
    }

    public virtual unsafe string AccountNum
    {
        // The third Register argument names the handler-getter above. The first two must match the
        // Java method name and JNI signature exactly, or the native method is not bound to this
        // getter.
        [Register("getAccountNum", "()Ljava/lang/String;", "GetGetAccountNumHandler")]
        get
        {
            // Calls the Java getter on this object. The key "getAccountNum.()Ljava/lang/String;"
            // selects the method ID, which _members looks up once and then reuses.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAccountNum.()Ljava/lang/String;", this, null);
            // With TransferLocalRef, GetString deletes the returned local reference after copying
            // it, so repeated reads do not pile up local references on the thread. A null Java
            // result gives null.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setAccountNum", "(Ljava/lang/String;)V", "GetSetAccountNum_Ljava_lang_String_Handler")]
        set
        {
            // Creates a new Java string local reference from value. Null gives a zero handle,
            // which Java receives as null. Example: setting AccountNum to null and reading it back
            // passes zero in both directions and yields null.
            nint native_value = JNIEnv.NewString(value);
            try
            {
                // A one-slot argument array on the stack matches the single String parameter in
                // the signature. The pointer is valid only inside this block, which is why the
                // property is unsafe.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                // If the Java setter stores the string, Java holds its own reference to it, so the
                // local reference can be released below without losing the value.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAccountNum.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Runs even when the Java call throws, so each set releases exactly the one local
                // reference it created.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderBillingAddressCity
    private static Delegate GetGetCardholderBillingAddressCityHandler()
    {
        // Stays null until the runtime first asks for the getter delegate while registering an
        // override of CardholderBillingAddressCity. After that, every request returns the same
        // instance.
        if (cb_getCardholderBillingAddressCity == null)
        {
            cb_getCardholderBillingAddressCity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderBillingAddressCity));
        }
        return cb_getCardholderBillingAddressCity;
    }

    private static nint n_GetCardholderBillingAddressCity(nint jnienv, nint native__this)
    {
        // If Java calls this on an object that has no peer yet, GetObject builds one through the
        // protected (handle, ownership) constructor before the property is read.
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.NewString(dto.CardholderBillingAddressCity);
    }

    private static Delegate GetSetCardholderBillingAddressCity_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderBillingAddressCity_Ljava_lang_String_ == null)
        {
            cb_setCardholderBillingAddressCity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderBillingAddressCity_Ljava_lang_String_));
        }
        return cb_setCardholderBillingAddressCity_Ljava_lang_String_;
    }

    private static void n_SetCardholderBillingAddressCity_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderBillingAddressCity)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // A null argument becomes null and is stored as it is. This path neither checks nor
        // reshapes the text before it reaches the property.
        string cardholderBillingAddressCity = JNIEnv.GetString(native_cardholderBillingAddressCity, JniHandleOwnership.DoNotTransfer);
        dto.CardholderBillingAddressCity = cardholderBillingAddressCity;
    }

    public virtual unsafe string CardholderBillingAddressCity
    {
        [Register("getCardholderBillingAddressCity", "()Ljava/lang/String;", "GetGetCardholderBillingAddressCityHandler")]
        get
        {
            // This method string repeats the name and signature from the Register attribute above
            // it. Changing one without the other would make the managed path and the Java path
            // call different methods.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderBillingAddressCity.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderBillingAddressCity", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressCity_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderBillingAddressCity.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Paired with the single NewString above, so the argument reference is freed once
                // whether or not Java threw.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderBillingAddressCountryCode
    private static Delegate GetGetCardholderBillingAddressCountryCodeHandler()
    {
        if (cb_getCardholderBillingAddressCountryCode == null)
        {
            // The delegate stored here is what the Java native method for
            // getCardholderBillingAddressCountryCode calls, so it must stay alive in this static
            // field.
            cb_getCardholderBillingAddressCountryCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderBillingAddressCountryCode));
        }
        return cb_getCardholderBillingAddressCountryCode;
    }

    private static nint n_GetCardholderBillingAddressCountryCode(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Example: if an override returns the string "X", Java receives a fresh string reference
        // holding "X". If it returns null, Java receives null.
        return JNIEnv.NewString(dto.CardholderBillingAddressCountryCode);
    }

    private static Delegate GetSetCardholderBillingAddressCountryCode_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_ == null)
        {
            cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderBillingAddressCountryCode_Ljava_lang_String_));
        }
        return cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_;
    }

    private static void n_SetCardholderBillingAddressCountryCode_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderBillingAddressCountryCode)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The copy made by GetString does not depend on the Java argument staying alive, so the
        // override may keep the string after this call returns.
        string cardholderBillingAddressCountryCode = JNIEnv.GetString(native_cardholderBillingAddressCountryCode, JniHandleOwnership.DoNotTransfer);
        dto.CardholderBillingAddressCountryCode = cardholderBillingAddressCountryCode;
    }

    public virtual unsafe string CardholderBillingAddressCountryCode
    {
        [Register("getCardholderBillingAddressCountryCode", "()Ljava/lang/String;", "GetGetCardholderBillingAddressCountryCodeHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderBillingAddressCountryCode.()Ljava/lang/String;", this, null);
            // Nothing is cached on the managed side. Every read crosses JNI and builds a new .NET
            // string, so two reads give equal but separate string objects.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderBillingAddressCountryCode", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressCountryCode_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                // stackalloc avoids a heap allocation on every set. The array must not be kept
                // beyond this try block.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderBillingAddressCountryCode.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderBillingAddressLine
    private static Delegate GetGetCardholderBillingAddressLineHandler()
    {
        if (cb_getCardholderBillingAddressLine == null)
        {
            // Only this handler-getter assigns cb_getCardholderBillingAddressLine, so a non-null
            // value always wraps n_GetCardholderBillingAddressLine.
            cb_getCardholderBillingAddressLine = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderBillingAddressLine));
        }
        return cb_getCardholderBillingAddressLine;
    }

    private static nint n_GetCardholderBillingAddressLine(nint jnienv, nint native__this)
    {
        // This runs on whichever thread Java called from, so an override of the property is read
        // on that thread too.
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.NewString(dto.CardholderBillingAddressLine);
    }

    private static Delegate GetSetCardholderBillingAddressLine_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderBillingAddressLine_Ljava_lang_String_ == null)
        {
            cb_setCardholderBillingAddressLine_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderBillingAddressLine_Ljava_lang_String_));
        }
        return cb_setCardholderBillingAddressLine_Ljava_lang_String_;
    }

    private static void n_SetCardholderBillingAddressLine_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderBillingAddressLine)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderBillingAddressLine = JNIEnv.GetString(native_cardholderBillingAddressLine, JniHandleOwnership.DoNotTransfer);
        dto.CardholderBillingAddressLine = cardholderBillingAddressLine;
    }

    public virtual unsafe string CardholderBillingAddressLine
    {
        [Register("getCardholderBillingAddressLine", "()Ljava/lang/String;", "GetGetCardholderBillingAddressLineHandler")]
        get
        {
            // If the Java getter throws, the exception surfaces here as a managed exception, and
            // no string is returned.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderBillingAddressLine.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderBillingAddressLine", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressLine_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                // If the Java setter throws, the exception surfaces here as a managed exception,
                // and the finally block below still frees the argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderBillingAddressLine.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderBillingAddressPostNum
    private static Delegate GetGetCardholderBillingAddressPostNumHandler()
    {
        if (cb_getCardholderBillingAddressPostNum == null)
        {
            // Built on first demand like the other cb_ fields. The delegate type must match the
            // ()Ljava/lang/String; signature given in the getter's Register attribute.
            cb_getCardholderBillingAddressPostNum = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderBillingAddressPostNum));
        }
        return cb_getCardholderBillingAddressPostNum;
    }

    private static nint n_GetCardholderBillingAddressPostNum(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The returned local reference is not deleted here, because it passes to the Java caller
        // as the method's result.
        return JNIEnv.NewString(dto.CardholderBillingAddressPostNum);
    }

    private static Delegate GetSetCardholderBillingAddressPostNum_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderBillingAddressPostNum_Ljava_lang_String_ == null)
        {
            cb_setCardholderBillingAddressPostNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderBillingAddressPostNum_Ljava_lang_String_));
        }
        return cb_setCardholderBillingAddressPostNum_Ljava_lang_String_;
    }

    private static void n_SetCardholderBillingAddressPostNum_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderBillingAddressPostNum)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The override receives a separate .NET string, so later changes on the Java side do not
        // affect the value stored here.
        string cardholderBillingAddressPostNum = JNIEnv.GetString(native_cardholderBillingAddressPostNum, JniHandleOwnership.DoNotTransfer);
        dto.CardholderBillingAddressPostNum = cardholderBillingAddressPostNum;
    }

    public virtual unsafe string CardholderBillingAddressPostNum
    {
        [Register("getCardholderBillingAddressPostNum", "()Ljava/lang/String;", "GetGetCardholderBillingAddressPostNumHandler")]
        get
        {
            // The property is virtual, so a subclass can override it. This base body always asks
            // the Java object for the value.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderBillingAddressPostNum.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderBillingAddressPostNum", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressPostNum_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                // The slot count of one must match the number of parameters in the signature
                // string, or Java would read a wrong argument list.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderBillingAddressPostNum.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderBillingAddressPrefecture
    private static Delegate GetGetCardholderBillingAddressPrefectureHandler()
    {
        if (cb_getCardholderBillingAddressPrefecture == null)
        {
            // Built on first demand, and the same delegate is handed out on every later request
            // for the prefecture getter.
            cb_getCardholderBillingAddressPrefecture = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderBillingAddressPrefecture));
        }
        return cb_getCardholderBillingAddressPrefecture;
    }

    private static nint n_GetCardholderBillingAddressPrefecture(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Reads through the property, so for a subclass the override decides the value Java sees,
        // not the Java field.
        return JNIEnv.NewString(dto.CardholderBillingAddressPrefecture);
    }

    private static Delegate GetSetCardholderBillingAddressPrefecture_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_ == null)
        {
            cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderBillingAddressPrefecture_Ljava_lang_String_));
        }
        return cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_;
    }

    private static void n_SetCardholderBillingAddressPrefecture_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderBillingAddressPrefecture)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderBillingAddressPrefecture = JNIEnv.GetString(native_cardholderBillingAddressPrefecture, JniHandleOwnership.DoNotTransfer);
        // Writes through the virtual property. A subclass that overrides only the getter still
        // sends this value on to the Java setter.
        dto.CardholderBillingAddressPrefecture = cardholderBillingAddressPrefecture;
    }

    public virtual unsafe string CardholderBillingAddressPrefecture
    {
        [Register("getCardholderBillingAddressPrefecture", "()Ljava/lang/String;", "GetGetCardholderBillingAddressPrefectureHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderBillingAddressPrefecture.()Ljava/lang/String;", this, null);
            // TransferLocalRef is right here because the call result is a new local reference that
            // this code owns. The n_ methods, by contrast, use DoNotTransfer for references they
            // only borrow.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderBillingAddressPrefecture", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressPrefecture_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                // The Java method is chosen by the "name.signature" key, so a Java setter with the
                // same name but a different parameter type would not be reached.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderBillingAddressPrefecture.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderCellNum
    private static Delegate GetGetCardholderCellNumHandler()
    {
        if (cb_getCardholderCellNum == null)
        {
            // The getter delegate for CardholderCellNum uses the same two-pointer, one-result
            // shape as every other getter in this class.
            cb_getCardholderCellNum = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderCellNum));
        }
        return cb_getCardholderCellNum;
    }

    private static nint n_GetCardholderCellNum(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // If no peer can be found for native__this, the property access that follows fails inside
        // the JNI callback instead of returning a value.
        return JNIEnv.NewString(dto.CardholderCellNum);
    }

    private static Delegate GetSetCardholderCellNum_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderCellNum_Ljava_lang_String_ == null)
        {
            cb_setCardholderCellNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderCellNum_Ljava_lang_String_));
        }
        return cb_setCardholderCellNum_Ljava_lang_String_;
    }

    private static void n_SetCardholderCellNum_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderCellNum)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderCellNum = JNIEnv.GetString(native_cardholderCellNum, JniHandleOwnership.DoNotTransfer);
        // The string is stored exactly as Java sent it; no format for the number is applied on
        // this path.
        dto.CardholderCellNum = cardholderCellNum;
    }

    public virtual unsafe string CardholderCellNum
    {
        [Register("getCardholderCellNum", "()Ljava/lang/String;", "GetGetCardholderCellNumHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderCellNum.()Ljava/lang/String;", this, null);
            // A Java null comes back as a zero handle, and GetString turns it into null, not into
            // an exception.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderCellNum", "(Ljava/lang/String;)V", "GetSetCardholderCellNum_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderCellNum.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Freed here instead of at the end of the JNI call, which keeps the number of
                // local references steady when many sets run in one native call.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderEmailAddress
    private static Delegate GetGetCardholderEmailAddressHandler()
    {
        if (cb_getCardholderEmailAddress == null)
        {
            // Caches the delegate for the getter of the e-mail address property. The first call
            // builds it, and later registrations reuse it.
            cb_getCardholderEmailAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderEmailAddress));
        }
        return cb_getCardholderEmailAddress;
    }

    private static nint n_GetCardholderEmailAddress(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // A new Java string is built from the managed value on every call from Java. No Java
        // string is kept between calls.
        return JNIEnv.NewString(dto.CardholderEmailAddress);
    }

    private static Delegate GetSetCardholderEmailAddress_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderEmailAddress_Ljava_lang_String_ == null)
        {
            cb_setCardholderEmailAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderEmailAddress_Ljava_lang_String_));
        }
        return cb_setCardholderEmailAddress_Ljava_lang_String_;
    }

    private static void n_SetCardholderEmailAddress_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderEmailAddress)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderEmailAddress = JNIEnv.GetString(native_cardholderEmailAddress, JniHandleOwnership.DoNotTransfer);
        // Goes through the property setter, so an override sees every value Java assigns,
        // including null.
        dto.CardholderEmailAddress = cardholderEmailAddress;
    }

    public virtual unsafe string CardholderEmailAddress
    {
        [Register("getCardholderEmailAddress", "()Ljava/lang/String;", "GetGetCardholderEmailAddressHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderEmailAddress.()Ljava/lang/String;", this, null);
            // The returned handle is consumed by GetString and must not be used after this line.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderEmailAddress", "(Ljava/lang/String;)V", "GetSetCardholderEmailAddress_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                // The key string must match the setter's Register attribute, exactly as for the
                // getter.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderEmailAddress.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderHomeTelNum
    private static Delegate GetGetCardholderHomeTelNumHandler()
    {
        if (cb_getCardholderHomeTelNum == null)
        {
            // Holds the getter delegate for the home telephone number property and is set only
            // once, on the first request.
            cb_getCardholderHomeTelNum = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderHomeTelNum));
        }
        return cb_getCardholderHomeTelNum;
    }

    private static nint n_GetCardholderHomeTelNum(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Same return path as the other getters: the property value, then a new local reference,
        // then the result of the Java call.
        return JNIEnv.NewString(dto.CardholderHomeTelNum);
    }

    private static Delegate GetSetCardholderHomeTelNum_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderHomeTelNum_Ljava_lang_String_ == null)
        {
            cb_setCardholderHomeTelNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderHomeTelNum_Ljava_lang_String_));
        }
        return cb_setCardholderHomeTelNum_Ljava_lang_String_;
    }

    private static void n_SetCardholderHomeTelNum_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderHomeTelNum)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderHomeTelNum = JNIEnv.GetString(native_cardholderHomeTelNum, JniHandleOwnership.DoNotTransfer);
        // A null or unchanged value is still assigned; the setter does not skip writes that would
        // not change anything.
        dto.CardholderHomeTelNum = cardholderHomeTelNum;
    }

    public virtual unsafe string CardholderHomeTelNum
    {
        [Register("getCardholderHomeTelNum", "()Ljava/lang/String;", "GetGetCardholderHomeTelNumHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderHomeTelNum.()Ljava/lang/String;", this, null);
            // Each read calls into Java, so its cost is one JNI call and one string copy.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderHomeTelNum", "(Ljava/lang/String;)V", "GetSetCardholderHomeTelNum_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderHomeTelNum.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Frees the argument reference even if InvokeVirtualVoidMethod threw, so a failed
                // set leaves no reference behind.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderName
    private static Delegate GetGetCardholderNameHandler()
    {
        if (cb_getCardholderName == null)
        {
            // Like the other handler-getters, this one does no work beyond creating the delegate
            // once and returning it.
            cb_getCardholderName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderName));
        }
        return cb_getCardholderName;
    }

    private static nint n_GetCardholderName(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The string sent to Java is a copy of the managed value, so Java cannot change the
        // managed string through it.
        return JNIEnv.NewString(dto.CardholderName);
    }

    private static Delegate GetSetCardholderName_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderName_Ljava_lang_String_ == null)
        {
            cb_setCardholderName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderName_Ljava_lang_String_));
        }
        return cb_setCardholderName_Ljava_lang_String_;
    }

    private static void n_SetCardholderName_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderName)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderName = JNIEnv.GetString(native_cardholderName, JniHandleOwnership.DoNotTransfer);
        // Delivers the copied name to the property; the copy stays valid even after Java releases
        // its argument.
        dto.CardholderName = cardholderName;
    }

    public virtual unsafe string CardholderName
    {
        [Register("getCardholderName", "()Ljava/lang/String;", "GetGetCardholderNameHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderName.()Ljava/lang/String;", this, null);
            // A Java null becomes null, so callers of CardholderName must allow for null.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderName", "(Ljava/lang/String;)V", "GetSetCardholderName_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                // One argument, passed by reference handle in args[0], which is the layout that
                // the (Ljava/lang/String;)V signature needs.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderName.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - CardholderWorkTelNum
    private static Delegate GetGetCardholderWorkTelNumHandler()
    {
        if (cb_getCardholderWorkTelNum == null)
        {
            // Stays null until a registration asks for it, then holds the wrapped
            // n_GetCardholderWorkTelNum for as long as the process runs.
            cb_getCardholderWorkTelNum = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardholderWorkTelNum));
        }
        return cb_getCardholderWorkTelNum;
    }

    private static nint n_GetCardholderWorkTelNum(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Example: an override that returns null makes the Java getter return null. An override
        // that throws is handled by the wrapper from CreateDelegate, and no reference is returned.
        return JNIEnv.NewString(dto.CardholderWorkTelNum);
    }

    private static Delegate GetSetCardholderWorkTelNum_Ljava_lang_String_Handler()
    {
        if (cb_setCardholderWorkTelNum_Ljava_lang_String_ == null)
        {
            cb_setCardholderWorkTelNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCardholderWorkTelNum_Ljava_lang_String_));
        }
        return cb_setCardholderWorkTelNum_Ljava_lang_String_;
    }

    private static void n_SetCardholderWorkTelNum_Ljava_lang_String_(nint jnienv, nint native__this, nint native_cardholderWorkTelNum)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardholderWorkTelNum = JNIEnv.GetString(native_cardholderWorkTelNum, JniHandleOwnership.DoNotTransfer);
        // The value goes through the virtual property, which forwards it to Java unless a subclass
        // overrides the setter.
        dto.CardholderWorkTelNum = cardholderWorkTelNum;
    }

    public virtual unsafe string CardholderWorkTelNum
    {
        [Register("getCardholderWorkTelNum", "()Ljava/lang/String;", "GetGetCardholderWorkTelNumHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCardholderWorkTelNum.()Ljava/lang/String;", this, null);
            // The read result is copied out before the local reference is deleted, so the returned
            // string stays valid.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCardholderWorkTelNum", "(Ljava/lang/String;)V", "GetSetCardholderWorkTelNum_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCardholderWorkTelNum.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // One DeleteLocalRef for the one NewString above. An extra delete or a missing one
                // would unbalance the local references of the calling thread.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

    // MARK: - ExpiryDate
    private static Delegate GetGetExpiryDateHandler()
    {
        if (cb_getExpiryDate == null)
        {
            // The last of the twelve getter delegates, created and cached the same way as the
            // others.
            cb_getExpiryDate = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetExpiryDate));
        }
        return cb_getExpiryDate;
    }

    private static nint n_GetExpiryDate(nint jnienv, nint native__this)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The expiry date travels as text only; nothing here parses or checks its format.
        return JNIEnv.NewString(dto.ExpiryDate);
    }

    private static Delegate GetSetExpiryDate_Ljava_lang_String_Handler()
    {
        if (cb_setExpiryDate_Ljava_lang_String_ == null)
        {
            cb_setExpiryDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetExpiryDate_Ljava_lang_String_));
        }
        return cb_setExpiryDate_Ljava_lang_String_;
    }

    private static void n_SetExpiryDate_Ljava_lang_String_(nint jnienv, nint native__this, nint native_expiryDate)
    {
        var dto = GetObject<CSPThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string expiryDate = JNIEnv.GetString(native_expiryDate, JniHandleOwnership.DoNotTransfer);
        // Stores the copied text through the property. A null from Java stays null instead of
        // being turned into a default date.
        dto.ExpiryDate = expiryDate;
    }

    public virtual unsafe string ExpiryDate
    {
        [Register("getExpiryDate", "()Ljava/lang/String;", "GetGetExpiryDateHandler")]
        get
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getExpiryDate.()Ljava/lang/String;", this, null);
            // Example: after ExpiryDate has been set to null, the Java getter returns null, the
            // handle is zero, and this read returns null.
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setExpiryDate", "(Ljava/lang/String;)V", "GetSetExpiryDate_Ljava_lang_String_Handler")]
        set
        {
            nint native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_value);
                // The last setter in the class. It has the same shape as the others: convert the
                // string, call Java, and free the reference in finally.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setExpiryDate.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }
}
