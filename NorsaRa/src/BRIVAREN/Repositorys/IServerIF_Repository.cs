/*
 * Declares the asynchronous server calls the app makes, grouped in regions named after the server
 * script each one targets. Most take a single request-data object and return one of three things:
 * a Task of a response-data type, a Task of TargetDataContents, or a plain Task with no result.
 * Three regions hold two methods over the same request type, and in two of those the results
 * differ, so the method chosen decides the shape the caller gets back. Four LG methods also take a
 * PostServerType. The final method sits outside any region and needs an Android Context and a Uri.
 */
using BRIVAREN.Server;
using System;
using System.Threading.Tasks;
using BRIVAREN.Response;
using Android.Content;

namespace BRIVAREN.Repositorys
{
    /// <summary>
    /// SPNewInitPreResponseData is the result type shared by several scripts across registration,
    /// charge and login calls, so a change to it affects all of them. CMAnnouncementDC and
    /// SPStartSession are the only calls without parameters. LGCheckGenerallyProgress is the only
    /// one given a URL and a session ID directly. MEUserCardInfoInput is the only one taking a
    /// callback over TargetDataContents that returns bool. Plain-Task methods hand nothing back to
    /// the caller through this contract.
    /// </summary>
    public interface IServerIF_Repository
    {
        #region ADAddFenranorInputOnDisplay.php

        /// <summary>
        /// FenranorIDm_入力画面表示
        /// </summary>
        /// <returns></returns>
        Task<ADAddFenranorInputOnDisplayResponseData> ADAddFenranorInputOnDisplay(ADAddFenranorInputOnDisplayRequestData requestData);

        #endregion

        #region ADAddFenranorInput.php

        /// <summary>
        /// FenranorIDm－入力
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ADAddFenranorInput(ADAddFenranorInputRequestData requestData);

        #endregion

        #region ADAddFenranorConfirmNext.php

        /// <summary>
        /// FenranorIDm－確認ボタン
        /// </summary>
        /// <returns></returns>
        Task<ADAddFenranorConfirmNextResponseData> ADAddFenranorConfirmNext(ADAddFenranorConfirmNextRequestData requestData);

        #endregion

        #region ADAddFenranorConfirmRegister.php

        /// <summary>
        /// FenranorIDm－確認－登録ボタン
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ADAddFenranorConfirmRegister(ADAddFenranorConfirmRegisterRequestData requestData);

        #endregion

        #region CMAnnouncement.php

        /// <summary>
        /// お知らせ
        /// </summary>
        /// <returns></returns>
        Task CMAnnouncement(CMAnnouncementRequestData requestData);

        #endregion

        #region CMRecoveryStart.php

        /// <summary>
        /// 緊急停止解除
        /// </summary>
        /// <returns></returns>
        Task CMRecoveryStart(CMRecoveryStartRequestData requestData);

        #endregion

        #region CMAnnouncementDC.php

        /// <summary>
        /// PASMO内容確認/物販などのTOP
        /// 定期券　Suica利用可否情報 を取得する電文としての使用
        /// </summary>
        /// <returns></returns>
        Task<CMAnnouncementDCResponseData> CMAnnouncementDC();

        #endregion

        #region DCPass.php

        /// <summary>
        /// 定期券回数券利用履歴_定期券一覧
        /// </summary>
        /// <returns></returns>
        Task<DCPassResponseData> DCPass(DCPassRequestData requestData);

        #endregion

        #region DCGreenTicket.php

        /// <summary>
        /// 定期券回数券利用履歴_グリーン券一覧
        /// </summary>
        /// <returns></returns>
        Task<DCGreenTicketResponseData> DCGreenTicket(DCGreenTicketRequestData requestData);

        #endregion

        #region DCExpressTicket.php

        /// <summary>
        /// 定期券回数券利用履歴_エクスプレス券一覧
        /// </summary>
        /// <returns></returns>
        Task<DCExpressTicketResponseData> DCExpressTicket(DCExpressTicketRequestData requestData);

        #endregion

        #region DCAllTicket.php

        /// <summary>
        /// 定期券回数券利用履歴_オール券一覧
        /// </summary>
        /// <returns></returns>
        Task<DCAllTicketResponseData> DCAllTicket(DCAllTicketRequestData requestData);

        #endregion

        #region ENMailAddressInput.php

        /// <summary>
        /// メールアドレス入力
        /// </summary>
        /// <returns></returns>
        Task<ENMailAddressInputResponseData> ENMailAddressInput(ENMailAddressInputRequestData requestData);

        #endregion

        #region ENGeneralInput.php

