namespace MFCBindingLibrary.Models
{
    /// <summary>
    /// インタフェース定義 - カード情報
    /// <see cref="Common.Models.ICard"/>
    /// 拡張したインタフェース定義を作る場合に使用する
    /// 拡張したインタフェースは<see cref="Common.Models.ICard"/>内で使用されているBox<T>を
    /// Box<ICardInfoを継承させたインタフェース>として使用する
    /// 旧仕様と併用する場合、一部プロパティが未定義な場合があるため、<see cref="ICardInfo"/>を継承し<see cref="ICardInfoWithSpStatus.SpStatus"/>を追加したインタフェース<see cref="ICardInfoWithSpStatus"/>を定義する
    /// </summary>
    public interface ICardInfo
    {
        /// <summary>
        /// カード位置
        /// </summary>
        int CardPosition { get; }

        /// <summary>
        /// 発行可否（0:発行可能、1:発行不可）
        /// </summary>
        bool ReissuePossibility { get; }

        /// <summary>
        /// サービスコード番号
        /// モバイル端末アプリケーションを識別するサービスコードを最大５個指定します。
        /// サービスコードが一個のみ指定される場合も配列にしてください。
        /// 連携処理を実行を行う際にはサービスロックを行い
        /// 指定したサービスコードにアクセスします。
        /// ウォレットアプリケーションがモバイル端末アプリケーションを識別するサービスコードを
        /// 指定しなかった場合、エラーとなり連携処理を行うことができません。
        /// 仕様詳細は"FeliCaリーダ通信仕様書_20150301.pdf"を参照してください。
        /// 16進lengthの数字形式3桁で4096までの数値を指定してください。
        /// 16進長とは、サービスコード番号がｎbitであれば、16進数で表すと
        /// (n/4)+1桁（小数点以下切り捨て）となるって事です。
        /// </summary>
        string ServiceId { get; }

        /// <summary>
        /// ウォレットアプリID
        /// </summary>
        string WalletAppId { get; }

        /// <summary>
        /// 実行中タスク
        /// </summary>
        int Task { get; }

        /// <summary>
        /// 識別情報
        /// </summary>
        string Cid { get; }

        /// <summary>
        /// ステータス
        /// カードのステータスを取得できます。
        /// </summary>
        int CardStatus { get; }
    }
}
