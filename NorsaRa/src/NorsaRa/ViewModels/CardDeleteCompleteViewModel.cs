/*
 * Deletes the card through ISEAccessService on the completion screen. DeleteCardAsync runs the
 * deletion inside ExecuteBusyBackGroundTask and swallows every exception it throws, so the
 * returned task completes normally either way.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using System;
using System.Reactive;
namespace NorsaRa.ViewModels
{
    /// <summary>
    /// カード削除完了画面：ViewModel
    /// </summary>
    public class CardDeleteCompleteViewModel
        : BRIVARENViewModelBase
    {

        /// <summary>
        /// Get-only, so it can be assigned only in a constructor; it stays null with the
        /// parameterless constructor.
        /// </summary>
        public ISEAccessService SEAccessService_
        {
            get;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CardDeleteCompleteViewModel()
        {
           
        }
        /// <summary>
        /// The service constructor is the only one that makes DeleteCardAsync usable.
        /// </summary>
        public CardDeleteCompleteViewModel(ISEAccessService sEAccessService)
            :this()
        {
            SEAccessService_ = sEAccessService;
        }
        // カード削除処理
        public async System.Threading.Tasks.Task DeleteCardAsync()
        {
            // Callers cannot tell whether the deletion succeeded, because errors never leave this
            // delegate.
            await ExecuteBusyBackGroundTask(async () =>
            {
                // カード削除処理
                try
                {
                    // Throws NullReferenceException when the service is unset, and the catch below
                    // swallows that exception too.
                    await SEAccessService_.DeleteCardAsync();
                }
                catch (Exception)
                {
                    // カード読取できない場合でもsender_idは削除しないといけないためsender_idを削除する
                    // 上記処理はISEAccessService.DeleteCardAsyncで行われているため、ここでは何も行わない
                }


            });

        }

    }
}
