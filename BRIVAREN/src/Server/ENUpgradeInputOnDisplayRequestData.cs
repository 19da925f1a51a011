/*
 * Carries baseVariable, EN_Idm, EN_OneTimeKey and a fixed DISPLAY value as FormParam-named fields
 * of a form post.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public class ENUpgradeInputOnDisplayRequestData
	{
		[FormParam(Name = "baseVariable")]
		public string baseVariable;

		[FormParam(Name = "EN_Idm")]
		public string EN_Idm;

		[FormParam(Name = "EN_OneTimeKey")]
		public string EN_OneTimeKey;

		[FormParam(Name = "DISPLAY")]
		public string DISPLAY = "DISPLAY";
	}
}
