/*
 * Realm-stored set of railway commuter-pass operation settings for one card, keyed by its Idm
 * string. Most settings are a bool flag stored beside a long type code. The continuation period
 * and the pass usage history are kept as JSON text in string properties. Two helper methods parse
 * that text with Newtonsoft.Json when called, and return an empty list when parsing throws.
 */
using Newtonsoft.Json;
using PropertyChanged;
using Realms;
using System;
using System.Collections.Generic;

namespace BRIVAREN.Models
{
    using Exception = System.Exception;
    /// <summary>
    /// Uses the same Idm key scheme as RailwayCommuterPassCondition, which refers to an instance of
    /// this class through its Condition property.
    /// </summary>
    public class RailwayCommuterPassCondition_ : RealmObject
    {
        /// <summary>
        /// Idmを文字列化したものをプライマリキーとして利用
        /// </summary>
        [PrimaryKey, DoNotNotify]
        public string Idm { get; set; }
        [DoNotNotify]
        public bool NewOperationFlg { get; set; }
        [DoNotNotify]
        public long NewOperationType { get; set; }
        [DoNotNotify]
        public bool ChangeSectionOperationFlg { get; set; }
        [DoNotNotify]
        public long ChangeSectionOperationType { get; set; }
        [DoNotNotify]
        public bool ContinuedOperationFlg { get; set; }
        [DoNotNotify]
        public long ContinuedOperationType { get; set; }
        [DoNotNotify]
        public long ContinueTerm { get; set; }
        [DoNotNotify]
        public bool ContactPassFlag { get; set; }
        [DoNotNotify]
        public string? ContinuePassType { get; set; }
        [DoNotNotify]
        public bool RefundOperationFlg { get; set; }
        [DoNotNotify]
        public long RefundOperationType { get; set; }
        [DoNotNotify]
        public bool HistoryOperationFlg { get; set; }
        [DoNotNotify]
        public long HistoryOperationType { get; set; }
        [DoNotNotify]
        public bool HistoryContactPassFlag { get; set; }

        [DoNotNotify]
        public string? HistoryPassType { get; set; }

        [DoNotNotify]
        public bool ReservationOperationFlg { get; set; }

        [DoNotNotify]
        public long ReservationOperationType { get; set; }
        [DoNotNotify]
        public bool OmittedTermFlag { get; set; }

        ///<summary> 継続期間情報 </summary>
        [DoNotNotify]
        public string? ContinuationPeriod { get; set; }

        /// <summary>
        /// デシリアライズして返却
        /// </summary>
        /// <returns>デシリアライズ済み継続期間情報</returns>
        public List<int?> GetDeserializedContinuationPeriod()
        {
            try
            {
                // Elements are nullable ints, so text such as [3,null,6] yields 3, null and 6,
                // while the JSON literal null returns null rather than an empty list.
                return JsonConvert.DeserializeObject<List<int?>?>(ContinuationPeriod);
            }
            catch (Exception)
            {
                // Any exception during parsing, such as from malformed text, is swallowed and
                // returned as an empty list, so callers see bad data the same way as no entries.
                return [];
            }
        }

        /// <summary>
        /// 通学区間利用履歴を保存するプロパティ
        /// </summary>
        [DoNotNotify]
        public string? CommuterPassHistory { get; set; }

        /// <summary>
        /// デシリアライズして返却
        /// </summary>
        /// <returns>デシリアライズ済み通学区間利用履歴</returns>
        public List<CommutterPassHistory> GetDeserializedCommutterPassHistory()
        {
            try
            {
                // Parses the stored text as a JSON array of CommutterPassHistory objects, and as
                // above the JSON literal null returns null.
                return JsonConvert.DeserializeObject<List<CommutterPassHistory>?>(CommuterPassHistory);
            }
            catch (Exception)
            {
                // Failures are swallowed the same way, giving an empty list.
                return [];
            }
        }
    }
}
