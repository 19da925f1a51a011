using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.WebAPI.GetPassInfo
{
    // 定期情報取得サービス時のIFペイロードを定義したクラス
    #region リクエストパラメータ
    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// チケット区分
        /// </summary>
        [JsonProperty("ticketDistinguish")]
        [JsonConverter(typeof(EnumValueStringConverter<eTicketDistinguish>))]
        public eTicketDistinguish TicketDistinguish;

        /// <summary>
        /// 処理条件
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumValueStringConverter<eProcessingType>))]
        public eProcessingType ProcessingType;

        /// <summary>
        /// トークン
        /// </summary>
        [JsonProperty("token")]
        public string Token;
    }
    #endregion

    #region 定期情報取得のレスポンスパラメータ

    /// <summary>
    /// 処理条件及びチケット区分のレスポンスパラメータ
    /// </summary>
    public class CommonInfo
    {
        /// <summary>
        /// 処理条件
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumValueStringConverter<eResponseProcessingType>))]
        public eResponseProcessingType? ProcessingType;

        /// <summary>
        /// チケット区分
        /// </summary>
        [JsonProperty("ticketDistinguish")]
        [JsonConverter(typeof(EnumValueStringConverter<eTicketDistinguish>))]
        public eTicketDistinguish? TicketDistinguish;

        /// <summary>
        /// 両線区変更判定
        /// </summary>
        [JsonProperty("sectionChangeJuge")]
        [JsonConverter(typeof(EnumValueStringConverter<eSectionChangeJuge>))]
        public eSectionChangeJuge? SectionChangeJuge;
    }

    #endregion

    #region 期の候補情報(JSON用)

    /// <summary>
    /// 期の候補情報(JSON用)
    /// </summary>
    public class TermCandidateInfo
    {
        /// <summary>
        /// 期の候補名
        /// </summary>
        [JsonProperty("name")]
        public string Name;

        /// <summary>
        /// 期の候補コード
        /// </summary>
        [JsonProperty("code")]
        public string Code;

        /// <summary>
        /// 期の候補開始日
        /// </summary>
        [JsonProperty("from")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD))]
        public DateTime? From;

        /// <summary>
        /// 期の候補終了日
        /// </summary>
        [JsonProperty("to")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD))]
        public DateTime? To;

        /// <summary>
        /// 終了日の調整日数(上限・下限)
        /// </summary>
        [JsonProperty("upperAdjustmentDays")]
        public int UpperAdjustmentDays;

        [JsonProperty("lowerAdjustmentDays")]
        public int LowerAdjustmentDays;
    }
    #endregion

    #region 鉄道定期購入情報
    /// <summary>
    /// 鉄道定期購入情報
    /// </summary>
    public class RailwayPassBuyInfo
    {
        /// <summary>
        /// 定期券情報キー情報
        /// </summary>
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        /// <summary>
        /// 発行事業者名
        /// </summary> 
        [JsonProperty("issueCompanyName")]
        public string IssueCompanyName;

        [JsonProperty("ticketType")]
        public string TicketType;

        /// <summary>
        /// １線区間名称
        /// </summary>
        [JsonProperty("sectionName1")]
        public string SectionName1;

        /// <summary>
        /// ２線区間名称
        /// </summary>
        [JsonProperty("sectionName2")]
        public string SectionName2;

        /// <summary>
        /// １線区自由乗車降車区間乗車駅名称
        /// </summary>
        [JsonProperty("departureStationName1")]
        public string DepartureStationName1;

        /// <summary>
        /// １線区自由乗車降車区間降車駅名称
        /// </summary>
        [JsonProperty("arrivalStationName1")]
        public string ArrivalStationName1;

        /// <summary>
        /// ２線区自由乗車降車区間乗車駅名称
        /// </summary>
        [JsonProperty("departureStationName2")]
        public string DepartureStationName2;

        /// <summary>
        /// ２線区自由乗車降車区間降車駅名称
        /// </summary>
        [JsonProperty("arrivalStationName2")]
        public string ArrivalStationName2;

        /// <summary>
        /// 線区表示用文字列
        /// </summary>
        [JsonProperty("railwaySectionInfoDisp")]
        public string RailwaySectionInfoDisp;


        /// <summary>
        /// パス種類
        /// </summary>
        [JsonProperty("passType")]
        public string PassType;

        /// <summary>
        /// 期（有効区間）名
        /// </summary>
        [JsonProperty("termOfValidity")]
        public string TermOfValidity;

        /// <summary>
        /// 期（有効区間）コード
        /// </summary>
        [JsonProperty("termOfValidityCode")]
        public string TermOfValidityCode;

        /// <summary>
        /// 有効開始日
        /// </summary>
        [JsonProperty("startDate")]
        public string StartDate;

        /// <summary>
        /// 有効終了日
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// 通常運賃
        /// </summary>
        [JsonProperty("fare")]
        public int Fare;

        /// <summary>
        /// 日数調整
        /// </summary>
        [JsonProperty("adjustmentDays")]
        public int AdjustmentDays;

        /// <summary>
        /// 固定期間利用
        /// </summary>
        [JsonProperty("fixedTerm")]
        public string FixedTerm;

        /// <summary>
        /// 期間外利用
        /// </summary>
        [JsonProperty("unapproved")]
        public string Unapproved;


        /// <summary>
        /// 鉄道のみ１ヶ月
        /// </summary>
        [JsonProperty("fare1MonthRailway")]
        public int Fare1MonthRailway;

        /// <summary>
        /// 鉄道のみ３ヶ月
        /// </summary>
        [JsonProperty("fare3MonthRailway")]
        public int Fare3MonthRailway;

        /// <summary>
        /// 鉄道のみ６ヶ月
        /// </summary>
        [JsonProperty("fare6MonthRailway")]
        public int Fare6MonthRailway;

        /// <summary>
        /// 鉄道のみ１２ヶ月
        /// </summary>
        [JsonProperty("fare12MonthRailway")]
        public int Fare12MonthRailway;



        /// <summary>
        /// バス・鉄道定額
        /// </summary> 
        [JsonProperty("fareFixedAmountBus")]
        public int FareFixedAmountBus;

        /// <summary>
        /// バス・鉄道１ヶ月
        /// </summary> 
        [JsonProperty("fare1SemesterBus")]
        public int Fare1SemesterBus;

        /// <summary>
        /// バス・鉄道３ヶ月
        /// </summary> 
        [JsonProperty("fare2SemesterBus")]
        public int Fare2SemesterBus;

        /// <summary>
        /// バス・鉄道６ヶ月
        /// </summary> 
        [JsonProperty("fare3SemesterBus")]
        public int Fare3SemesterBus;

        /// <summary>
        /// バス・鉄道半年前期(紐づくバス無)運賃
        /// </summary> 
        [JsonProperty("fareFirstHalfYearBus")]
        public int FareFirstHalfYearBus;

        /// <summary>
        /// バス・鉄道半年後期(紐づくバス無)運賃
        /// </summary> 
        [JsonProperty("fareSecondHalfYearBus")]
        public int FareSecondHalfYearBus;

        /// <summary>
        /// バス・鉄道１年(紐づくバス無)運賃
        /// </summary> 
        [JsonProperty("fareAllYearBus")]
        public int FareAllYearBus;
        //2.0版対応↑

        /// <summary>
        /// 経路駅概略表示
        /// </summary> 
        [JsonProperty("routedStationSummaryDisplay")]
        public string routedStationSummaryDisplay;

        //2.0版対応↓
        /// <summary>
        /// 購入時期一覧情報
        /// </summary>
        [JsonProperty("termList")]
        public List<TermCandidateInfo> TermList = new List<TermCandidateInfo>();
        //2.0版対応↑

        /// <summary>
        /// 有効経過期間・Google Payの加盟店ID・通学定期種別
        /// </summary>
        [JsonProperty("omittedTerm")]
        public string OmittedTerm;

        [JsonProperty("gatewayMerchantId")]
        public string GatewayMerchantId;

        [JsonProperty("schoolPassType")]
        public string SchoolPassType;
    }
    #endregion

    #region バス定期購入情報
    /// <summary>
    /// バス定期購入情報
    /// </summary>
    public class BusPassBuyInfo
    {
        /// <summary>
        /// 定期券情報キー情報
        /// </summary>
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        /// <summary>
        /// 発行事業者名
        /// </summary> 
        [JsonProperty("issueCompanyName")]
        public string IssueCompanyName;

        /// <summary>
        /// チケット種類
        /// </summary>
        [JsonProperty("ticketType")]
        public string TicketType;

        /// <summary>
        /// バス区間名
        /// </summary>
        [JsonProperty("busSectionName")]
        public string BusSectionName;

        /// <summary>
        /// パス種類
        /// </summary>
        [JsonProperty("passType")]
        public string PassType;

        /// <summary>
        /// 期（有効区間）名
        /// </summary>
        [JsonProperty("termOfValidity")]
        public string TermOfValidity;

        /// <summary>
        /// 期（有効区間）コード
        /// </summary>
        [JsonProperty("termOfValidityCode")]
        public string TermOfValidityCode;

        /// <summary>
        /// 有効開始日
        /// </summary>
        [JsonProperty("startDate")]
        public string StartDate;

        /// <summary>
        /// 有効終了日
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// 通常運賃
        /// </summary>
        [JsonProperty("fare")]
        public int Fare;

        /// <summary>
        /// 日数調整
        /// </summary>
        [JsonProperty("adjustmentDays")]
        public int AdjustmentDays;

        /// <summary>
        /// 固定期間利用
        /// </summary>
        [JsonProperty("fixedTerm")]
        public string FixedTerm;

        /// <summary>
        /// 期間外利用
        /// </summary>
        [JsonProperty("unapproved")]
        public string Unapproved;


        /// <summary>
        /// バスのみ１ヶ月
        /// </summary>
        [JsonProperty("fare1MonthBus")]
        public int Fare1MonthBus;

        /// <summary>
        /// バスのみ３ヶ月
        /// </summary>
        [JsonProperty("fare3MonthBus")]
        public int Fare3MonthBus;

        /// <summary>
        /// バスのみ６ヶ月
        /// </summary>
        [JsonProperty("fare6MonthBus")]
        public int Fare6MonthBus;

        /// <summary>
        /// バスのみ１２ヶ月
        /// </summary>
        [JsonProperty("fare12MonthBus")]
        public int Fare12MonthBus;

        /// <summary>
        /// バス・鉄道定額
        /// </summary> 
        [JsonProperty("fareFixedAmountBus")]
        public int FareFixedAmountBus;

        /// <summary>
        /// バス・鉄道１ヶ月
        /// </summary> 
        [JsonProperty("fare1SemesterBus")]
        public int Fare1SemesterBus;

        /// <summary>
        /// バス・鉄道３ヶ月
        /// </summary> 
        [JsonProperty("fare2SemesterBus")]
        public int Fare2SemesterBus;

        /// <summary>
        /// バス・鉄道６ヶ月
        /// </summary> 
        [JsonProperty("fare3SemesterBus")]
        public int Fare3SemesterBus;

        /// <summary>
        /// バス・鉄道半年前期(紐づくバス無)運賃
        /// </summary> 
        [JsonProperty("fareFirstHalfYearBus")]
        public int FareFirstHalfYearBus;

        /// <summary>
        /// バス・鉄道半年後期(紐づくバス無)運賃
        /// </summary> 
        [JsonProperty("fareSecondHalfYearBus")]
        public int FareSecondHalfYearBus;

        /// <summary>
        /// バス・鉄道１年(紐づくバス無)運賃
        /// </summary> 
        [JsonProperty("fareAllYearBus")]
        public int FareAllYearBus;
        //2.0版対応↑

        //2.0版対応↓
        /// <summary>
        /// 購入時期一覧情報
        /// </summary>
        [JsonProperty("termList")]
        public List<TermCandidateInfo> TermList = new List<TermCandidateInfo>();
        //2.0版対応↑

        /// <summary>
        /// 有効経過期間・Google Payの加盟店ID・通学定期種別
        /// </summary>
        [JsonProperty("omittedTerm")]
        public string OmittedTerm;

        [JsonProperty("gatewayMerchantId")]
        public string GatewayMerchantId;

        [JsonProperty("schoolPassType")]
        public string SchoolPassType;

        /// <summary>
        /// 運賃改定案内
        /// </summary>
        [JsonProperty("fareRevisionGuidance")]
        public string FareRevisionGuidance;
    }
    #endregion

    #region 鉄道定期払戻情報
    /// <summary>
    /// 鉄道定期払戻情報
    /// </summary>
    public class RailwayRefundInfo
    {
        /// <summary>
        /// 定期券情報キー情報
        /// </summary>
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        /// <summary>
        /// 最終利用日
        /// </summary>
        [JsonProperty("lastDate")]
        public string LastDate;

        /// <summary>
        /// 発行事業者名
        /// </summary> 
        [JsonProperty("issueCompanyName")]
        public string IssueCompanyName;

        /// <summary>
        /// チケット種類
        /// </summary>
        [JsonProperty("ticketType")]
        public string TicketType;

        /// <summary>
        /// １線区間名称
        /// </summary>
        [JsonProperty("sectionName1")]
        public string SectionName1;

        /// <summary>
        /// ２線区間名称
        /// </summary>
        [JsonProperty("sectionName2")]
        public string SectionName2;

        /// <summary>
        /// １線区自由乗車降車区間乗車駅名称
        /// </summary>
        [JsonProperty("departureStationName1")]
        public string DepartureStationName1;

        /// <summary>
        /// １線区自由乗車降車区間降車駅名称
        /// </summary>
        [JsonProperty("arrivalStationName1")]
        public string ArrivalStationName1;

        /// <summary>
        /// ２線区自由乗車降車区間乗車駅名称
        /// </summary>
        [JsonProperty("departureStationName2")]
        public string DepartureStationName2;

        /// <summary>
        /// ２線区自由乗車降車区間降車駅名称
        /// </summary>
        [JsonProperty("arrivalStationName2")]
        public string ArrivalStationName2;

        /// <summary>
        /// 線区表示用文字列
        /// </summary>
        [JsonProperty("railwaySectionInfoDisp")]
        public string RailwaySectionInfoDisp;


        /// <summary>
        /// パス種類
        /// </summary>
        [JsonProperty("passType")]
        public string PassType;

        /// <summary>
        /// 期（有効区間）名
        /// </summary>
        [JsonProperty("termOfValidity")]
        public string TermOfValidity;

        /// <summary>
        /// 有効開始日
        /// </summary>
        [JsonProperty("startDate")]
        public string StartDate;

        /// <summary>
        /// 有効終了日
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// 通常運賃
        /// </summary>
        [JsonProperty("fare")]
        public int Fare;

        /// <summary>
        /// 経路駅概略表示
        /// </summary> 
        [JsonProperty("routedStationSummaryDisplay")]
        public string RoutedStationSummaryDisplay;

        /// <summary>
        /// 支払対象額
        /// </summary> 
        [JsonProperty("fareTotal")]
        public int FareTotal;

        /// <summary>
        /// 払戻基準額
        /// </summary>
        [JsonProperty("amount")]
        public int Amount;

        /// <summary>
        /// 手数料
        /// </summary>
        [JsonProperty("fee")]
        public int Fee;

        /// <summary>
        /// 払戻払い戻し
        /// </summary>
        [JsonProperty("refundexplanation")]
        public string RefundExplanation;

        /// <summary>
        /// キャッシュ払戻時口座振込可否（「1」：口座振込可、「2」：口座振込不可）
        /// </summary>
        [JsonProperty("transferAccountFlg")]
        public string TransferAccountFlg;

        /// <summary>
        /// カード媒体
        /// </summary>
        [JsonProperty("cardMode")]
        [JsonConverter(typeof(EnumValueStringConverter<eCardMode>))]
        public eCardMode? CardMode;

        /// <summary>
        /// カード種別
        /// </summary>
        [JsonProperty("cardType")]
        public string CardType;

        /// <summary>
        /// カード番号
        /// </summary>
        [JsonProperty("cardNumber")]
        public string CardNumber;
    }
    #endregion

    #region バス定期払戻情報
    /// <summary>
    /// バス定期払戻情報
    /// </summary>
    public class BusRefundInfo
    {
        /// <summary>
        /// 定期券情報キー情報
        /// </summary>
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        /// <summary>
        /// 最終利用日
        /// </summary>
        [JsonProperty("lastDate")]
        public string LastDate;

        /// <summary>
        /// 発行事業者名
        /// </summary> 
        [JsonProperty("issueCompanyName")]
        public string IssueCompanyName;

        /// <summary>
        /// チケット種類
        /// </summary>
        [JsonProperty("ticketType")]
        public string TicketType;

        /// <summary>
        /// バス区間名
        /// </summary>
        [JsonProperty("busSectionName")]
        public string BusSectionName;

        /// <summary>
        /// パス種類
        /// </summary>
        [JsonProperty("passType")]
        public string PassType;

        /// <summary>
        /// 期（有効区間）名
        /// </summary>
        [JsonProperty("termOfValidity")]
        public string TermOfValidity;

        /// <summary>
        /// 有効開始日
        /// </summary>
        [JsonProperty("startDate")]
        public string StartDate;

        /// <summary>
        /// 有効終了日
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// 通常運賃
        /// </summary>
        [JsonProperty("fare")]
        public int Fare;

        /// <summary>
        /// 支払対象額
        /// </summary> 
        [JsonProperty("fareTotal")]
        public int FareTotal;

        /// <summary>
        /// 払戻基準額
        /// </summary>
        [JsonProperty("amount")]
        public int Amount;

        /// <summary>
        /// 手数料
        /// </summary>
        [JsonProperty("fee")]
        public int Fee;

        /// <summary>
        /// 払戻払い戻し
        /// </summary>
        [JsonProperty("refundexplanation")]
        public string RefundExplanation;

        /// <summary>
        /// キャッシュ払戻時口座振込可否（「1」：口座振込可、「2」：口座振込不可）
        /// </summary>
        [JsonProperty("transferAccountFlg")]
        public string TransferAccountFlg;
        //2.0版対応↑
        //2.0版対応↓
        /// <summary>
        /// カード媒体
        /// </summary>
        [JsonProperty("cardMode")]
        [JsonConverter(typeof(EnumValueStringConverter<eCardMode>))]
        public eCardMode? CardMode;

        /// <summary>
        /// カード種別
        /// </summary>
        [JsonProperty("cardType")]
        public string CardType;

        /// <summary>
        /// カード番号
        /// </summary>
        [JsonProperty("cardNumber")]
        public string CardNumber;
        //2.0版対応↑
    }
    #endregion

    #region まとめたレスポンス
    /// <summary>
    /// まとめたレスポンス
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 処理条件及びチケット区分
        /// </summary>
        [JsonProperty("commonInfo")]
        public CommonInfo commonInfo;

        /// <summary>
        /// 鉄道定期購入情報
        /// </summary>
        [JsonProperty("railwayPassBuyInfo")]
        public RailwayPassBuyInfo railwayPassBuyInfo;

        /// <summary>
        /// バス定期購入情報
        /// </summary>
        [JsonProperty("busPassBuyInfo")]
        public BusPassBuyInfo busPassBuyInfo;

        /// <summary>
        /// 鉄道定期払戻情報
        /// </summary>
        [JsonProperty("railwayRefundInfo")]
        public RailwayRefundInfo railwayRefundInfo;

        /// <summary>
        /// バス定期払戻情報
        /// </summary>
        [JsonProperty("busRefundInfo")]
        public BusRefundInfo busRefundInfo;
    }
    #endregion
}
