/*
 * Lets managed code call the methods of a Java object of class com/torvaria/mfc/IFelica$Stub. Each
 * override turns its managed arguments into JNI values, calls the Java method of the same name
 * through the shared _members lookup table, and wraps the Java reference it gets back as a managed
 * result object. Calls without parameters pass null as the argument list. Calls with parameters
 * lay their arguments out in a stack buffer in the order of the Java signature. Arrays and strings
 * are copied into new Java local references before the call and released in a finally block. A
 * non-null managed array is also refreshed from its Java copy, so changes made on the Java side
 * show up for the caller.
 */
namespace Com.Torvaria.Mfc
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']"
    [global::Android.Runtime.Register("com/torvaria/mfc/IFelica$Stub", DoNotGenerateAcw = true)]
    internal class FelicaStubInvoker : FelicaStub
    {
        /// <summary>
        /// Shared lookup table keyed by the Java class path com/torvaria/mfc/IFelica$Stub. It
        /// resolves the JNI method ID named by each __id string below and caches it, so a Java
        /// method is looked up once and then reused by every instance of this type.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers("com/torvaria/mfc/IFelica$Stub", typeof(FelicaStubInvoker));

        /// <summary>
        /// Attaches this managed object to a Java object that already exists. Handle is its JNI
        /// reference, and transfer tells the base class whether to take over, copy or leave that
        /// reference. No Java object is created here.
        /// </summary>
        public FelicaStubInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Points the inherited JNI plumbing at this type's own table, so methods are resolved on
        /// IFelica$Stub through _members.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Returns the managed type recorded in _members, which is FelicaStubInvoker because
        /// typeof(FelicaStubInvoker) was passed when the table was built.
        /// </summary>
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getICCode' and count(parameter)=0]"
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoByteArray ICCode
        {
            // Binds this getter to the Java method getICCode. The signature in the second argument
            // says it takes no arguments and returns a com/torvaria/mfc/FelicaResultInfoByteArray
            // object.
            [global::Android.Runtime.Register("getICCode", "()Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetICCodeHandler")]
            get
            {
                // Lookup key in the form name.signature. It must match the Java method's name and
                // JNI signature exactly, or the method ID cannot be resolved the first time the
                // property is read.
                const string __id = "getICCode.()Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
                // Calls the Java method on the wrapped object. Null is a valid argument list
                // because the signature has no parameters. The result is a JNI local reference to
                // the returned Java object.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // Wraps the local reference in a managed FelicaResultInfoByteArray.
                // TransferLocalRef gives the reference to GetObject, so it must not be deleted
                // here afterward. A null Java result gives a null managed result.
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getIDm' and count(parameter)=0]"
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoByteArray IDm
        {
            // Same pattern as ICCode, bound to getIDm: no arguments, and a
            // FelicaResultInfoByteArray comes back.
            [global::Android.Runtime.Register("getIDm", "()Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetIDmHandler")]
            get
            {
                const string __id = "getIDm.()Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
                // With no parameters there is no argument buffer to build, so null is passed
                // again.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // Ownership of the returned local reference passes to the wrapper, as in every
                // member of this type.
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getInterface' and count(parameter)=0]"
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoInt Interface
        {
            // Bound to getInterface. The JNI type after the closing parenthesis shows that the
            // Java method returns a FelicaResultInfoInt object, not a primitive int.
            [global::Android.Runtime.Register("getInterface", "()Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetInterfaceHandler")]
            get
            {
                const string __id = "getInterface.()Lcom/torvaria/mfc/FelicaResultInfoInt;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // The generic type argument must name the same class as the return type in __id,
                // so that the wrapper matches what Java actually returns.
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getRFSState' and count(parameter)=0]"
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoBoolean RFSState
        {
            // getRFSState returns its result inside a FelicaResultInfoBoolean object rather than
            // as a JNI boolean, so the object-returning invoke path is used here as well.
            [global::Android.Runtime.Register("getRFSState", "()Lcom/torvaria/mfc/FelicaResultInfoBoolean;", "GetGetRFSStateHandler")]
            get
            {
                const string __id = "getRFSState.()Lcom/torvaria/mfc/FelicaResultInfoBoolean;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoBoolean>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getSelectTimeout' and count(parameter)=0]"
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoInt SelectTimeout
        {
            // Bound to getSelectTimeout with no arguments. SetSelectTimeout further down goes
            // through a separate Java method, setSelectTimeout.
            [global::Android.Runtime.Register("getSelectTimeout", "()Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetSelectTimeoutHandler")]
            get
            {
                const string __id = "getSelectTimeout.()Lcom/torvaria/mfc/FelicaResultInfoInt;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getSystemCode' and count(parameter)=0]"
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoInt SystemCode
        {
            // Bound to getSystemCode with no arguments. GetSystemCodeList further down is a
            // different Java method that takes two ints.
            [global::Android.Runtime.Register("getSystemCode", "()Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetSystemCodeHandler")]
            get
            {
                const string __id = "getSystemCode.()Lcom/torvaria/mfc/FelicaResultInfoInt;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='activateFelica' and count(parameter)=2 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='com.torvaria.mfc.IFelicaEventListener']]"
        [global::Android.Runtime.Register("activateFelica", "([Ljava/lang/String;Lcom/torvaria/mfc/IFelicaEventListener;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener_Handler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo ActivateFelica(string[] p0, global::Com.Torvaria.Mfc.IFelicaEventListener p1)
        {
            // Key for activateFelica, which takes a String array and an IFelicaEventListener and
            // returns FelicaResultInfo. '[Ljava/lang/String;' is the JNI form of String[].
            const string __id = "activateFelica.([Ljava/lang/String;Lcom/torvaria/mfc/IFelicaEventListener;)Lcom/torvaria/mfc/FelicaResultInfo;";
            // Copies the managed strings into a new Java String[] held as a local reference. A
            // null p0 produces no Java array, which is why the finally block tests p0 rather than
            // native_p0.
            var native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            // The try starts right after the Java array exists, so the array is synced and
            // released even if building the arguments or the Java call throws.
            try
            {
                // Two argument slots on the stack, in the order of the Java parameters. The buffer
                // is not heap-allocated and lives only for this call.
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                // A null listener is sent as a zero handle, which Java receives as null. Otherwise
                // the listener's own Java handle is passed, so p1 must be a Java.Lang.Object or
                // the cast throws.
                __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Runs activateFelica on the wrapped Java object with the array first and the
                // listener second.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                // The result is wrapped before the finally block runs, while the Java array still
                // exists.
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only a non-null p0 has a Java copy to sync and release.
                if (p0 != null)
                {
                    // Copies the Java array's elements back into p0, so any entry the Java method
                    // replaced is visible to the caller. This also runs when the call threw.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                    // Releases the local reference now rather than when the JNI frame ends, so
                    // repeated calls do not pile up local references.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='cancelOffline' and count(parameter)=0]"
        [global::Android.Runtime.Register("cancelOffline", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetCancelOfflineHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo CancelOffline()
        {
            // No parameters and a plain FelicaResultInfo result. It follows the same three steps
            // as the property getters: key, invoke with null arguments, then wrap and take
            // ownership.
            const string __id = "cancelOffline.()Lcom/torvaria/mfc/FelicaResultInfo;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='checkOnlineAccess' and count(parameter)=0]"
        [global::Android.Runtime.Register("checkOnlineAccess", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetCheckOnlineAccessHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo CheckOnlineAccess()
        {
            // Key for checkOnlineAccess, a no-argument Java method returning FelicaResultInfo.
            const string __id = "checkOnlineAccess.()Lcom/torvaria/mfc/FelicaResultInfo;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='close' and count(parameter)=0]"
        [global::Android.Runtime.Register("close", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetCloseHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo Close()
        {
            // Only the Java close method runs. This managed wrapper and its handle are not
            // disposed by this call.
            const string __id = "close.()Lcom/torvaria/mfc/FelicaResultInfo;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='executeFelicaCommand' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("executeFelicaCommand", "([BII)Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetExecuteFelicaCommand_arrayBIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoByteArray ExecuteFelicaCommand(byte[] p0, int p1, int p2)
        {
            // '[BII' means a byte[] followed by two ints, and the result is a
            // FelicaResultInfoByteArray.
            const string __id = "executeFelicaCommand.([BII)Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
            // Copies p0's bytes into a new Java byte[]. For example, a 5-byte managed buffer
            // becomes a 5-element Java array passed as the first argument.
            var native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                // Both ints are passed by value as JNI ints. No conversion or range check happens
                // in this method.
                __args[1] = new global::Java.Interop.JniArgumentValue(p1);
                __args[2] = new global::Java.Interop.JniArgumentValue(p2);
                // Invokes executeFelicaCommand with the Java byte array and the two ints.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Syncs and frees the Java byte array only when p0 was supplied.
                if (p0 != null)
                {
                    // Any bytes the Java side wrote into its copy overwrite p0 in place, so a
                    // caller that reuses the same buffer sees those changes.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getBlockCountInformation' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("getBlockCountInformation", "([III)Lcom/torvaria/mfc/FelicaResultInfoBlockCountInformationArray;", "GetGetBlockCountInformation_arrayIIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoBlockCountInformationArray GetBlockCountInformation(int[] p0, int p1, int p2)
        {
            // '[III' is an int[] followed by two ints. The Java method returns a
            // FelicaResultInfoBlockCountInformationArray object.
            const string __id = "getBlockCountInformation.([III)Lcom/torvaria/mfc/FelicaResultInfoBlockCountInformationArray;";
            // Copies p0 into a new Java int[] local reference. For a null p0 the finally block
            // does no cleanup.
            var native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                // The Java int array goes first, ahead of the two plain ints.
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                __args[1] = new global::Java.Interop.JniArgumentValue(p1);
                __args[2] = new global::Java.Interop.JniArgumentValue(p2);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoBlockCountInformationArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p0 != null)
                {
                    // Copies the Java int[] back into p0, the same way ExecuteFelicaCommand
                    // handles its byte array.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                    // Frees the Java int array once its contents are back in p0.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getContainerId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("getContainerId", "(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetContainerId_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoByteArray GetContainerId(int p0, int p1)
        {
            // Takes only primitive arguments, so no Java objects are created and no try/finally
            // cleanup is needed.
            const string __id = "getContainerId.(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
            // Two slots for the (II) signature, filled in parameter order.
            var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getContainerIssueInformation' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("getContainerIssueInformation", "(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetContainerIssueInformation_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoByteArray GetContainerIssueInformation(int p0, int p1)
        {
            // Same (II) argument shape and result type as GetContainerId but a different Java
            // method. If the two __id strings were swapped, the wrong method would be called with
            // no signature error.
            const string __id = "getContainerIssueInformation.(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getKeyVersion' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("getKeyVersion", "(III)Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetKeyVersion_IIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoInt GetKeyVersion(int p0, int p1, int p2)
        {
            // Three ints in, and a FelicaResultInfoInt out.
            const string __id = "getKeyVersion.(III)Lcom/torvaria/mfc/FelicaResultInfoInt;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            // Only value arguments, so nothing needs releasing after the call.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getKeyVersionV2' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("getKeyVersionV2", "([III)Lcom/torvaria/mfc/FelicaResultInfoKeyInformationArray;", "GetGetKeyVersionV2_arrayIIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoKeyInformationArray GetKeyVersionV2(int[] p0, int p1, int p2)
        {
            // Unlike GetKeyVersion, the first parameter is an int[] and the result wraps a key
            // information array. That is why this method needs the array copy and cleanup that
            // GetKeyVersion does not.
            const string __id = "getKeyVersionV2.([III)Lcom/torvaria/mfc/FelicaResultInfoKeyInformationArray;";
            // Copies p0 into a Java int[] before the call.
            var native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                __args[1] = new global::Java.Interop.JniArgumentValue(p1);
                __args[2] = new global::Java.Interop.JniArgumentValue(p2);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoKeyInformationArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p0 != null)
                {
                    // Refreshes p0 from the Java array after the call, and does so even if the
                    // call threw.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getNodeInformation' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("getNodeInformation", "(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;", "GetGetNodeInformation_IIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation GetNodeInformation(int p0, int p1, int p2)
        {
            // Three ints in, and a FelicaResultInfoNodeInformation out.
            const string __id = "getNodeInformation.(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getPrivacyNodeInformation' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("getPrivacyNodeInformation", "(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;", "GetGetPrivacyNodeInformation_IIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation GetPrivacyNodeInformation(int p0, int p1, int p2)
        {
            // Same (III) shape and same result type as GetNodeInformation; only the Java method
            // name differs.
            const string __id = "getPrivacyNodeInformation.(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='getSystemCodeList' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("getSystemCodeList", "(II)Lcom/torvaria/mfc/FelicaResultInfoIntArray;", "GetGetSystemCodeList_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoIntArray GetSystemCodeList(int p0, int p1)
        {
            // Two ints in, and a FelicaResultInfoIntArray out, with no objects to release.
            const string __id = "getSystemCodeList.(II)Lcom/torvaria/mfc/FelicaResultInfoIntArray;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoIntArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='inactivateFelica' and count(parameter)=0]"
        [global::Android.Runtime.Register("inactivateFelica", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetInactivateFelicaHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo InactivateFelica()
        {
            // No parameters and a FelicaResultInfo result. It uses the same call path as Open and
            // Reset.
            const string __id = "inactivateFelica.()Lcom/torvaria/mfc/FelicaResultInfo;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='open' and count(parameter)=0]"
        [global::Android.Runtime.Register("open", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetOpenHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo Open()
        {
            // Key for open, a no-argument Java method returning FelicaResultInfo.
            const string __id = "open.()Lcom/torvaria/mfc/FelicaResultInfo;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='push' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.PushSegmentParcelableWrapper']]"
        [global::Android.Runtime.Register("push", "(Lcom/torvaria/mfc/PushSegmentParcelableWrapper;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetPush_Lcom_torvaria_mfc_PushSegmentParcelableWrapper_Handler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo Push(global::Com.Torvaria.Mfc.PushSegmentParcelableWrapper p0)
        {
            // Takes one PushSegmentParcelableWrapper object. 'L...;' is the JNI form of an object
            // reference.
            const string __id = "push.(Lcom/torvaria/mfc/PushSegmentParcelableWrapper;)Lcom/torvaria/mfc/FelicaResultInfo;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // Passes p0's existing Java handle, or zero for null. No copy is made, so the Java
            // side works on the same object the caller holds.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='read' and count(parameter)=3 and parameter[1][@type='com.torvaria.mfc.BlockList'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("read", "(Lcom/torvaria/mfc/BlockList;II)Lcom/torvaria/mfc/FelicaResultInfoDataArray;", "GetRead_Lcom_torvaria_mfc_BlockList_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfoDataArray Read(global::Com.Torvaria.Mfc.BlockList p0, int p1, int p2)
        {
            // A BlockList and two ints in, and a FelicaResultInfoDataArray out.
            const string __id = "read.(Lcom/torvaria/mfc/BlockList;II)Lcom/torvaria/mfc/FelicaResultInfoDataArray;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            // The BlockList is passed as its Java object itself rather than copied, unlike the
            // array parameters elsewhere in this type, so no cleanup is needed.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoDataArray>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='reset' and count(parameter)=0]"
        [global::Android.Runtime.Register("reset", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetResetHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo Reset()
        {
            // Key for reset, a no-argument Java method returning FelicaResultInfo.
            const string __id = "reset.()Lcom/torvaria/mfc/FelicaResultInfo;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='select' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("select", "(I)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSelect_IHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo Select(int p0)
        {
            // One int in, and a FelicaResultInfo out.
            const string __id = "select.(I)Lcom/torvaria/mfc/FelicaResultInfo;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='selectWithCid' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("selectWithCid", "(ILjava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSelectWithCid_ILjava_lang_String_Handler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo SelectWithCid(int p0, string p1)
        {
            // An int followed by a String, as the (ILjava/lang/String;) signature shows.
            const string __id = "selectWithCid.(ILjava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;";
            // Creates a Java String from p1 as a new local reference before the call.
            var native_p1 = global::Android.Runtime.JNIEnv.NewString(p1);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(p0);
                // The string goes second, after the int, matching the signature order.
                __args[1] = new global::Java.Interop.JniArgumentValue(native_p1);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the string reference on every exit path. It is never copied back,
                // because Java strings cannot be changed.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='selectWithTarget' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("selectWithTarget", "(II)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSelectWithTarget_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo SelectWithTarget(int p0, int p1)
        {
            // Two ints in, and a FelicaResultInfo out.
            const string __id = "selectWithTarget.(II)Lcom/torvaria/mfc/FelicaResultInfo;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='setNodeCodeSize' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("setNodeCodeSize", "(III)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetNodeCodeSize_IIIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo SetNodeCodeSize(int p0, int p1, int p2)
        {
            // Three ints in, and a FelicaResultInfo out, with no objects to release.
            const string __id = "setNodeCodeSize.(III)Lcom/torvaria/mfc/FelicaResultInfo;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='setPrivacy' and count(parameter)=3 and parameter[1][@type='com.torvaria.mfc.PrivacySettingData[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("setPrivacy", "([Lcom/torvaria/mfc/PrivacySettingData;II)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo SetPrivacy(global::Com.Torvaria.Mfc.PrivacySettingData[] p0, int p1, int p2)
        {
            // '[Lcom/torvaria/mfc/PrivacySettingData;' is the JNI form of an array of
            // PrivacySettingData objects.
            const string __id = "setPrivacy.([Lcom/torvaria/mfc/PrivacySettingData;II)Lcom/torvaria/mfc/FelicaResultInfo;";
            // Builds a Java object array whose slots hold the elements' own Java references.
            var native_p0 = global::Android.Runtime.JNIEnv.NewArray<global::Com.Torvaria.Mfc.PrivacySettingData>(p0);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                // The Java array goes first, followed by the two ints.
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                __args[1] = new global::Java.Interop.JniArgumentValue(p1);
                __args[2] = new global::Java.Interop.JniArgumentValue(p2);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p0 != null)
                {
                    // Copies the element references back into p0, so any slot the Java method
                    // replaced now holds a wrapper for the new object.
                    global::Android.Runtime.JNIEnv.CopyArray<global::Com.Torvaria.Mfc.PrivacySettingData>(native_p0, p0);
                    // Frees the Java array itself. The element objects it pointed to are still
                    // referenced from p0.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='setPushNotificationListener' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.IFelicaPushAppNotificationListener'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setPushNotificationListener", "(Lcom/torvaria/mfc/IFelicaPushAppNotificationListener;Ljava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String_Handler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo SetPushNotificationListener(global::Com.Torvaria.Mfc.IFelicaPushAppNotificationListener p0, string p1)
        {
            // A listener object followed by a String, returning FelicaResultInfo.
            const string __id = "setPushNotificationListener.(Lcom/torvaria/mfc/IFelicaPushAppNotificationListener;Ljava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;";
            // Creates the Java copy of p1 before the try, so the finally block always has a
            // reference to release.
            var native_p1 = global::Android.Runtime.JNIEnv.NewString(p1);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // The listener is passed by its own Java handle, or zero for null, and p0 must be
                // a Java.Lang.Object for the cast to work.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_p1);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the Java string whether the call returned or threw.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='setSelectTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setSelectTimeout", "(I)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetSelectTimeout_IHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo SetSelectTimeout(int p0)
        {
            // One int in, and a FelicaResultInfo out.
            const string __id = "setSelectTimeout.(I)Lcom/torvaria/mfc/FelicaResultInfo;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // The int is passed by value as a JNI int, with no range check in this method.
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='IFelica.Stub']/method[@name='write' and count(parameter)=3 and parameter[1][@type='com.torvaria.mfc.BlockDataList'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("write", "(Lcom/torvaria/mfc/BlockDataList;II)Lcom/torvaria/mfc/FelicaResultInfo;", "GetWrite_Lcom_torvaria_mfc_BlockDataList_IIHandler")]
        public unsafe override global::Com.Torvaria.Mfc.FelicaResultInfo Write(global::Com.Torvaria.Mfc.BlockDataList p0, int p1, int p2)
        {
            // A BlockDataList and two ints in, and a FelicaResultInfo out.
            const string __id = "write.(Lcom/torvaria/mfc/BlockDataList;II)Lcom/torvaria/mfc/FelicaResultInfo;";
            var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            // As in Read, the list is passed as its own Java object, or zero for null.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            // Wraps the result and takes ownership of its local reference, as in every other
            // member.
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }
}
