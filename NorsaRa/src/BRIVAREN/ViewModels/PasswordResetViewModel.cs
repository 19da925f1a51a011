/*
 * Turns the reset button's command into a push on the base class's main-screen transition subject.
 * PasswordResetActivity observes it to return to MainActivity.
 */
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using System.Reactive;

namespace BRIVAREN.ViewModels
{
    public class PasswordResetViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> PasswordResetButtonClickCommand { get; private set; }

        public PasswordResetViewModel()
        {
            this.PasswordResetButtonClickCommand = ReactiveCommand.Create(this.PasswordResetButtonClickCommand_);
        }

        private void PasswordResetButtonClickCommand_()
        {
            TransitionMainSubject_.OnNext(Unit.Default);
        }
    }
}
