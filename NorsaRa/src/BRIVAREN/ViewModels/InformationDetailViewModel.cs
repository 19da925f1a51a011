/*
 * Shows one notice, loaded by id at construction, and turns a tap on its link into a URL for a web
 * view. The constructor stores both services, creates LinkButtonClickCommand over
 * LinkButtonClickCommand_ and loads Notice. When the command runs, the secure API service is
 * queried with the notice's AppleCampaignEndPoint inside ExecuteTransitTask and
 * ExecuteBackGroundTask, and the returned RedemptionUrl is pushed to DisplayWebViewDialogStream, a
 * Subject exposed only as IObservable so views can subscribe but not emit.
 */
using NorsaRa;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using BRIVAREN.Models;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// お知らせ詳細画面のViewModel.
    /// </summary>
    public class InformationDetailViewModel : BRIVARENViewModelBase
    {
        #region Field

        #endregion
        #region Service

        private INoticeListService NoticeListService_ { get; set; }

        /// <summary>
        /// Turns the notice's endpoint into the redemption URL each time the link command runs.
        /// </summary>
        private ICodeManagerSecureAPIService CodeManagerSecureAPIService_ { get; set; }
        #endregion
        #region  ViewModel Data

        #endregion
        #region Binding Property

        /// <summary>
        /// お知らせ詳細取得
        /// </summary>
        public Notice Notice { get; set; }

        #endregion
        #region Stream

        /// <summary>
        /// WebView表示依頼通知用ストリーム
        /// </summary>
        public IObservable<string> DisplayWebViewDialogStream { get; } = new Subject<string>();
        #endregion
        #region Command

        /// <summary>
        /// URLをタップしたときの処理
        /// </summary>
        public ReactiveCommand<Unit, Unit> LinkButtonClickCommand { get; private set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="noticeId"></param>
        public InformationDetailViewModel(string noticeId,
            INoticeListService noticeListService,
            ICodeManagerSecureAPIService codeManagerSecureAPIService)
        {

            NoticeListService_ = noticeListService;
            CodeManagerSecureAPIService_ = codeManagerSecureAPIService;
            //ボタンクリックコマンド登録
            LinkButtonClickCommand = ReactiveUI.ReactiveCommand.Create(LinkButtonClickCommand_);

            // Notice must be set here because the link command reads its AppleCampaignEndPoint;
            // the command is created first but cannot be run before construction ends.
            Notice = noticeListService.LoadNoticeByRealm(noticeId);
        }

        /// <summary>
        /// リンククリック通知処理
        /// </summary>
        private async void LinkButtonClickCommand_()
        {
            // The URL is emitted only after the request completes; if it throws, OnNext is never
            // reached and the view receives nothing.
            await ExecuteTransitTask(async () =>
            {
                //処理実行
                await ExecuteBackGroundTask(async () =>
                {
                    //WebViewのURLを取得
                    var result = await CodeManagerSecureAPIService_.RequestAsunc(Notice.AppleCampaignEndPoint);

                    //WebView表示処理
                    ((Subject<string>)DisplayWebViewDialogStream).OnNext(result.RedemptionUrl);
                }, true);
            });
        }
    }
}
