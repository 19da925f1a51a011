/*
 * Collects a card name from the view and, when the Next command runs, passes it to the member
 * registration service and then announces completion. The two-argument constructor creates the
 * command and stores the context and service. The parameterless constructor leaves all three
 * unset, so only instances built with the dependencies have a working command. Completion is
 * signalled by pushing the stored context object, unchanged, into BrivarenCardAddCompleteStream,
 * which is backed by a Subject created when the instance is built.
 */
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace BRIVAREN.ViewModels
{
    public class BrivarenCardAddViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// モバイルパスモカード名入力情報
        /// </summary>
        private string BRIVARENName_;

        /// <summary>
        /// ビュー側のNext(次へ)ボタンコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; set; }

        /// <summary>
        /// パスモカード追加完了を伝えるSubject
        /// </summary>
        public IObservable<BRIVARENCardAddContext> BrivarenCardAddCompleteStream { get; set; } = new Subject<BRIVARENCardAddContext>();

        /// <summary>
        /// モバイルパスモカード名入力情報プロパティ
        /// </summary>
        public string BRIVARENName
        {
            get { return BRIVARENName_; }
            set
            {
                // RaiseAndSetIfChanged writes the backing field and raises change notification
                // only when the new value differs, so assigning the same name again raises
                // nothing.
                this.RaiseAndSetIfChanged(ref BRIVARENName_, value);
            }
        }

        /// <summary>
		/// パスモカード追加チェック用情報
		/// </summary>
		private BRIVARENCardAddContext BRIVARENCardAddContext_ { get; set; }

        /// <summary>
		/// パスモカード追加サービスクラス
		/// </summary>
		private IMemberRegistrationService MemberRegistrationService_ { get; set; }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BrivarenCardAddViewModel() : base() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="brivarenCardAddContext"></param>
        /// <param name="memberRegistrationService"></param>
        public BrivarenCardAddViewModel(BRIVARENCardAddContext brivarenCardAddContext, IMemberRegistrationService memberRegistrationService) : base()
        {
            // Creating the command before the service field is assigned is fine, because the
            // delegate reads MemberRegistrationService_ only when the command executes.
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
            BRIVARENCardAddContext_ = brivarenCardAddContext;
            MemberRegistrationService_ = memberRegistrationService;


            // Debug デバッグ用入力をセットするメソッド
            SetDebugInput_();
        }


        /// <summary>
        /// Submitボタン押下時のコマンド
        /// </summary>
        /// <returns></returns>
        private async void NextButtonClickCommand_()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                // The completion event is emitted only after AddCardAsync finishes without
                // throwing. The stream is cast back to Subject in order to publish, so if a caller
                // assigns a non-Subject observable through the public setter, the cast yields null
                // and publishing fails.
                await MemberRegistrationService_.AddCardAsync(BRIVARENName);

                (BrivarenCardAddCompleteStream as Subject<BRIVARENCardAddContext>).OnNext(BRIVARENCardAddContext_);
            }, true);
        }



        /// <summary>
        /// デバッグ用パスモカード名入力情報をセットする
        /// </summary>
        private void SetDebugInput_()
        {
        }
    }
}