        /// <summary>
        /// 一般 (配送先も含め) ～入力
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ENGeneralInput(ENGeneralInputRequestData requestData);

        /// <summary>
        /// 一般 (配送先も含め) ～入力(IDm媒体変更用)
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> ENGeneralInputIdiMediaChange(ENGeneralInputRequestData requestData);

        #endregion

        #region ENUpgradeInputOnDisplay.php

        /// <summary>
        /// カードからのアップグレード/再登録 (クレカ登録有無のみ)_入力画面表示
        /// </summary>
        /// <returns></returns>
        Task<ENUpgradeInputOnDisplayResponseData> ENUpgradeInputOnDisplay(ENUpgradeInputOnDisplayRequestData requestData);

        #endregion

        #region ENUpgradeInput.php

        /// <summary>
        /// カードからのアップグレード/再登録 (クレカ登録有無のみ)_入力
        /// </summary>
        /// <returns></returns>
        Task<ENUpgradeInputResponseData> ENUpgradeInput(ENUpgradeInputRequestData requestData);

        #endregion

        #region ENUpgradeInputReturn.php

        /// <summary>
        /// カードからのアップグレード/再登録 (クレカ登録有無のみ)_入力_戻るボタン
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> ENUpgradeInputReturn(ENUpgradeInputReturnRequestData requestData);

        #endregion

        #region ENSecurityCodeInput.php

        /// <summary>
        /// カードからのアップグレード/再登録 (クレカ登録有無のみ)_入力_セキュリティコード入力
        /// </summary>
        /// <returns></returns>
        Task<ENSecurityCodeInputResponseData> ENSecurityCodeInput(ENSecurityCodeInputRequestData requestData);

        #endregion

        #region ENGeneralConfirmNext.php

        /// <summary>
        /// 会員情報(専用会員)登録のみ(カード情報関連は別契約)_入力_次へボタン
        /// </summary>
        /// <returns></returns>
        Task<ENGeneralConfirmNextResponseData> ENGeneralConfirmNext(ENGeneralConfirmNextRequestData requestData);

        #endregion

        #region ENGeneralConfirmRegister.php

        /// <summary>
        /// 会員情報(専用会員)登録のみ(カード情報関連は別契約)_入力_登録ボタン
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ENGeneralConfirmRegister(ENGeneralConfirmRegisterRequestData requestData);

        #endregion

        #region ENUpgradeConfirm.php

        /// <summary>
        /// カードからのアップグレード/再登録 (クレカ登録有無のみ)_入力_取消ボタン
        /// </summary>
        /// <returns></returns>
        Task<ENUpgradeConfirmResponseData> ENUpgradeConfirm(ENUpgradeConfirmRequestData requestData);

        #endregion

        #region ENAnonymousFenranorNext.php

        /// <summary>
        /// 匿名交通系IC 初回ご利用_入力_次へボタン
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ENAnonymousFenranorNext(ENAnonymousFenranorNextRequestData requestData);

        #endregion

        #region ENAnonymousFenranorRegister.php

        /// <summary>
        /// 匿名交通系IC 初回ご利用_入力_初期登録ボタン
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ENAnonymousFenranorRegister(ENAnonymousFenranorRegisterRequestData requestData);

        #endregion

        #region ENIdmDuplicationCheck.php

        /// <summary>
        /// PaSMO番号重複確認
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> ENIdmDuplicationCheck(ENIdmDuplicationCheckRequestData requestData);

        #endregion

        #region ETAIExpressTicketPurchaseRefund.php

        /// <summary>
        /// エクスプレス予約情報払い戻し
        /// </summary>
        /// <returns></returns>
        Task ETAIExpressTicketPurchaseRefund(ETAIExpressTicketPurchaseRefundRequestData requestData);

        #endregion

        #region ETAIExpressTicketQuickPurchase.php

        /// <summary>
        /// エクスプレス予約情報クイック購入
        /// </summary>
        /// <returns></returns>
        Task ETAIExpressTicketQuickPurchase(ETAIExpressTicketQuickPurchaseRequestData requestData);

        #endregion

        #region ETTicketPayConfirm.php


        /// <summary>
        /// エクスプレス予約情報支払確認
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> ETTicketPurchaseConfirm(ETTicketPayRequestData requestData);

        /// <summary>
        /// エクスプレス予約情報支払確認_特定変更
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> ETTicketChangeConfirm(ETTicketPayRequestData requestData);

        #endregion

        #region GPSEAccessFinishWait.php

        /// <summary>
        /// 購入券ステータス待ち合わせ
        /// </summary>
        /// <returns></returns>
        Task<SFAIStoredFareResponseData> GPSEAccessFinishWait(GPSEAccessFinishWaitRequestData requestData);

