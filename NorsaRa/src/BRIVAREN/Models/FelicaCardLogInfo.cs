using System;

namespace BRIVAREN.Models
{
    /// <summary>
    /// One usage-history record in field form. Station and terminal values are nullable, so null
    /// means the record has no such value, not a value of 0.
    /// </summary>
    public class FelicaCardLogInfo
    {
        /// <summary>
        /// 種別.
        /// </summary>
        public int Kind { get; set; }

        /// <summary>
        /// 機器コード.
        /// </summary>
        public int DeviceCode { get; set; }

        /// <summary>
        /// 取引詳細情報.
        /// </summary>
        public int SFDetails { get; set; }

        /// <summary>
        /// 処理種別.
        /// </summary>
        public int ProcessKind { get; set; }

        /// <summary>
        /// プレミアム情報.
        /// </summary>
        public int Premium { get; set; }

        /// <summary>
        /// 処理金額金種.
        /// </summary>
        public int ProcessAmountKind { get; set; }

        /// <summary>
        /// 駅コード種別.
        /// </summary>
        public int StationKind { get; set; }

        /// <summary>
        /// チャージ金額.
        /// </summary>
        public int Amount { get; set; }

        /// <summary>
        /// 処理日.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        /// <summary>
        /// 入出場駅１.
        /// </summary>
        public int? Station1 { get; set; }

        /// <summary>
        /// 入出場駅２.
        /// </summary>
        public int? Station2 { get; set; }

        /// <summary>
        /// 機器ID.
        /// </summary>
        public int? ProductSalesTerminalId { get; set; }

        /// <summary>
        /// 連番.
        /// </summary>
        public int LogID { get; set; }
    }
}
