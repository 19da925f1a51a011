namespace BRIVAREN.Interfaces
{
    /// <summary>
    /// API引数定義クラスインターフェース
    /// </summary>
    public interface IAPIParams
    {
        /// <summary>
        /// MESIAServerサーバのベースURL
        /// BRIVAREN-MOサーバとは異なる。
        /// </summary>
        string MESIAServerBaseUrl { get; }

        /// <summary>
        /// ServerURL
        /// </summary>
        string ServerBaseUrl { get; }

        /// <summary>
        /// PASMO情報取得 - WebAPI機能-カード情報取得用ベースURL
        /// </summary>
        string GetCardUrl { get; }

        /// <summary>
        /// PASMO情報取得 - WebAPI機能-新規カード発行用ベースURL
        /// </summary>
        string IssueNewCardUrl { get; }

        /// <summary>
        /// WebAPI機能ベースURL
        /// </summary>
        string WebAPIBaseUrl { get; }

        /// <summary>
        /// 定期券購入用ベースURL
        /// </summary>
        string RailPassPurchaseUrl { get; }

        /// <summary>
        /// 定期券区間変更用ベースURL
        /// </summary>
        string RailPassSectionChangeUrl { get; }

        /// <summary>
        /// バス定期券購入用ベースURL
        /// </summary>
        string BusPassPurchaseUrl { get; }

        /// <summary>
        /// 鉄道定期券申込用ベースURL
        /// </summary>
        string RailwayStudentReservation { get; }

        /// <summary>
        /// バス定期券申込用ベースURL
        /// </summary>
        string BusStudentReservation { get; }

        /// <summary>
        /// 小田急PASMOサービス利用規約バージョン
        /// </summary>
        int OdakyuTermsVersion { get; }

        /// <summary>
        /// 小田急PASMOサービス利用規約URL
        /// </summary>
        string OdakyuWebViewURL { get; }

        /// <summary>
        /// 東武PASMOサービス利用規約バージョン
        /// </summary>
        int TobuTermsVersion { get; }

        /// <summary>
        /// 東武PASMOサービス利用規約URL
        /// </summary>
        string TobuWebViewURL { get; }

        /// <summary>
        /// 京急PASMOサービス利用規約バージョン
        /// </summary>
        int KeikyuTermsVersion { get; }

        /// <summary>
        /// 京急PASMOサービス利用規約URL
        /// </summary>
        string KeikyuWebViewURL { get; }

        /// <summary>
        /// 西武PASMOサービス利用規約バージョン
        /// </summary>
        int SeibuTermsVersion { get; }

        /// <summary>
        /// 西武PASMOサービス利用規約URL
        /// </summary>
        string SeibuWebViewURL { get; }

        /// <summary>
        /// メトロPASMOサービス利用規約バージョン
        /// </summary>
        int MetroTermsVersion { get; }

        /// <summary>
        /// メトロPASMOサービス利用規約URL
        /// </summary>
        string MetroWebViewURL { get; }

        /// <summary>
        /// 京王PASMOサービス利用規約バージョン
        /// </summary>
        int KeioTermsVersion { get; }

        /// <summary>
        /// 京王PASMOサービス利用規約URL
        /// </summary>
        string KeioWebViewURL { get; }

        /// <summary>
        /// よくある質問ページURL
        /// </summary>
        string FaqUrl { get; }

        /// <summary>
        /// PASMOホームページ
        /// </summary>
        string BRIVARENHomepageUrl { get; }

        /// <summary>
        /// UserAgentに付加してアクセスするときのキー
        /// </summary>
        string APIUserAgent { get; }


        /// <summary>
        ///コードマネージャ　ユニークID
        /// </summary>
        string CodeManagerSecureAPIUniqueID { get; }

        /// <summary>
        ///コードマネージャ　シークレットキー
        /// </summary>
        string CodeManagerSecureAPISecretKey { get; }

        /// <summary>
        ///コードマネージャ　トークン化WebViewのURL
        /// </summary>
        string TokenPaymentTokenizeWebViewURL { get; }

        /// <summary>
        ///コードマネージャ　3D secureWebViewのURL
        /// </summary>
        string TokenPaymentThreeDSecureWebViewURL { get; }

        /// <summary>
        ///コードマネージャ　クレジットカード決済　3-D SecureのURL
        /// </summary>
        string CreditCardPaymentThreeDSecureWebViewURL { get; }
    }
}
