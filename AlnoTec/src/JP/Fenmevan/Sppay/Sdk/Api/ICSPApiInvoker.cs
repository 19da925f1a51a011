/*
 * Calls the CSPApi methods on the wrapped Java object through raw JNI. On first use each member
 * resolves its method ID against the object's runtime class and caches it in the instance. The
 * call itself is virtual, so the Java object's own implementation runs.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

using JObjectRefType = Java.Interop.JniObjectReferenceType;

namespace JP.Fenmevan.Sppay.Sdk.Api;

internal partial class ICSPApiInvoker
{
	public global::Java.Lang.Object? Dto {
		get {
			if (id_getDto == IntPtr.Zero)
			{
				id_getDto = JNIEnv.GetMethodID(class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
			}
			// The returned local reference is owned by the new wrapper; a Java null gives a null
			// result.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
		}
	}

	public global::Java.Lang.Object? ResultDto {
		get {
			if (id_getResultDto == IntPtr.Zero)
			{
				id_getResultDto = JNIEnv.GetMethodID(class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
			}
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
		}
	}

	public bool Execute()
	{
		if (id_execute == IntPtr.Zero)
		{
			id_execute = JNIEnv.GetMethodID(class_ref, "execute", "()Z");
		}
		return JNIEnv.CallBooleanMethod(Handle, id_execute);
	}
}
