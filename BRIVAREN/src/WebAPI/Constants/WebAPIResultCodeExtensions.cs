/*
 * Maps each WebAPIResultCode to its four-digit wire string and back.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.WebAPI.Constants
{
	public static class WebAPIResultCodeExtensions
	{
		private static Dictionary<WebAPIResultCode?, string > TABLE = new Dictionary<WebAPIResultCode?, string >()
		{
			{ WebAPIResultCode._0000_normal, "0000" },
			{ WebAPIResultCode._2000_parameterError, "2000" },
			{ WebAPIResultCode._3000_authTicketExpired, "3000" },
			{ WebAPIResultCode._3001_authTicketNotMatch, "3001" },
			{ WebAPIResultCode._3002_userNotFound, "3002" },
			{ WebAPIResultCode._4501_forceConductionWithoutDialog, "4501" },
			{ WebAPIResultCode._4502_forceConductionWithDialog, "4502" },
			{ WebAPIResultCode._4503_nativeRecovery, "4503" },
			{ WebAPIResultCode._4504_CC_Reserved, "4504" },
			{ WebAPIResultCode._4505_AC_Announcement, "4505" },
			{ WebAPIResultCode._5501_business_error_guide_current_screen, "5501" },
			{ WebAPIResultCode._5502_business_error_guide_top_screen, "5502" },
			{ WebAPIResultCode._5503_business_error_note_current_screen, "5503" },
			{ WebAPIResultCode._5504_business_error_note_top_screen, "5504" },
			{ WebAPIResultCode._5505_business_error_error_current_screen, "5505" },
			{ WebAPIResultCode._5506_business_error_error_top_screen, "5506" },
			{ WebAPIResultCode._9000_systemStopping, "9000" },
			{ WebAPIResultCode._9001_otherSystemError, "9001" },
		};

		/// <summary>
		/// Searches the table linearly by string; an unknown or null value matches nothing and
		/// yields null, because the default pair's nullable key is null. For example, "3001" gives
		/// _3001_authTicketNotMatch.
		/// </summary>
		public static WebAPIResultCode? FromRawValue(string value)
		{
			return TABLE.Where(kvp => kvp.Value.Equals(value)).Select(kvp => kvp.Key).FirstOrDefault();
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any enum value that has no entry
		/// in the table.
		/// </summary>
		public static string RawValue(this WebAPIResultCode screenID)
		{
			return TABLE[screenID];
		}
	}
}
