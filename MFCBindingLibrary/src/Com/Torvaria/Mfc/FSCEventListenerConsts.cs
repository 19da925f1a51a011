using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']"
	[Register ("com/torvaria/mfc/FSCEventListener", DoNotGenerateAcw=true)]
	public abstract class FSCEventListenerConsts : Java.Lang.Object {
		
		// The following are fields from: com.torvaria.mfc.FSCEventListener

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/field[@name='TYPE_HTTP_ERROR']"
		[Register ("TYPE_HTTP_ERROR")]
		public const int TypeHttpError = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/field[@name='TYPE_INTERRUPTED_ERROR']"
		[Register ("TYPE_INTERRUPTED_ERROR")]
		public const int TypeInterruptedError = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/field[@name='TYPE_PROTOCOL_ERROR']"
		[Register ("TYPE_PROTOCOL_ERROR")]
		public const int TypeProtocolError = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/field[@name='TYPE_TCAP_IMMEDIATE_STOP']"
		[Register ("TYPE_TCAP_IMMEDIATE_STOP")]
		public const int TypeTcapImmediateStop = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/field[@name='TYPE_UNKNOWN_ERROR']"
		[Register ("TYPE_UNKNOWN_ERROR")]
		public const int TypeUnknownError = (int) 1;

		/// <summary>
		/// Internal constructor so these error type codes can only be used as constants; codes 1 to
		/// 4 share values with the other listener's constants.
		/// </summary>
		internal FSCEventListenerConsts()
		{
		}
	}
}
