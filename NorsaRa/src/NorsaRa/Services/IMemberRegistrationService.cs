using System;
using System.Threading.Tasks;
using BRIVAREN.Models;
using BRIVAREN.Server;
using NorsaRa.Models;


namespace NorsaRa.Services
{
    /// <summary>
    /// 会員登録サービス
    /// </summary>
    public interface IMemberRegistrationService
    {
        /// <summary>
        ///アドレス登録チェック
        /// </summary>
        /// <param name="mailAddressInputContext">メールアドレス情報</param>
        /// <returns>非同期処理タスク</returns>
        Task MailAddressCheckAsync(
            MailAddressInputContext mailAddressInputContext);

        /// <summary>
        /// 会員情報登録(匿名)
        /// </summary>
        Task MemberRegistrationAnonymousAsync();

        /// <summary>
        /// 会員情報登録
        /// </summary>
        /// <param name="memberRegistrationInfo">会員登録情報</param>
        Task MemberRegistrationAsync(
            IMemberRegistrationInfo memberRegistrationInfo);

        /// <summary>
        /// 会員情報登録(アイ・メディア&amp;クレジット変更)
        /// </summary>
        /// <param name="memberRegistrationInfo">会員登録情報</param>
        /// <param name="callBack">処理中断処理</param>
        Task MemberRegistrationIdiMediaChangeAsync(
            IMemberRegistrationInfo memberRegistrationInfo,
            Action<SPNewInitPreResponseData> callBack);

        /// <summary>
        /// 会員登録(アイ・メディア&amp;クレジット変更)2
        /// </summary>
        /// <param name="sPNewInitPreResponseData">SP-PAY取引(SERVICE INITIALIZATION(プリ審査))のレスポンス</param>
        Task MemberRegistrationIdiMediaChange2Async(
            SPNewInitPreResponseData sPNewInitPreResponseData)
            ;

        /// <summary>
        /// 会員情報登録(情報変更)
        /// </summary>
        /// <param name="memberRegistrationInfo">会員登録情報</param>
        Task MemberUpgradeAsync(
            IMemberRegistrationInfo memberRegistrationInfo);

        /// <summary>
        /// カード追加
        /// </summary>
        Task AddCardAsync(string brivarenName);

        /// <summary>
        /// 空アップ登録時表示情報取得
        /// </summary>
        Task<ENUpgradeInputOnDisplayResponseData> GetMemberUpgradeDisplayInfo(
            string idm, string oneTimeKey);
    }
}
