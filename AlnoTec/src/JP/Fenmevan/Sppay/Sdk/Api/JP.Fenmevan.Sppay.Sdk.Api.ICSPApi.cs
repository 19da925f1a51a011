/*
 * Binds a generic Java API interface whose input type extends CSPDto and whose result type extends
 * CSPResultDtoBase. Because the binding erases these type parameters, Dto and ResultDto surface as
 * Java.Lang.Object and need casting.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api {
	[Register ("jp/cafis/sppay/sdk/api/CSPApi", "", "JP.Cafis.Sppay.Sdk.Api.ICSPApiInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"I extends jp.cafis.sppay.sdk.dto.CSPDto", "O extends jp.cafis.sppay.sdk.dto.CSPResultDtoBase"})]
	public interface ICSPApi : IJavaObject, IDisposable, IJavaPeerable {

		Java.Lang.Object Dto {
			[Register ("getDto", "()Ljp/cafis/sppay/sdk/dto/CSPDto;", "GetGetDtoHandler:JP.Cafis.Sppay.Sdk.Api.ICSPApiInvoker, AlnoTec")]
			get;
		}

		Java.Lang.Object ResultDto {
			[Register ("getResultDto", "()Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;", "GetGetResultDtoHandler:JP.Cafis.Sppay.Sdk.Api.ICSPApiInvoker, AlnoTec")]
			get;
		}

		// The signature ()Z means Execute takes no arguments and returns a Java boolean.
		[Register ("execute", "()Z", "GetExecuteHandler:JP.Cafis.Sppay.Sdk.Api.ICSPApiInvoker, AlnoTec")]
		bool Execute ();

	}
}
