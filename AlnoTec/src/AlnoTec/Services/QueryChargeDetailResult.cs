/*
 * Converts a charge detail query DTO into .NET types. QueryChargeDetailResult copies the header
 * fields and, when a search result is present, builds one QueryChargeDetailInfo from it, which in
 * turn builds its BonusInfo items. Nullable numeric DTO values become int? through a
 * null-conditional IntValue() call, so an absent value stays null. The exceptions are ResultCount,
 * the revolving amounts and the per-bonus amounts, where an absent value becomes 0. ProcessingDate
 * is parsed from text with a fixed format and keeps DateTime's default when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
using JP.Fenmevan.Sppay.Sdk.Enums;

namespace AlnoTec.Services
{
    //  ボーナス分の追加支払い分の金額情報
    public class BonusInfo
    {
        //ボーナス月
		public string BonusMonth { get; set; }

		//ボーナス支払い分金額
		public int AmountPerBonus { get; set; }

        //ボーナス分の追加支払い分の金額情報の初期化を行う
        public BonusInfo() { }
    }

    //  決済処理結果（詳細参照）処理結果情報
    public class QueryChargeDetailInfo
    {
        //  加盟店ＩＤ	
        public string MerchantId { get; set; }

        //  加盟店ユーザＩＤ	
        public string MerchantUserId { get; set; }

        //  端末ＩＤ	
        public string TerminalId { get; set; }

        //  端末送信日時	
        public string TerminalSendDate { get; set; }

        //  端末取引ＩＤ	
        public string TerminalTransactionId { get; set; }

        //  決済事業者ＩＤ	
        public string PayEnterpriserId { get; set; }

        //  決済単位ＩＤ	
        public string SettlementUnitId { get; set; }

        //  アプリケーションＩＤ	
        public string AppId { get; set; }

        //  アカウント方式	
        public string AccountMethod { get; set; }

        //  収納ブランドコード	
        public string AcqCode { get; set; }

        //  銀行コード	
        public string BankCode { get; set; }

        //  支店コード	
        public string BranchCode { get; set; }

        //  金額	
        public int? Amount { get; set; }

        //  アカウント区分	
        public string AccountType { get; set; }

        //  支払い種別	
        public string PaymentType { get; set; }

        //  初回支払い月	
        public string StartPaymentMonthFrom { get; set; }

        //  リボ回数	
        public int? RevolvingCount { get; set; }

        //  リボ支払い分金額	
        public List<int> RevolvingAmount { get; set; }

        //  初回支払い分金額	
        public int? InitialAmount { get; set; }

        //  ボーナス月	
        public string BonusMonth { get; set; }

        //  ボーナス支払い分金額	
        public int? AmountPerBonus { get; set; }

        //  ボーナス支払い回数	
        public int? BonusFreq { get; set; }

        // ボーナス分の追加支払い分の金額情報
        public List<BonusInfo> BonusInfo { get; set; }

        // 承認番号
        public string ApprovalNum { get; set; }

        //  決済提供会社処理日時	
        public string FacedSystemProcessingDate { get; set; }

        //  売上時端末ＩＤ	
        public string SalesTerminalId { get; set; }

        //  売上時加盟店取引ＩＤ	
        public string SalesMerchantTransactionId { get; set; }

        //  取引ＩＤ	
        public string PaymentTransactionId { get; set; }

        //  売上金額	
        public int? SalesAmount { get; set; }

        //  処理区別	
        public string DealType { get; set; }

        //  処理状態区分	
        public string Status { get; set; }

        //  返品取消し済み金額	
        public int? RefundedAmount { get; set; }

        //  決済提供会社処理日時	
        public DateTime ProcessingDate { get; set; }

        //  取引ＩＤ	
        public string TransactionId { get; set; }

        // 返品可否フラグ
        public bool? RefundFlag { get; set; }

        //  決済処理結果（詳細参照）処理結果情報の初期化を行う
        public QueryChargeDetailInfo()
        {
        }

        //  resultDetail を用いて決済処理結果（詳細参照）処理結果情報の初期化を行う
        //  resultDetail 検索結果詳細
        public QueryChargeDetailInfo(CSPSearchResultDetail resultDetail)
        {
            //  加盟店ＩＤ	
            MerchantId = resultDetail.MerchantId;
            //  加盟店ユーザＩＤ	
            MerchantUserId = resultDetail.MerchantUserId;
            //  端末ＩＤ	
            TerminalId = resultDetail.TerminalId;
            //  端末送信日時	
            TerminalSendDate = resultDetail.TerminalSendDate;
            //  端末取引ＩＤ	
            TerminalTransactionId = resultDetail.TerminalTransactionId;
            //  決済事業者ＩＤ	
            PayEnterpriserId = resultDetail.PayEnterpriserId;
            //  決済単位ＩＤ	
            SettlementUnitId = resultDetail.SettlementUnitId;
            //  アプリケーションＩＤ	
            AppId = resultDetail.AppId;
            //  アカウント方式	
            AccountMethod = resultDetail.AccountMethod;
            //  収納ブランドコード	
            AcqCode = resultDetail.AcqCode;
            //  銀行コード	
            BankCode = resultDetail.BankCode;
            //  支店コード	
            BranchCode = resultDetail.BranchCode;
            //  金額	
            Amount = resultDetail.Amount?.IntValue();
            //  アカウント区分	
            AccountType = resultDetail.AccountType;
            //  支払い種別	
            PaymentType = resultDetail.PaymentType;
            //  初回支払い月	
            StartPaymentMonthFrom = resultDetail.StartPaymentMonthFrom;
            //  リボ回数	
            RevolvingCount = resultDetail.RevolvingCount?.IntValue();
            //  リボ支払い分金額	
            if(resultDetail.RevolvingAmount != null)
            {
                // Each entry maps to int, with a null entry turned into 0 so the list can be
                // List<int>. The list keeps the source length and order: a source of 5000, null
                // and 5000 gives 5000, 0 and 5000. A missing amount therefore cannot be told from
                // a real zero. A null source leaves RevolvingAmount null.
                RevolvingAmount = resultDetail.RevolvingAmount.Select(revolvingAmount => revolvingAmount?.IntValue() ?? 0).ToList();
            }
            //  初回支払い分金額	
            InitialAmount = resultDetail.InitialAmount?.IntValue();
            //  ボーナス月	
            BonusMonth = resultDetail.BonusMonth;
            //  ボーナス支払い分金額	
            AmountPerBonus = resultDetail.AmountPerBonus?.IntValue();
            //  ボーナス支払い回数	
            BonusFreq = resultDetail.BonusFreq?.IntValue();
            // ボーナス分の追加支払い分の金額情報
            if(resultDetail.BonusInfo != null)
            {
                // Each DTO bonus entry becomes a new BonusInfo. BonusMonth is copied as is, and a
                // null AmountPerBonus becomes 0 because BonusInfo.AmountPerBonus is a plain int.
                // The result is a fresh list in source order, and a null source leaves BonusInfo
                // null.
                BonusInfo = resultDetail.BonusInfo.Select(bonusInfo => new BonusInfo() 
                                                                            { 
                                                                                BonusMonth = bonusInfo.BonusMonth,
                                                                                AmountPerBonus = bonusInfo.AmountPerBonus?.IntValue() ?? 0
                                                                            }).ToList();
            }
            //  承認番号
            ApprovalNum = resultDetail.ApprovalNum;
            //  決済提供会社処理日時	
            FacedSystemProcessingDate = resultDetail.FacedSystemProcessingDate;
            //  売上時端末ＩＤ	
            SalesTerminalId = resultDetail.SalesTerminalId;
            //  売上時加盟店取引ＩＤ	
            SalesMerchantTransactionId = resultDetail.SalesMerchantTransactionId;
            //  取引ＩＤ	
            PaymentTransactionId = resultDetail.PaymentTransactionId;
            //  売上金額	
            SalesAmount = resultDetail.SalesAmount?.IntValue();
            //  処理区別	
            DealType = resultDetail.DealType;
            //  処理状態区分	
            Status = resultDetail.Status;
            //  返品取消し済み金額
            RefundedAmount = resultDetail.RefundedAmount?.IntValue();
            //  決済提供会社処理日時
            if (!string.IsNullOrEmpty(resultDetail.ProcessingDate) && DateTime.TryParseExact(resultDetail.ProcessingDate, "yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out DateTime processingDate))
            {
                // This is set only when the text is non-empty and exactly matches a four-digit
                // year, month and day, a space, then 24-hour hours, minutes and seconds, parsed
                // with invariant culture. A value with slashes, a T separator or no seconds fails.
                // On failure ProcessingDate keeps default(DateTime), so a caller cannot tell a
                // missing date from an unparsable one. With DateTimeStyles.None a parsed value has
                // an unspecified Kind.
                ProcessingDate = processingDate;
            }
            // 取引ＩＤ
            TransactionId = resultDetail.TransactionId;
            // 返品可否フラグ
            RefundFlag = resultDetail.RefundFlag?.BooleanValue();
        }
    }

    /// <summary>
    /// Top-level charge detail result. It derives directly from CafisResult, not ChargeResultBase.
    /// Its constructor passes the DTO to the CafisResult constructor, copies the merchant and
    /// search-key fields, and turns a null ResultCount into 0. The single record, if any, is in
    /// SearchResult. ResultCount is copied on its own and is not checked against whether
    /// SearchResult is set.
    /// </summary>
    public class QueryChargeDetailResult : CafisResult
    {
        //  加盟店ＩＤ	
        public string MerchantId { get; set; }

        //  加盟店ユーザＩＤ	
        public string MerchantUserId { get; set; }

        //  決済事業者ＩＤ	
        public string PayEnterpriserId { get; set; }

        //  検索対象加盟店取引ＩＤ	
        public string SearchMerchantTransactionId { get; set; }

        //  検索結果件数	
        public int ResultCount { get; set; }

        //  検索結果	
        public QueryChargeDetailInfo SearchResult { get; set; }

        //  決済処理結果（詳細参照）処理結果情報の初期化を行う
        public QueryChargeDetailResult() : base()
        {
        }

        // resultDto を用いて決済処理結果（詳細参照）処理結果情報の初期化を行う
        // resultDto 決済処理結果（詳細参照）処理結果情報
        public QueryChargeDetailResult(CSPChargeQueryDetailResultDto resultDto) : base(resultDto)
        {
            //  加盟店ＩＤ	
            MerchantId = resultDto.MerchantId;
            //  加盟店ユーザＩＤ	
            MerchantUserId = resultDto.MerchantUserId;
            //  決済事業者ＩＤ	
            PayEnterpriserId = resultDto.PayEnterpriserId;
            //  検索対象加盟店取引ＩＤ	
            SearchMerchantTransactionId = resultDto.SearchMerchantTransactionId;
            //  検索結果件数	
            ResultCount = resultDto.ResultCount?.IntValue() ?? 0;
            //  検索結果	
            if(resultDto.SearchResult != null)
            {
                // Built only when the DTO has a search result, because the QueryChargeDetailInfo
                // constructor reads its argument's fields directly. Otherwise SearchResult stays
                // null.
                SearchResult = new QueryChargeDetailInfo(resultDto.SearchResult);
            }
        }
    }
}
