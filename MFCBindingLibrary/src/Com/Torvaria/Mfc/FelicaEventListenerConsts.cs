using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']"
	[Register ("com/torvaria/mfc/FelicaEventListener", DoNotGenerateAcw=true)]
	public abstract class FelicaEventListenerConsts : Java.Lang.Object {
		
		// The following are fields from: com.torvaria.mfc.FelicaEventListener

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_HTTP_ERROR']"
		[Register ("TYPE_HTTP_ERROR")]
		public const int TypeHttpError = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_INTERRUPTED_ERROR']"
		[Obsolete ("deprecated")]
		[Register ("TYPE_INTERRUPTED_ERROR")]
		public const int TypeInterruptedError = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_INVALID_APP_ERROR']"
		[Obsolete ("deprecated")]
		[Register ("TYPE_INVALID_APP_ERROR")]
		public const int TypeInvalidAppError = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_MFC_VERSION_ERROR']"
		[Register ("TYPE_MFC_VERSION_ERROR")]
		public const int TypeMfcVersionError = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_MFICLIENT_NOT_PERMIT']"
		[Register ("TYPE_MFICLIENT_NOT_PERMIT")]
		public const int TypeMficlientNotPermit = (int) 101;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_MFICLIENT_VERSION_ERROR']"
		[Register ("TYPE_MFICLIENT_VERSION_ERROR")]
		public const int TypeMficlientVersionError = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_NOT_FOUND_ERROR']"
		[Register ("TYPE_NOT_FOUND_ERROR")]
		public const int TypeNotFoundError = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_REVOKED_ERROR']"
		[Obsolete ("deprecated")]
		[Register ("TYPE_REVOKED_ERROR")]
		public const int TypeRevokedError = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_UNKNOWN_ERROR']"
		[Register ("TYPE_UNKNOWN_ERROR")]
		public const int TypeUnknownError = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_USED_BY_OTHER_APP']"
		[Register ("TYPE_USED_BY_OTHER_APP")]
		public const int TypeUsedByOtherApp = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/field[@name='TYPE_UTILITY_VERSION_ERROR']"
		[Register ("TYPE_UTILITY_VERSION_ERROR")]
		public const int TypeUtilityVersionError = (int) 9;

		/// <summary>
		/// Internal constructor so the class holds constants only and cannot be derived or created
		/// outside this assembly.
		/// </summary>
		internal FelicaEventListenerConsts()
		{
		}
	}
}
