/*
 * Starts anonymous card issue. ClickBrivarenCardIssueAnonymousCommand asks the member registration
 * service to register anonymously and, once that call completes, signals the base class's
 * main-screen transition subject. The service comes only from the one-argument constructor; the
 * parameterless constructor leaves it null. UserNumber is a plain property that raises no change
 * notification.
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
using System.Threading.Tasks;
using static Android.App.Application;

namespace BRIVAREN.ViewModels
{
    public class BrivarenCardIssueViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// 利用者番号
        /// </summary>
        public string UserNumber { get; set; }
        /// <summary>
        /// 会員登録サービスクラス
        /// </summary>
        private IMemberRegistrationService MemberRegistrationService_ { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BrivarenCardIssueViewModel() : base() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BrivarenCardIssueViewModel(IMemberRegistrationService memberRegistrationService) : base()
        {
            MemberRegistrationService_ = memberRegistrationService;
        }


        /// <summary>
        /// 匿名PASMOカード発行Subject
        /// </summary>
        public async Task ClickBrivarenCardIssueAnonymousCommand()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                await MemberRegistrationService_.MemberRegistrationAnonymousAsync();
                // This is reached only if the registration call returned without throwing, so a
                // failed registration never triggers the transition to the main screen.
                TransitionMainSubject_.OnNext(Unit.Default);
            }, true);
        }
    }
}
