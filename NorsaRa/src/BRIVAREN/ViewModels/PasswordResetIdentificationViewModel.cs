/*
 * Turns the Next button's command into a push on the base class's password-reset transition
 * subject. The activity observes the matching stream to open the reset screen.
 */
using ReactiveUI;
using System.Reactive;
using BRIVAREN.ViewModels.Base;

namespace BRIVAREN.ViewModels
{
    public class PasswordResetIdentificationViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; private set; }

        public PasswordResetIdentificationViewModel()
        {
            this.NextButtonClickCommand = ReactiveCommand.Create(this.NextButtonClickCommand_);
        }

        private void NextButtonClickCommand_()
        {
            TransitionPasswordResetSubject_.OnNext(Unit.Default);
        }
    }
}
