/*
 * Stores per-card bus commuter pass operation settings as a Realm object keyed by Idm, holding
 * paired flags and numeric types for each kind of operation. Two string properties hold JSON text
 * that the Get methods parse on demand into lists. A parse that throws gives back a fresh empty
 * list, so callers get an empty list for malformed text. CommutterPassHistory describes the shape
 * of each history entry in that JSON.
 */
using System;
using System.Collections.Generic;

using Realms;

using Newtonsoft.Json;
using PropertyChanged;

namespace BRIVAREN.Models
{
    using Exception = System.Exception;
    /// <summary>
    /// Tells the linker to keep every member, so Realm can still reach the properties by reflection
    /// after trimming.
    /// </summary>
    [Realms.Preserve(AllMembers = true)]
    public class BusCommuterPassCondition_ : RealmObject
    {
        /// <summary>
        /// As the primary key, Realm keeps at most one object per Idm value. DoNotNotify here and
        /// on the other properties keeps PropertyChanged weaving from adding change notification.
        /// </summary>
        [PrimaryKey]
        [DoNotNotify]
        public string Idm { get; set; }

        /// <summary>
        /// 新規フラグ
        /// </summary>
        [DoNotNotify]
        public bool NewOperationFlg { get; set; }

        /// <summary>
        /// 新規種別
        /// </summary>
        [DoNotNotify]
        public long NewOperationType { get; set; }

        /// <summary>
        /// 区間変更フラグ
        /// </summary>
        [DoNotNotify]
        public bool ChangeSectionOperationFlg { get; set; }
        
        /// <summary>
        /// 区間変更種別
        /// </summary>
        [DoNotNotify]
        public long ChangeSectionOperationType { get; set; }

        /// <summary>
        /// 継続フラグ
        /// </summary>
        [DoNotNotify]
        public bool ContinuedOperationFlg { get; set; }
        
        /// <summary>
        /// 継続種別
        /// </summary>
        [DoNotNotify]
        public long ContinuedOperationType { get; set; }

        /// <summary>
        /// 継続期間
        /// </summary>
        [DoNotNotify]
        public long ContinueTerm { get; set; }
        
        /// <summary>
        /// 乗継旅客
        /// </summary>
        [DoNotNotify]
        public bool ContactPassFlag { get; set; }
        
        /// <summary>
        /// 乗継定期券種別
        /// </summary>
        [DoNotNotify]
        public string ContinuePassType { get; set; }

        /// <summary>
        /// 払戻フラグ
        /// </summary>
        [DoNotNotify]
        public bool RefundOperationFlg { get; set; }
        
        /// <summary>
        /// 払戻種別
        /// </summary>
        [DoNotNotify]
        public long RefundOperationType { get; set; }

        /// <summary>
        /// 履歴フラグ
        /// </summary>
        [DoNotNotify]
        public bool HistoryOperationFlg { get; set; }
        
        /// <summary>
        /// 履歴種別
        /// </summary>
        [DoNotNotify]
        public long HistoryOperationType { get; set; }

        /// <summary>
        /// 履歴乗継旅客
        /// </summary>
        [DoNotNotify]
        public bool HistoryContactPassFlag { get; set; }
        
        /// <summary>
        /// 履歴定期券種別
        /// </summary>
        [DoNotNotify]
        public string HistoryPassType { get; set; }

        /// <summary>
        /// 予約情報操作フラグ
        /// </summary>
        [DoNotNotify]
        public bool ReservationOperationFlg { get; set; }

        /// <summary>
        /// 予約情報種別
        /// </summary>
        [DoNotNotify]
        public long ReservationOperationType { get; set; }

        /// <summary>
        /// 省略期間フラグ
        /// </summary>
        [DoNotNotify]
        public bool OmittedTermFlag { get; set; }

        /// <summary>
        /// 継続期間リスト
        /// </summary>
        [DoNotNotify]
        public string ContinuationPeriod { get; set; }

        /// <summary>
        /// Parses ContinuationPeriod each time it is called, with no caching; for example the text
        /// [1,null,3] gives a list holding 1, null and 3.
        /// </summary>
        public List<int?> GetDeserializedContinuationPeriod() 
        {
            try 
            {
                // Deserialization and any failure stay inside this try block, so bad stored text
                // never reaches the caller as an exception.
                return JsonConvert.DeserializeObject<List<int?>>(ContinuationPeriod);
            } 
            catch (Exception) 
            {
                // Any exception, such as malformed JSON, ends here; the caller gets a new empty
                // list rather than an error.
                return new List<int?>();
            }
        }

        /// <summary>
        /// 定期券利用履歴
        /// </summary>
        [DoNotNotify]
        public string CommuterPassHistory { get; set; }

        /// <summary>
        /// Works the same way as GetDeserializedContinuationPeriod, but reads CommuterPassHistory
        /// into entry objects.
        /// </summary>
        public List<CommutterPassHistory> GetDeserializedCommutterPassHistory() 
        {
            try 
            {
                return JsonConvert.DeserializeObject<List<CommutterPassHistory>>(CommuterPassHistory);
            } 
            catch (Exception) 
            {
                // Returns a fresh empty list on failure, so callers can loop over the result
                // without a null check.
                return new List<CommutterPassHistory>();
            }
        }
    }

    /// <summary>
    /// A plain JSON shape that is not stored by Realm itself; it only describes each element of the
    /// CommuterPassHistory text.
    /// </summary>
    public class CommutterPassHistory
    {
        /// <summary>
        /// Maps the camelCase key historyCommuterPass in the JSON to this property.
        /// </summary>
        [JsonProperty(PropertyName = "historyCommuterPass")]
        public HistoryCommuterPass HistoryCommuterPass { get; set; }

        /// <summary>
        /// Maps the historyPeriod key, which holds a JSON array, to a list of HistoryPeriod
        /// objects.
        /// </summary>
        [JsonProperty(PropertyName = "historyPeriod")]
        public List<HistoryPeriod> HistoryPeriod { get; set; }
    }
}
