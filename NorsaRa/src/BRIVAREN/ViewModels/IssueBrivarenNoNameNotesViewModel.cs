/*
 * Backs the notes screen shown before issuing an unnamed card. Its next-button command registers
 * an anonymous member through the registration service inside ExecuteBusyBackGroundTask, then
 * signals completion on the inherited TransitionMemberRegistrationCompleteSubject_ so the view can
 * move on.
 */
using NorsaRa.Services;
using ReactiveUI;
using BRIVAREN.ViewModels.Base;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 無記名カード発行の注意事項画面のViewModel
    /// </summary>
    public class IssueBrivarenNoNameNotesViewModel : BRIVARENViewModelBase
    {
        #region Service

        private IMemberRegistrationService MemberRegistrationService_ { get; set; }
        #endregion

        #region Binding Property

        #endregion

        #region Command

        /// <summary>
        /// 次の画面ボタンタップ時のコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> NextButtonClickCommand { get; private set; }
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IssueBrivarenNoNameNotesViewModel()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="memberRegistrationService"></param>
        public IssueBrivarenNoNameNotesViewModel(IMemberRegistrationService memberRegistrationService)
        {
            // The command's result type is Task: running it starts NextButtonClickCommand_ and
            // yields the returned Task as the command's output.
            MemberRegistrationService_ = memberRegistrationService;

            //ボタンクリックコマンド登録
            NextButtonClickCommand = ReactiveCommand.Create<Task>(NextButtonClickCommand_);
        }

        /// <summary>
        /// 次の画面ボタンタップ時のコマンド実行処理
        /// </summary>
        private async Task NextButtonClickCommand_()
        {
            // Completion is signalled only after the anonymous registration finishes; if it
            // throws, the subject receives nothing.
            await ExecuteBusyBackGroundTask(async () =>
            {
                // 無記名の会員登録
                await MemberRegistrationService_.MemberRegistrationAnonymousAsync();

                // 会員登録完了を通知
                TransitionMemberRegistrationCompleteSubject_.OnNext(Unit.Default);
            }, true);
        }
    }
}
