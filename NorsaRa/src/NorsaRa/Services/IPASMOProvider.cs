using MFCBindingLibrary.Models;
using BRIVAREN.Models.BRIVAREN;
using NorsaRa.Platform;
using System;
using System.Collections.Generic;
using System.Reactive;

namespace NorsaRa.Services
{
    /// <summary>
    /// PASMOプロバイダ
    /// </summary>
    public interface IPASMOProvider
    {
        /// <summary>
        /// PASMOを追加できるか
        /// </summary>
        bool CanAddBRIVARENPass { get; }

        /// <summary>
        /// Felicaバージョン確認
        /// </summary>
        IObservable<FelicaVersionCheckResult> CheckFelicaVersion();

        /// <summary>
        /// 本人確認サービス確認
        /// </summary>
        IObservable<MFIPASMOPassProvider.CheckValidIdentifyServiceResult> CheckIdentifyService();

        /// <summary>
        /// SE情報取得
        /// </summary>
        IObservable<ISeInfo> GetSeInfoAsync();

        /// <summary>
        /// IDm取得
        /// </summary>
        IObservable<string> GetIDm();

        /// <summary>
        /// プロビジョニングサーバ処理
        /// </summary>
        IObservable<Unit> ProvisionServerOperationAsync();

        /// <summary>
        /// 新規カード発行
        /// </summary>
        /// <param name="linkageData">連携データ</param>
        /// <param name="otp">ワンタイムパスワード</param>
        IObservable<IPASMOPass> IssueNewCard(string linkageData, string otp);

        /// <summary>
        /// 新規カード発行
        /// </summary>
        /// <param name="idm">IDm</param>
        /// <param name="cid">CID</param>
        /// <param name="amount">金額</param>
        IObservable<IPASMOPass> IssueNewCard(string idm, string cid, int amount);

        /// <summary>
        /// PASMO一覧取得
        /// </summary>
        IObservable<List<IPASMOPass>> GetBRIVARENPassListAsync();

        /// <summary>
        /// SPステータス取得
        /// </summary>
        /// <param name="serviceId">サービスID</param>
        IObservable<int> GetSpStatus(string serviceId);

        /// <summary>
        /// 最終利用情報取得
        /// </summary>
        /// <param name="cid">CID</param>
        IObservable<BRIVARENLastUse> GetBRIVARENLastUse(string cid);

        /// <summary>
        /// PASMOプロパティ取得
        /// </summary>
        /// <param name="cid">CID</param>
        IObservable<BRIVARENPassProperties> GetBRIVARENPassPropertiesAsync(string cid);

        /// <summary>
        /// PASMOプロパティ一覧取得
        /// </summary>
        /// <param name="cidList">CID一覧</param>
        IObservable<List<BRIVARENPassProperties>> GetBRIVARENPassPropertiesListAsync(List<string> cidList);

        /// <summary>
        /// PASMO履歴一覧取得
        /// </summary>
        /// <param name="cidList">CID一覧</param>
        IObservable<List<BRIVARENPassHistories>> GetBRIVARENPassHistoriesListAsync(List<string> cidList);

        /// <summary>
        /// カードアクセス
        /// </summary>
        /// <param name="cid">CID</param>
        /// <param name="linkageData">連携データ</param>
        IObservable<Unit> CardAccess(string cid, string linkageData);

        /// <summary>
        /// カード削除
        /// </summary>
        /// <param name="cid">CID</param>
        /// <param name="linkageData">連携データ</param>
        IObservable<Unit> CardDelete(string cid, string linkageData);

        /// <summary>
        /// 無効化
        /// </summary>
        IObservable<Unit> Inactivate();
    }
}
