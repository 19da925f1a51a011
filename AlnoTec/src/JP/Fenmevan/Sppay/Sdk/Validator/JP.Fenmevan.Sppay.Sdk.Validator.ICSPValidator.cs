/*
 * Binds a generic Java validator over a CSPDto input and a CSPResultDtoBase result, exposing one
 * boolean validate call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	[Register ("jp/cafis/sppay/sdk/validator/CSPValidator", "", "JP.Cafis.Sppay.Sdk.Validator.ICSPValidatorInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"I extends jp.cafis.sppay.sdk.dto.CSPDto", "O extends jp.cafis.sppay.sdk.dto.CSPResultDtoBase"})]
	public interface ICSPValidator : IJavaObject, IDisposable, IJavaPeerable {

		// Both parameters are typed Java.Lang.Object because of erasure, although the JNI
		// signature expects a CSPDto and a CSPResultDtoBase.
		[Register ("validate", "(Ljp/cafis/sppay/sdk/dto/CSPDto;Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetValidate_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler:JP.Cafis.Sppay.Sdk.Validator.ICSPValidatorInvoker, AlnoTec")]
		bool Validate (global::Java.Lang.Object p0, global::Java.Lang.Object p1);

	}
}
