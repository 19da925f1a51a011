using Android.Content;
using MFCBindingLibrary.Models;
using System;
using System.Collections.Generic;
using System.Reactive;

namespace MFCBindingLibrary.Services
{
    /// <summary>
    /// インタフェース定義 - MFI Utilクラス.
    /// </summary>
    public interface IMFIUtil
    {
        /// <summary>
        /// Felica仕様チェック.
        /// </summary>
        /// <returns>FeliCa対応ならTrue.</returns>
        IObservable<bool> IsFelicaSupported();

        /// <summary>
        /// Mfcバージョンの取得.
        /// </summary>
        /// <returns>取得したMFCバージョン.</returns>
        /// <param name="context">Context.</param>
        IObservable<string> GetMFCVersion(Context context);

        /// <summary>
        /// Mfiクライアントバージョンの取得.
        /// </summary>
        /// <returns>取得したMfiクライアントバージョン.</returns>
        /// <param name="context">Context.</param>
        IObservable<string> GetMfiClientVersion(Context context);

        /// <summary>
        /// サービスに接続.
        /// </summary>
        /// <returns>The connect.</returns>
        /// <param name="context">Context.</param>
        IObservable<Unit> Connect(Context context);

        /// <summary>
        /// サービスから切断.
        /// </summary>
        /// <returns>The disconnect.</returns>
        /// <param name="context">Context.</param>
        IObservable<Unit> Disconnect(Context context);

        /// <summary>
        /// 感性通知開始処理.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<Unit> Activate();

        /// <summary>
        /// 感性通知停止処理.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<Unit> Inactivate();

        /// <summary>
        /// Openセッション.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<Unit> Open();

        /// <summary>
        /// Closeセッション.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<Unit> Close();

        /// <summary>
        /// カード選択処理 - ポーリング.
        /// </summary>
        /// <returns>通信結果.</returns>
        /// <param name="systemCode">ポーリングするシステムコード.</param>
        IObservable<Unit> Select(int systemCode);

        /// <summary>
        /// カード選択処理 - ICCode読出し.
        /// </summary>
        /// <returns>通信結果.</returns>
        /// <param name="cid">ICCode読出しするCID.</param>
        IObservable<Unit> Select(String cid);

        /// <summary>
        /// 選択済IDm取得.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<string> GetSelectedIDm();

        /// <summary>
        /// 選択済ICCode取得.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<string> GetSelectedICCode();

        /// <summary>
        /// サイクリックデータ読出し処理.
        /// </summary>
        /// <returns>データ.</returns>
        /// <param name="serviceCode">サービスコード.</param>
        /// <param name="blockNo">該当ブロックのブロック番号.</param>
        IObservable<byte[]> ReadCyclicData(int serviceCode, int blockNo);

        /// <summary>
        /// ランダムデータ読出し処理.
        /// </summary>
        /// <returns>The random data.</returns>
        /// <param name="serviceCode">サービスコード.</param>
        /// <param name="blockNo">該当ブロックのブロック番号.</param>
        IObservable<byte[]> ReadRandomData(int serviceCode, int blockNo);

        /// <summary>
        /// サービスの存在確認.
        /// </summary>
        /// <returns>サービスの存在確認.</returns>
        IObservable<int> IdentifyService();

        /// <summary>
        /// サーバログインに用いたアカウント情報を取得する.
        /// </summary>
        /// <returns>The current account hash.</returns>
        IObservable<string> GetCurrentAccountHash();

        /// <summary>
        /// SE情報取得.
        /// </summary>
        /// <returns>SE情報.</returns>
        IObservable<ISeInfo> GetSeInformation();

        /// <summary>
        /// サーバオペレーションのプロビジョニング.
        /// </summary>
        /// <returns>通信結果.</returns>
        IObservable<Unit> ProvisionServerOperation();

        /// <summary>
        /// サイレントスタート処理.
        /// </summary>
        /// <param name="code">起動用Intentコード.</param>
        /// <param name="startActivity">起動用Intentの起動メソッド.</param>
        /// <returns>サイレントスタート結果.</returns>
        IObservable<Unit> SilentStart(int code, Func<Intent, IObservable<int>> startActivity);

        /// <summary>
        /// Mfi停止処理.
        /// </summary>
        /// <param name="autoMfiServerLogout">Mfi自動ログアウトを呼ぶかどうか.</param>
        /// <returns>MFI停止処理の結果.</returns>
        IObservable<Unit> Stop(bool autoMfiServerLogout);

        /// <summary>
        /// カード発行処理.
        /// </summary>
        /// <param name="linkageData">連携データ.</param>
        /// <param name="otp">ワンタイムパスワード.</param>
        /// <returns>カード発行結果.</returns>
        IObservable<ICard> IssueCard(String linkageData, String otp);

        /// <summary>
        /// カードリストの取得.
        /// </summary>
        /// <returns>カードリスト.</returns>
        IObservable<List<ICard>> GetCardList();

        /// <summary>
        /// サービスIDで指定したカード情報リストを取得する（SP）.
        /// </summary>
        /// <returns>カードリスト.</returns>
        /// <param name="serviceId">サービスID</param>
        IObservable<List<ICardInfoWithSpStatus>> GetCardInfoListWithSpStatus(String serviceId);
    }
}
