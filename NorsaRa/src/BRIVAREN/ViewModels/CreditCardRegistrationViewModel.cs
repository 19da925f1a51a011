/*
 * Obsolete registration-screen view model whose one command, when run, only emits on
 * RailSeasonPassMenuSubject_, reading no input.
 */
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using BRIVAREN.ViewModels.Base;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// クレジットカード情報登録画面ViewModel
    /// </summary>
    [Obsolete("登録時のクレジットカード登録はクレジットカード情報登録入力画面[ADSC-630]に変更")]
    public class CreditCardRegistrationViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> RegistrationButtonClickCommand { get; private set; }
        public CreditCardRegistrationViewModel()
        {
            RegistrationButtonClickCommand = ReactiveCommand.Create(RegistrationButtonClickCommand_);
        }

        // 登録ボタン押下
        public void RegistrationButtonClickCommand_()
        {
            // Fires synchronously; no card data is read, checked or stored before emitting.
            RailSeasonPassMenuSubject_.OnNext(System.Reactive.Unit.Default);
        }
    }
}
