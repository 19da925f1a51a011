/*
 * A plain settable holder: Mode starts as Normal, while Idm stays null and UserNumber zero until a
 * caller assigns them.
 */
namespace NorsaRa.Platform
{
    /// <summary>
    /// CAFISのdelegateに渡す情報（シングルトン）。サービスが決済の前に設定し、CafisDelegateが読む。
    /// </summary>
    public class CafisDelegateConfig : ICafisDelegateConfig
    {
        public CafisDelegateMode Mode { get; set; } = CafisDelegateMode.Normal;

        public string Idm { get; set; }

        public ulong UserNumber { get; set; }
    }
}
