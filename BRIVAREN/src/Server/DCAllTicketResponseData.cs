/*
 * Turns a parsed server response into an announcement summary plus a list of per-card records. The
 * static FromTargetDataContents at the bottom reads the announcement block through
 * AnnouncementInfo. It then pulls ten parallel child lists (IDs, user numbers, conditions, nested
 * info blocks and three ticket payloads) and zips them by position into Fenranor objects. The
 * nested info classes and the three ticket response types each supply their own
 * FromTargetDataContents, which the top-level method calls once per child element. Missing
 * optional values fall back to fixed defaults, while the account slot can stay null.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVAREN.Helper.Text;

namespace BRIVAREN.Server
{
    public class DCAllTicketResponseData
    {
        /// <summary>
        /// Built from the AT_AnnouncementInfo child; FromTargetDataContents always sets it, even
        /// when that child is absent.
        /// </summary>
        public AnnouncementInfo AT_AnnouncementInfo;
        /// <summary>
        /// One entry per card position; FromTargetDataContents replaces this list wholesale, so the
        /// initializer only matters for instances built directly.
        /// </summary>
        public List<Fenranor> fenranorList = new List<Fenranor>();

        /// <summary>
        /// Announcement summary: its state, its count and the message IDs listed under it.
        /// </summary>
        public class AnnouncementInfo
        {
            public enum Condition
            {
                /// <summary>
                /// お知らせなし
                /// </summary>
                none = 0,
                /// <summary>
                /// お知らせあり（新着なし）
                /// </summary>
                exist = 1,
                /// <summary>
                /// お知らせあり（新着あり）
                /// </summary>
                existNew = 2,
            }

            public List<string> AT_MessageID = new List<string>();
            public Condition AT_AnnouncementCondition;
            public int AT_AnnouncementCount;

            /// <summary>
            /// Every read goes through ?. so a null announcementInfo still yields an instance with
            /// condition none, count 0 and an empty ID list.
            /// </summary>
            public static AnnouncementInfo FromTargetDataContents(Response.TargetDataContents announcementInfo)
            {
                // Collects the text of each AT_MessageID child in order; the whole chain is null
                // when there is no block or no such children, and an entry may be null if its
                // child has no text.
                var AT_MessageID = announcementInfo?.ChildContentsList("AT_MessageID")?.Select(x => x.Text).ToList();
                // Absent count text is replaced by "0" before IntegerOrDefault, and absent
                // condition text by an empty string before EnumOrDefault, with 0 and none passed
                // in as the fallbacks.
                AnnouncementInfo instance = new AnnouncementInfo()
                {
                    AT_AnnouncementCondition = (announcementInfo?["AT_AnnouncementCondition"]?.Text ?? "").EnumOrDefault(Condition.none),
                    AT_AnnouncementCount = (announcementInfo?["AT_AnnouncementCount"]?.Text ?? "0").IntegerOrDefault(0),
                    AT_MessageID = AT_MessageID ?? new List<string>(),
                };
                return instance;
            }
        }

        /// <summary>
        /// Holds one card's unfinished flag as raw text rather than as a number or enum.
        /// </summary>
        public class UnfinishedInfo
        {
            public string AT_UnfinishedFlag;

            /// <summary>
            /// Unlike AnnouncementInfo, the parameter is indexed directly, so it must be non-null;
            /// only a missing AT_UnfinishedFlag child is tolerated, and it becomes "0".
            /// </summary>
            public static UnfinishedInfo FromTargetDataContents(Response.TargetDataContents AT_UnfinishedInfo)
            {
                UnfinishedInfo instance = new UnfinishedInfo()
                {
                    AT_UnfinishedFlag = AT_UnfinishedInfo["AT_UnfinishedFlag"]?.Text ?? "0",
                };
                return instance;
            }
        }

        /// <summary>
        /// Account details for one card, read from one AT_AccountInfo child.
        /// </summary>
        public class AccountInfo
        {
            public enum CardType
            {
                /// <summary>
                /// 未登録カード
                /// </summary>
                none = 0,

                /// <summary>
                /// ビューカード
                /// </summary>
                view = 1,

                /// <summary>
                /// ビューカードコーポレートカード
                /// </summary>
                viewCorporation = 2,

                /// <summary>
                /// JCBカード
                /// </summary>
                jcb = 3,

                /// <summary>
                /// VISAカード
                /// </summary>
                visa = 4,

                /// <summary>
                /// MASTERカード
                /// </summary>
                master = 5,

                /// <summary>
                /// AMEXカード
                /// </summary>
                amex = 6,

                /// <summary>
                /// DINERSカード
                /// </summary>
                diners = 7,

                /// <summary>
                /// エクスプレスカード
                /// </summary>
                express = 98,
            }

            public string AT_FenranorCardID;
            public string AT_FenranorCardName;
            public string AT_MailAddress;
            public CardType AT_CardType;
            public string AT_CardNumber;

            /// <summary>
            /// Indexes the parameter directly, so it must be non-null. ID, name and mail address
            /// become empty strings when absent and the card type falls back to none, but
            /// AT_CardNumber is left null when its child is missing.
            /// </summary>
            public static AccountInfo FromTargetDataContents(Response.TargetDataContents AT_AccountInfo)
            {
                AccountInfo instance = new AccountInfo()
                {
                    AT_FenranorCardID = AT_AccountInfo["AT_FenranorCardID"]?.Text ?? "",
                    AT_FenranorCardName = AT_AccountInfo["AT_FenranorCardName"]?.Text ?? "",
                    AT_MailAddress = AT_AccountInfo["AT_MailAddress"]?.Text ?? "",
                    AT_CardType = (AT_AccountInfo["AT_CardType"]?.Text).EnumOrDefault(CardType.none),
                    AT_CardNumber = AT_AccountInfo["AT_CardNumber"]?.Text,
                };
                return instance;
            }
        }

        /// <summary>
        /// Card state read from each AT_CardCondition child; available (0) is used for a position
        /// that has no entry.
        /// </summary>
        public enum CardCondition
        {
            /// <summary>
            /// 設定なし
            /// </summary>
            available = 0,

            /// <summary>
            /// 無効状態
            /// </summary>
            noData = 1,

            /// <summary>
            /// 失効状態
            /// </summary>
            leave = 2,

            /// <summary>
            /// 再発行象徴（Status = 4）
            /// </summary>
            reissue = 3,

            /// <summary>
            /// 機種変象徴（Status = 5）
            /// </summary>
            modelChange = 4,
        }

        /// <summary>
        /// Read from AT_GreenPresent children; none is used for a position that has no entry.
        /// </summary>
        public enum GreenPresent
        {
            /// <summary>
            /// お知らせなし
            /// </summary>
            none = 0,

            /// <summary>
            /// お知らせあり
            /// </summary>
            exist = 1,
        }

        /// <summary>
        /// Read from AT_GreenExchange children; none is used for a position that has no entry.
        /// </summary>
        public enum GreenExchange
        {
            /// <summary>
            /// グリーン券を持っていない
            /// </summary>
            none = 0,

            /// <summary>
            /// グリーン券を持っている
            /// </summary>
            exist = 1,
        }

        /// <summary>
        /// One card position, assembled by FromTargetDataContents from the i-th element of each
        /// parallel list.
        /// </summary>
        public class Fenranor
        {
            public string AT_IDm;
            public string AT_UserNumber;
            public CardCondition AT_CardCondition;
            public UnfinishedInfo AT_UnfinishedInfo;
            /// <summary>
            /// Stays null for positions beyond the AT_AccountInfo list, so readers must check it
            /// before use.
            /// </summary>
            public AccountInfo AT_AccountInfo = null;
            public GreenPresent AT_GreenPresent;
            public GreenExchange AT_GreenExchange;
            /// <summary>
            /// Inside FromTargetDataContents this field and the two below are always filled,
            /// because the entry count never exceeds the counts of their lists.
            /// </summary>
            public DCPassResponseData TK_PassInfo;
            public DCGreenTicketResponseData GR_GreenTicketInfo;
            public DCExpressTicketResponseData ET_ExpressTicketInfo;
        }

        /// <summary>
        /// contents is indexed directly and must be non-null. Each child list is mapped once with
        /// its own parser, and a list is null when the response has no such children.
        /// </summary>
        public static DCAllTicketResponseData FromTargetDataContents(Response.TargetDataContents contents)
        {
            var AT_AnnouncementInfo = AnnouncementInfo.FromTargetDataContents(contents["AT_AnnouncementInfo"]);

            var atIDm = contents.ChildContentsList("AT_IDm")?.Select(x => x.Text ?? "")?.ToList();
            var atUserNumber = contents.ChildContentsList("AT_UserNumber")?.Select(x => x.Text ?? "")?.ToList();
            var atCardCondition = contents.ChildContentsList("AT_CardCondition")?.Select(x => (x.Text ?? "").EnumOrDefault(CardCondition.available))?.ToList();
            var atUnfinishedInfo = contents.ChildContentsList("AT_UnfinishedInfo")?.Select(x => UnfinishedInfo.FromTargetDataContents(x))?.ToList();
            var atAccountInfo = contents.ChildContentsList("AT_AccountInfo")?.Select(x => AccountInfo.FromTargetDataContents(x))?.ToList();
            var atGreenPresent = contents.ChildContentsList("AT_GreenPresent")?.Select(x => (x.Text ?? "").EnumOrDefault(GreenPresent.none))?.ToList();
            var atGreenExchange = contents.ChildContentsList("AT_GreenExchange")?.Select(x => (x.Text ?? "").EnumOrDefault(GreenExchange.none))?.ToList();
            var tkPassInfo = contents.ChildContentsList("TK_PassInfo")?.Select(x => DCPassResponseData.FromTargetDataContents(x))?.ToList();
            var grGreenTicketInfo = contents.ChildContentsList("GR_GreenTicketInfo")?.Select(x => DCGreenTicketResponseData.FromTargetDataContents(x))?.ToList();
            var etExpressTicketInfo = contents.ChildContentsList("ET_ExpressTicketInfo")?.Select(x => DCExpressTicketResponseData.FromTargetDataContents(x))?.ToList();

            // The entry count is the smallest of the four required lists, and a missing one counts
            // as 0 and empties the result. Example: 3 AT_IDm, 3 TK_PassInfo, 2 GR_GreenTicketInfo
            // and 3 ET_ExpressTicketInfo give iEnd 2, so the third card is dropped.
            int iEnd = (new int[] { atIDm?.Count ?? 0, tkPassInfo?.Count ?? 0, grGreenTicketInfo?.Count ?? 0, etExpressTicketInfo?.Count ?? 0 }).Min();

            // Range(1, iEnd) is 1-based, hence the i - 1 indexes. Because i never exceeds iEnd,
            // the four required lists are indexed without null checks, while the six optional
            // lists are guarded and a short one falls back per field. For example, with
            // atUserNumber holding 1 item and iEnd 2, the second card gets an empty user number.
            var ret = new DCAllTicketResponseData()
            {
                AT_AnnouncementInfo = AT_AnnouncementInfo,
                fenranorList = Enumerable.Range(1, iEnd).Select(i =>
                new Fenranor()
                {
                    AT_IDm = i <= atIDm.Count ? atIDm[i - 1] : "",
                    AT_UserNumber = i <= (atUserNumber?.Count ?? 0) ? atUserNumber[i - 1] : "",
                    AT_CardCondition = i <= (atCardCondition?.Count ?? 0) ? atCardCondition[i - 1] : CardCondition.available,
                    AT_UnfinishedInfo = i <= (atUnfinishedInfo?.Count ?? 0) ? atUnfinishedInfo[i - 1] : new UnfinishedInfo { AT_UnfinishedFlag = "0" },
                    AT_AccountInfo = i <= (atAccountInfo?.Count ?? 0) ? atAccountInfo[i - 1] : null,
                    AT_GreenPresent = i <= (atGreenPresent?.Count ?? 0) ? atGreenPresent[i - 1] : GreenPresent.none,
                    AT_GreenExchange = i <= (atGreenExchange?.Count ?? 0) ? atGreenExchange[i - 1] : GreenExchange.none,
                    TK_PassInfo = i <= tkPassInfo.Count ? tkPassInfo[i - 1] : null,
                    GR_GreenTicketInfo = i <= grGreenTicketInfo.Count ? grGreenTicketInfo[i - 1] : null,
                    ET_ExpressTicketInfo = i <= etExpressTicketInfo.Count ? etExpressTicketInfo[i - 1] : null,
                }).ToList()
            };
            return ret;
        }
    }
}
