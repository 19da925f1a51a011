using Android.App;
using NorsaRa.Services;
using System;
using System.Threading.Tasks;

namespace NorsaRa.Platform
{
    /// <summary>
    /// アカウント設定サービス
    /// </summary>
    public interface IAccountSettingsService
    {
        /// <summary>
        /// 《会員》メニュー-PASMO登録情報変更
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMemberMenuPersonalInformationAsync();

        /// <summary>
        /// 《会員》メニュー-Suicaかざしさんアプリ利用端末情報変更
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuDeviceInformationAsync();

        /// <summary>
        /// 《会員》会員メニュー-ログインパスワード変更
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuFenranorPasswordAsync();

        /// <summary>
        /// 《会員》メニュー-メールアドレス設定
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuMailSettingsAsync();

        /// <summary>
        /// 《会員》メニュー-ログアウト
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuSignOutAsync();

        /// <summary>
        /// 《会員》メニュー-利用設定
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuSfUseSettingsAsync(Boolean isManagement = false);

        /// <summary>
        /// 《会員》メニュー-ゲートビープ設定
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuGateBeepSettingsAsync();

        /// <summary>
        /// 《会員》メニュー-クレジットカード情報変更
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuCreditCardAsync();

        /// <summary>
        /// 《会員》メニュー-PASMOカードのカード裏面記載のお名前変更
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuFenranorCardNameAsync();

        /// <summary>
        /// 《会員》メニュー-このアプリからのPASMOカード削除
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuDeleteCardAsync();

        /// <summary>
        /// 《会員》メニュー-PASMOエクスプレス予約
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuExpressBookingAsync();

        /// <summary>
        /// 《会員》メニュー-Suicaエクスプレス情報照会
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowMMAIMemberMenuViewExpressAsync();

        /// <summary>
        /// 《その他》メニュー-アプリリンク集
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowOMAIOtherMenuLinkCollectionAsync();

        /// <summary>
        /// 《その他》メニュー-お知らせ
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowOMAIOtherMenuArticleMenuAsync();

        /// <summary>
        /// 《会員》メニュー-プリチャージログインパスワード再入力
        /// </summary>
        /// <returns>タスク</returns>
        Task ShowSPPreUserLoginPassReEntryAsync();
    }
}