        /// <summary>
        /// 購入券ステータス待ち合わせ_ContensData
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> GPSEAccessFinishWaitReturnTargetDataContents(GPSEAccessFinishWaitRequestData requestData);

        #endregion

        #region GRAIGreenTicketPurchaseRefund.php

        /// <summary>
        /// グリーン券情報払い戻し
        /// </summary>
        /// <returns></returns>
        Task GRAIGreenTicketPurchaseRefund(GRAIGreenTicketPurchaseRefundRequestData requestData);

        #endregion

        #region GRConfirmPay.php

        /// <summary>
        /// グリーン券情報支払確認
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> GRConfirmPay(GRConfirmPayRequestData requestData);

        #endregion

        #region ICSFInputPayCharge.php

        /// <summary>
        /// チャージ 入力 (クレカチャージ)
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ICSFInputPayCharge(ICSFInputPayChargeRequestData requestData);

        #endregion

        #region ICSFInputNoCharge.php

        /// <summary>
        /// チャージ 入力 (チャージなし)
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> ICSFInputNoCharge(ICSFInputNoChargeRequestData requestData);

        #endregion

        #region IssueNewCard.php

        /// <summary>
        /// PASMO情報取得 - WebAPI機能-新規カード発行Web APIエントリーポイント
        /// </summary>
        /// <returns></returns>
        Task<IssueNewCardResponseData> IssueNewCard(IssueNewCardRequestData requestData);

        #endregion

        #region ITConfirmPay.php

        /// <summary>
        /// インターネット購入券情報支払確認
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> ITConfirmPay(ITConfirmPayRequestData requestData);

        #endregion

        #region LGCheckGenerallyProgress.php

        /// <summary>
        /// ログイン一般_中間チェック
        /// </summary>
        Task<TargetDataContents> LGCheckGenerallyProgress(string urlString, string sessionID, LGCheckGenerallyProgressRequestData requestData);

        #endregion

        #region LGLoginFormMobileFenranor.php

        /// <summary>
        /// Suica情報参照＆更新ログイン_パスモID入力
        /// </summary>
        /// <returns></returns>
        Task<LGSaveAuthTicketOnDisplayResponseData> LGLoginFormMobileFenranor(LGLoginFormMobileFenranorRequestData requestData, PostServerType postServerType);

        #endregion

        #region LGLoginFormMyRalraVio.php

        /// <summary>
        /// ID範囲変更用ログイン_ID入力
        /// </summary>
        /// <returns></returns>
        Task<LGSaveAuthTicketOnDisplayResponseData> LGLoginFormMyRalraVio(LGLoginFormMyRalraVioRequestData requestData, PostServerType postServerType);

        #endregion

        #region LGLoginFormPassReEntry.php

        /// <summary>
        /// 定期券再発行_ログイン_ID入力
        /// </summary>
        /// <returns></returns>
        Task LGLoginFormPassReEntry(LGLoginFormPassReEntryRequestData requestData, PostServerType postServerType);

        #endregion

        #region LGSaveAuthTicketAutoPost.php

        /// <summary>
        /// LOGIN_自動POST
        /// </summary>
        /// <returns></returns>
        Task LGSaveAuthTicketAutoPost(LGSaveAuthTicketAutoPostRequestData requestData, PostServerType postServerType);

        #endregion

        #region MEUserCardInfoInput.php

        /// <summary>
        /// ユーザ情報照会(お客様情報入力)
        /// </summary>
        /// <returns></returns>
        Task MEUserCardInfoInput(MEUserCardInfoInputRequestData requestData, Func<TargetDataContents, bool> onDataContents);

        #endregion

        #region MMAIMemberMenuPersonalInformation.php

        /// <summary>
        /// メンバーページ_登録情報の照会(PASMO番号&メールアドレス送信方式)_[登録情報の照会]ボタン
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuPersonalInformation(MMAIMemberMenuPersonalInformationRequestData requestData);

        #endregion

        #region MMAIMemberMenuDeviceInformation.php

        /// <summary>
        /// メンバーページ_機種情報の変更
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuDeviceInformation(MMAIMemberMenuDeviceInformationRequestData requestData);

        #endregion

        #region MMAIMemberMenuFenranorPassword.php

        /// <summary>
        /// メンバーページ_スイカIDのパスワード変更画面
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuFenranorPassword(MMAIMemberMenuFenranorPasswordRequestData requestData);

        #endregion

        #region MMAIMemberMenuMailSettings.php

        /// <summary>
        /// メンバーページ_メール配信設定
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuMailSettings(MMAIMemberMenuMailSettingsRequestData requestData);

        #endregion

