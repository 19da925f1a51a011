/*
 * Carries one FeliCa card's IDm, balance and raw history records, with JSON keys idm and amount.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    /// <summary>
    /// SFLogInfoList starts null, so it must be assigned before it is enumerated.
    /// </summary>
    public class FelicaCardInfo
    {
        /// <summary>
        /// FeliCaカード ID_m
        /// </summary>
        [JsonProperty(PropertyName = "idm")]
        public string Idm { get; set; } = null!;

        /// <summary>
        /// 電子マネー残額.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public int Amount { get; set; }

        /// <summary>
        /// 履歴0〜履歴11の利用履歴データ
        /// </summary>
        public List<byte[]> SFLogInfoList { get; set; } = null!;
    }
}
