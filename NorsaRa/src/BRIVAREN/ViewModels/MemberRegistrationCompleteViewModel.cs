/*
 * View model for the registration complete screen, which holds the injected services and context
 * that the transition logic uses. The constructor binds the button command to the transition
 * handler.
 */
using System.Reactive;
using ReactiveUI;
using NorsaRa.Services;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Repositorys;
using BRIVAREN.Models;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// パスモ（新規登録、再発行）・FenranorBRIVAREN（新規登録、再発行）登録完了画面
    /// </summary>
    public partial class MemberRegistrationCompleteViewModel : BRIVARENViewModelBase
    {
        #region フィールド

        /// <summary>
        /// SP決済連携 FeliCa(IDm)情報取得処理
        /// </summary>
        IPASMOProvider BrivarenPassProvider_;

        /// <summary>
        /// WEB API Repository
        /// </summary>
        IWebAPI_Repository WebAPIRepository_;

        /// <summary>
        /// Reloads the card list through the API after registration.
        /// </summary>
        IPASMOCardListService BRIVARENCardListService_;

        #endregion

        #region ReactiveCommand

        /// <summary>
        /// カードをかざすボタンクリック
        /// </summary>
        public ReactiveCommand<Unit, Unit> PublishBrivarenButtonClickCommand{get;private set;}

        #endregion

        #region プロパティ

        /// <summary>
        /// Card登録Contextをセットする為のプロパティ
        /// </summary>
        MemberRegistrationContext MemberRegistrationContext_{get;set;}

        /// <summary>
        /// リカバリインスタンス
        /// </summary>
        public IRecoveryService RecoveryService_{get;set;}
        #endregion

        #region コンストラクター
        
        /// <summary>
        /// Leaves the command, the context and every service null, so the transition logic cannot
        /// run on an instance built this way.
        /// </summary>
        public MemberRegistrationCompleteViewModel()
        {
            // デザイン時用のコンストラクター
        }

        public MemberRegistrationCompleteViewModel(
            MemberRegistrationContext memberRegistrationContext,
            IRecoveryService recoveryService,
            IPASMOProvider brivarenPassProvider,
            IWebAPI_Repository webAPIRepository,
            IPASMOCardListService brivarenCardListService
        )
        {
            // Commandのバインド
            PublishBrivarenButtonClickCommand = ReactiveCommand.Create(PublishBrivarenButtonClickCommand_);

            // コンテキスト情報
            MemberRegistrationContext_ = memberRegistrationContext;

            // リカバリインスタンス
            RecoveryService_ = recoveryService;

            // All three services are used only by the transition and refresh methods.
            BrivarenPassProvider_ = brivarenPassProvider;
            WebAPIRepository_ = webAPIRepository;
            BRIVARENCardListService_ = brivarenCardListService;
        }
        #endregion
    }
}
