/*
 * Binds a Java connector with two operations, exchange and transfer. Each takes a string, a
 * request DTO and a result DTO and returns a boolean. The result DTO is passed in by the caller
 * rather than returned, so the caller creates it beforehand.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JP.Fenmevan.Sppay.Sdk.Dto;

namespace JP.Fenmevan.Sppay.Sdk.Connector {

	[Register ("jp/cafis/sppay/sdk/connector/CSPConnector", "", "JP.Cafis.Sppay.Sdk.Connector.ICSPConnectorInvoker")]
	public interface ICSPConnector : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// Unlike the generic API and validator bindings, this one uses the concrete ICSPDto and
		/// CSPResultDtoBase types, matching the JNI signature.
		/// </summary>
		[Register ("exchange", "(Ljava/lang/String;Ljp/cafis/sppay/sdk/dto/CSPDto;Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetExchange_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler:JP.Cafis.Sppay.Sdk.Connector.ICSPConnectorInvoker, AlnoTec")]
		bool Exchange (string p0, ICSPDto p1, CSPResultDtoBase p2);

		[Register ("transfer", "(Ljava/lang/String;Ljp/cafis/sppay/sdk/dto/CSPDto;Ljp/cafis/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetTransfer_Ljava_lang_String_Ljp_cafis_sppay_sdk_dto_CSPDto_Ljp_cafis_sppay_sdk_dto_CSPResultDtoBase_Handler:JP.Cafis.Sppay.Sdk.Connector.ICSPConnectorInvoker, AlnoTec")]
		bool Transfer (string p0, ICSPDto p1, CSPResultDtoBase p2);

	}
}