        #region MMAIMemberMenuSignOut.php

        /// <summary>
        /// メンバーページ_会員解除 - 選択終了
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuSignOut(MMAIMemberMenuSignOutRequestData requestData);

        #endregion

        #region MMAIMemberMenuSfUseSettings.php

        /// <summary>
        /// メンバーページ_ご利用設定一覧画面
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuSfUseSettings(MMAIMemberMenuSfUseSettingsRequestData requestData);

        #endregion

        #region MMAIMemberMenuGateBeepSettings.php

        /// <summary>
        /// メンバーページ_ご利用設定一覧画面_改札通過時のブザー音切替
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuGateBeepSettings(MMAIMemberMenuGateBeepSettingsRequestData requestData);

        #endregion

        #region MMAIMemberMenuCreditCard.php

        /// <summary>
        /// メンバーページ_クレジットカード情報変更
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuCreditCard(MMAIMemberMenuCreditCardRequestData requestData);

        #endregion

        #region MMAIMemberMenuFenranorCardName.php

        /// <summary>
        /// メンバーページ_Suicaカードひとことメモ
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuFenranorCardName(MMAIMemberMenuFenranorCardNameRequestData requestData);

        #endregion

        #region MMAIMemberMenuDeleteCard.php

        /// <summary>
        /// メンバーページ_カード削除
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuDeleteCard(MMAIMemberMenuDeleteCardRequestData requestData);

        #endregion

        #region MMAIMemberMenuExpressBooking.php

        /// <summary>
        /// メンバーページ_エクスプレス予約登録
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuExpressBooking(MMAIMemberMenuExpressBookingRequestData requestData);

        #endregion

        #region MMAIMemberMenuViewExpress.php

        /// <summary>
        /// メンバーページ_エクスプレス予約参照
        /// </summary>
        /// <returns></returns>
        Task MMAIMemberMenuViewExpress(MMAIMemberMenuViewExpressRequestData requestData);

        #endregion

        #region OMAIOtherMenuMemberMenu.php

        /// <summary>
        /// 専用以外_その他メニュー
        /// </summary>
        /// <returns></returns>
        Task OMAIOtherMenuMemberMenu(OMAIOtherMenuMemberMenuRequestData requestData);

        #endregion

        #region OMAIOtherMenuNetShopping.php

        /// <summary>
        /// 専用以外_その他メニュー_インターネット支払い(物販)
        /// </summary>
        /// <returns></returns>
        Task OMAIOtherMenuNetShopping(OMAIOtherMenuNetShoppingRequestData requestData);

        #endregion

        #region OMAIOtherMenuEkinet.php

        /// <summary>
        /// 専用以外_その他メニュー_Ekinet
        /// </summary>
        /// <returns></returns>
        Task OMAIOtherMenuEkinet(OMAIOtherMenuEkinetRequestData requestData);

        #endregion

        #region OMAIOtherMenuLinkCollection.php

        /// <summary>
        /// 専用以外_その他メニュー_リンク集選択画面
        /// </summary>
        /// <returns></returns>
        Task OMAIOtherMenuLinkCollection(OMAIOtherMenuLinkCollectionRequestData requestData);

        #endregion

        #region OMAIOtherMenuArticleMenu.php     

        /// <summary>
        /// 専用以外_その他メニュー_記事差し込み用メニュー
        /// </summary>
        /// <returns></returns>
        Task OMAIOtherMenuArticleMenu(OMAIOtherMenuArticleMenuRequestData requestData);

        #endregion

        #region SFAIStoredFareCharge.php

        /// <summary>
        /// Pay_お買い物_Suica情報参照＆更新後払い_支払い方法選択ボタン
        /// 押下時、またはスマートフォン表示歩に指定があった場合に
        ///              自動(画面表示時処理)で実行
        /// </summary>
        /// <returns></returns>
        Task SFAIStoredFareCharge(SFAIStoredFareChargeRequestData requestData);

        #endregion

        #region SFAIPayCharge.php

        /// <summary>
        /// Pay_お買い物_Suica情報参照＆更新後払い_入力_確認ボタン
        /// 押下時、またはスマートフォン表示歩に指定があった場合に
        ///              自動(画面表示時処理)で実行 
        /// </summary>
        /// <returns></returns>
        Task<SFAIPayChargeResponseData> SFAIPayCharge(SFAIPayChargeRequestData requestData);

        #endregion

        #region SFAIGooglePayCharge.php

        /// <summary>
        /// Pay_お買い物_Suica情報参照＆更新後払い_入力_GooglePay用
        /// 押下時、またはスマートフォン表示歩に指定があった場合に
        ///              自動(画面表示時処理)で実行 
        /// </summary>
        /// <returns></returns>
        Task SFAIGooglePayCharge(SFAIGooglePayChargeRequestData requestData);

