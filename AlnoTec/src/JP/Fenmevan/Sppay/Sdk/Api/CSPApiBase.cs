/*
 * Adds the abstract steps and the Java field accessors of CSPApiBase. Because it is declared
 * abstract here, the whole partial class can only be instantiated through a subclass such as
 * CSPSdkInitializeImpl or CSPApiBaseInvoker. The two abstract members are registered with
 * connector names. Once a managed subclass overrides them, Java calls reach the override through
 * the n_ callbacks in the binding file. Each m-prefixed property reads or writes the Java instance
 * field of the same name directly through _members, without going through any Java getter or
 * setter.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Lang;

using JP.Fenmevan.Sppay.Sdk.Dto;
using JP.Fenmevan.Sppay.Sdk.Validator;

namespace JP.Fenmevan.Sppay.Sdk.Api;

public abstract partial class CSPApiBase
{
	protected abstract bool IsInnerSdkCheck { [Register("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")] get; }
	[Register("initResultDto", "()V", "GetInitResultDtoHandler")]
	protected abstract void InitResultDto();

	[Register("mApiKey")]
	protected string MApiKey {
		get {
			// Reads the Java String field and converts it to a managed string. TransferLocalRef
			// makes the conversion release the local reference returned by the read.
			return global::Android.Runtime.JNIEnv.GetString(_members.InstanceFields.GetObjectValue("mApiKey.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			// Creates a temporary Java string, stores it in the field, and deletes the temporary
			// local reference in finally. The field holds its own reference, so only the local one
			// is dropped, even if the store throws.
			var __v = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue("mApiKey.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			}
		}
	}

	[Register("mConnector")]
	protected JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector MConnector {
		get {
			// Returns a wrapper for the Java connector object; the wrapper owns the local
			// reference from the field read.
			return global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector>(_members.InstanceFields.GetObjectValue("mConnector.Ljp/fenmevan/sppay/sdk/connector/CSPConnector;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			// Same pattern as MApiKey: a local handle is made for the value, written to the field,
			// and deleted afterwards, so repeated sets don't pile up local references.
			var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue("mConnector.Ljp/fenmevan/sppay/sdk/connector/CSPConnector;", this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			}
		}
	}

	[Register("mCspDto")]
	protected JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto MCspDto {
		get {
			return global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto>(_members.InstanceFields.GetObjectValue("mCspDto.Ljp/fenmevan/sppay/sdk/dto/CSPDto;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue("mCspDto.Ljp/fenmevan/sppay/sdk/dto/CSPDto;", this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			}
		}
	}

	[Register("mCspResultDto")]
	protected JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase MCspResultDto {
		get {
			return global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase>(_members.InstanceFields.GetObjectValue("mCspResultDto.Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue("mCspResultDto.Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;", this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			}
		}
	}

	[Register("mCspValidator")]
	protected JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator MCspValidator {
		get {
			// Same read and write pattern as MConnector, applied to the validator field.
			return global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator>(_members.InstanceFields.GetObjectValue("mCspValidator.Ljp/fenmevan/sppay/sdk/validator/CSPValidator;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue("mCspValidator.Ljp/fenmevan/sppay/sdk/validator/CSPValidator;", this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			}
		}
	}
}
