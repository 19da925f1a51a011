/*
 * Reads a startup response: two strings default to empty, the Fenranor type is parsed into a
 * nullable enum, and the card-info and screen fields go through StringOrNull.
 */
using System;
using BRIVAREN.Helper.Text;
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SPNewInitPreResponseData
    {
        public enum FenranorType
        {
            anonymous = 0,
            personalized = 1,
            commuterPass = 2
        }

        public string VA_UserNumber;
        public string VA_ApTransferFlg;
        /// <summary>
        /// Nullable, so a missing or unreadable type stays distinct from anonymous, which is the
        /// zero member.
        /// </summary>
        public FenranorType? VA_FenranorType;
        public string VA_CardInfoName;
        public string VA_CardInfoBalance;
        public string VA_CardInfoRoute;
        public string VA_CardInfoCommutePlan;
        public string VA_CardInfoExpires;
        /// <summary>
        /// Also read through StringOrNull, so callers should test it for null, not for empty.
        /// </summary>
        public string VA_CompleteScreenID;

        /// <summary>
        /// Maps null and "" alike to null and leaves any other text as it is, e.g. " " stays " ".
        /// </summary>
        private static string StringOrNull(string value)
        {
            return String.IsNullOrEmpty(value) ? null : value;
        }

        public static SPNewInitPreResponseData FromTargetDataContents(TargetDataContents contents)
        {
            // The first two fields default to empty strings. The card-info fields are null when
            // missing or empty, and VA_FenranorType is null when unreadable.
            var result = new SPNewInitPreResponseData
            {
                VA_UserNumber = contents["VA_UserNumber"]?.Text ?? "",
                VA_ApTransferFlg = contents["VA_ApTransferFlg"]?.Text ?? "",
                VA_FenranorType = TextUtil.EnumOrNull<FenranorType>((contents["VA_FenranorType"]?.Text ?? "")),
                VA_CardInfoName = StringOrNull(contents["VA_CardInfoName"]?.Text),
                VA_CardInfoBalance = StringOrNull(contents["VA_CardInfoBalance"]?.Text),
                VA_CardInfoRoute = StringOrNull(contents["VA_CardInfoRoute"]?.Text),
                VA_CardInfoCommutePlan = StringOrNull(contents["VA_CardInfoCommutePlan"]?.Text),
                VA_CardInfoExpires = StringOrNull(contents["VA_CardInfoExpires"]?.Text),
                VA_CompleteScreenID = StringOrNull(contents["VA_CompleteScreenID"]?.Text)
            };
            return result;
        }
    }
}
