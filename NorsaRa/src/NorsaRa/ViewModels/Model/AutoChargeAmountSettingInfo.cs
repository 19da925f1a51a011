using Android.Content;
using Newtonsoft.Json;

namespace NorsaRa.ViewModels.Model
{
    /// <summary>
    /// オートチャージ金額設定画面情報格納用クラス
    /// </summary>
    public class AutoChargeAmountSettingInfo
    {
        /// <summary>
        /// キー名。
        /// </summary>
        public static string Intent_ExtraName = "AutoChargeAmountSettingInfo";

        /// <summary>
        /// 有効期限
        /// </summary>
        [JsonProperty(PropertyName = "Expire")] public string Expire { get; set; }

        /// <summary>
        /// オートチャージ金額
        /// </summary>
        [JsonProperty(PropertyName = "AutoChargeAmount")] public int AutoChargeAmount { get; set; }

        /// <summary>
        /// オートチャージ実行金額
        /// </summary>
        [JsonProperty(PropertyName = "AutoChargeExecutionAmount")] public int AutoChargeExecutionAmount { get; set; }
    }
}