        #endregion

        #region SFAIStoredFareHistory.php

        /// <summary>
        /// Suica情報参照＆更新後払い_利用履歴
        /// </summary>
        /// <returns></returns>
        Task SFAIStoredFareHistory(SFAIStoredFareHistoryRequestData requestData);

        #endregion

        #region SFAIStoredFareSettlement.php

        /// <summary>
        /// Suica情報参照＆更新後払い_確定払い
        /// </summary>
        /// <returns></returns>
        Task SFAIStoredFareSettlement(SFAIStoredFareSettlementRequestData requestData);

        #endregion

        #region SFAIStoredFareFenranorPocket.php

        /// <summary>
        /// Suica情報参照＆更新後払い_ポケット画面
        /// </summary>
        /// <returns></returns>
        Task SFAIStoredFareFenranorPocket(SFAIStoredFareFenranorPocketRequestData requestData);

        #endregion

        #region SFAIStoredFareAutoCharge.php

        /// <summary>
        /// Suica情報参照＆更新後払い_オートチャージ設定
        /// </summary>
        /// <returns></returns>
        Task SFAIStoredFareAutoCharge(SFAIStoredFareAutoChargeRequestData requestData);

        #endregion

        #region SPFenranorRegistInfoCheck.php

        /// <summary>
        /// SFログイン用登録情報チェック
        /// </summary>
        /// <returns></returns>
        Task<SPFenranorRegistInfoCheckResponseData> SPFenranorRegistInfoCheck(SPFenranorRegistInfoCheckRequestData requestData);

        #endregion

        #region SPUserLoginMobileFenranor.php

        /// <summary>
        /// SF情報参照＆更新ログイン
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> SPUserLoginMobileFenranor(SPUserLoginMobileFenranorRequestData requestData);

        #endregion

        #region SPUserLoginMyRalraVio.php

        /// <summary>
        /// ID範囲変更用ログイン
        /// </summary>
        /// <returns></returns>
        Task<SPNewInitPreResponseData> SPUserLoginMyRalraVio(SPUserLoginMyRalraVioRequestData requestData);

        #endregion

        #region SPPreUserLoginTouchID.php

        /// <summary>
        /// SF情報参照＆更新読取(TouchID)
        /// </summary>
        /// <returns></returns>
        Task<SPPreUserLoginResponseData> SPPreUserLoginTouchID(SPPreUserLoginTouchIDRequestData requestData);

        #endregion

        #region SPPreUserLoginMobileFenranor.php

        /// <summary>
        /// SF情報参照＆更新読取
        /// ログイン
        /// </summary>
        /// <returns></returns>
        Task<SPPreUserLoginResponseData> SPPreUserLoginMobileFenranor(SPPreUserLoginMobileFenranorRequestData requestData);

        #endregion

        #region SPPreUserLoginMyRalraVio.php

        /// <summary>
        /// ID範囲変更用
        /// ログイン
        /// </summary>
        /// <returns></returns>
        Task<SPPreUserLoginResponseData> SPPreUserLoginMyRalraVio(SPPreUserLoginMyRalraVioRequestData requestData);

        #endregion

        #region SPStartSession.php

        /// <summary>
        /// セッション開始時の状態確認
        /// </summary>
        /// <returns></returns>
        Task<SPStartSessionResponseData> SPStartSession();

        #endregion

        #region SPPreUserLoginPassReEntry.php

        /// <summary>
        /// 定期券再発行_ログイン
        /// </summary>
        /// <returns></returns>
        Task SPPreUserLoginPassReEntry(SPPreUserLoginPassReEntryRequestData requestData);

        #endregion

        #region TKAIPassPurchaseRefund.php

        /// <summary>
        /// 定期券情報払い戻し
        /// </summary>
        /// <returns></returns>
        Task TKAIPassPurchaseRefund(TKAIPassPurchaseRefundRequestData requestData);

        #endregion

        #region TKConfirmPay.php

        /// <summary>
        /// 定期券情報支払確認
        /// </summary>
        /// <returns></returns>
        Task<TargetDataContents> TKConfirmPay(TKConfirmPayRequestData requestData);

        #endregion

        /// <summary>
        /// ベースURL+paramsのMESIAサーバURLにアクセスしてMESIAコンテンツを遷移する。
        /// </summary>
        /// <param name="mesiaUrl"></param>
        /// <returns></returns>
        Task LoadMesiaContentsOfURIAsync(Context context, Uri mesiaUrl);
    }
}
