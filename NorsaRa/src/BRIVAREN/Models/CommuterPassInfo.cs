using System;

namespace BRIVAREN.Models
{
    /// <summary>
    /// 通学定期情報クラス.
    /// </summary>
    public class CommuterPassInfo
    {
        /// <summary>
        /// 有効期限の有無.
        /// true：利用できる.
        /// false：利用できない.
        /// </summary>
        public bool IsVisibleTerm { get; set; } = true;

        /// <summary>
        /// 通学定期情報クラス.
        /// </summary>
        public CommuterPassInfo()
        {
        }
        
        /// <summary>
        /// 発行者名.
        /// </summary>
        public string? Issuer { get; set; }
        
        /// <summary>
        /// 発駅事業者名.
        /// </summary>
        public string? DepartureAffiliator { get; set; }
        
        /// <summary>
        /// 発駅線区名.
        /// </summary>
        public string? DepartureLine { get; set; }
        
        /// <summary>
        /// 発駅駅名.
        /// </summary>
        public string? DepartureStation { get; set; }
        
        /// <summary>
        /// 着駅事業者名.
        /// </summary>
        public string? ArrivalAffiliator { get; set; }
        
        /// <summary>
        /// 着駅線区名.
        /// </summary>
        public string? ArrivalLine { get; set; }
        
        /// <summary>
        /// 着駅駅名名.
        /// </summary>
        public string? ArrivalStation { get; set; }
        
        /// <summary>
        /// 昇車駅線区名.
        /// </summary>
        public string? DepartureLine2 { get; set; }
        
        /// <summary>
        /// 昇車駅駅名.
        /// </summary>
        public string? DepartureStation2 { get; set; }
        
        /// <summary>
        /// 降車駅線区名.
        /// </summary>
        public string? ArrivalLine2 { get; set; }
        
        /// <summary>
        /// 降車駅駅名.
        /// </summary>
        public string? ArrivalStation2 { get; set; }
        
        /// <summary>
        /// 種別名.
        /// </summary>
        public string? Type { get; set; }
        
        /// <summary>
        /// 区間名.
        /// </summary>
        public string? Term { get; set; }
        
        /// <summary>
        /// 期間(開始).
        /// </summary>
        public string? StartDate { get; set; }
        
        /// <summary>
        /// 期間(終了).
        /// </summary>
        public string? StopDate { get; set; }
        
        /// <summary>
        /// 金額.
        /// </summary>
        public int Fare { get; set; }
        
        /// <summary>
        /// 継続フラグ.
        /// </summary>
        public bool IsContinued { get; set; }
        
        /// <summary>
        /// 連絡日数.
        /// </summary>
        public int? AdjustmentDays { get; set; }
        
        /// <summary>
        /// 定期券番号.
        /// </summary>
        public string? PassNumber { get; set; }
        
        /// <summary>
        /// 経由線区名.
        /// </summary>
        public string? Via { get; set; }
        
        /// <summary>
        /// 経由線区名2.
        /// </summary>
        public string? Via2 { get; set; }
        
        /// <summary>
        /// 発行日.
        /// </summary>
        public string? IssuedDate { get; set; }
        
        /// <summary>
        /// 備考.
        /// </summary>
        public string? Information { get; set; }
        
        /// <summary>
        /// CommuterPassInfoの引数名.
        /// </summary>
        public static String Intent_ExtraName = "CommuterPassInfo";
    }
}
