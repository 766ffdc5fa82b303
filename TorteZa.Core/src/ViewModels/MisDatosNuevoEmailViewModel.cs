/*
 * Collects a new contact email and a principal flag, checks the email's format, and rejects an
 * address already in the caller's list, ignoring case. When both checks pass, it navigates to the
 * signing step with Email and EsPrincipal. Each change to Email clears the error text and
 * re-evaluates the accept command, which stays disabled while the email is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ExecuteAceptarCommand calls Any on this list, so it must be non-null by then, or the call
    /// throws and the exception is reported through HandleTalvotixError.
    /// </summary>
    public class MisDatosNuevoEmailViewModelArgs
    {
        public List<string> EmailsActuales { get; set; }
    }

    public class MisDatosNuevoEmailViewModel : BaseReturnableWizardViewModel<MisDatosNuevoEmailViewModelArgs, BoolViewModelResult>
    {
        #region Private fields
        private string _email;
        private bool _principal;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxCommand _clearEmailCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        #endregion

        #region Public properties
        /// <summary>
        /// This starts empty, receives a localized message when validation fails and is reset by
        /// every assignment to Email.
        /// </summary>
        private string _emailError = string.Empty;
        #endregion

        #region Constructor
        public MisDatosNuevoEmailViewModel() : base()
        {
        }
        #endregion

        #region Overrides

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Public properties
        public string Email
        {
            get => _email;
            set
            {
                SetProperty(ref _email, value);
                // Raised after SetProperty so that CanExecuteAceptarCommand reads the new value,
                // and reading AceptarCommand here creates the command if it does not exist yet.
                AceptarCommand.RaiseCanExecuteChanged();
                // This runs on every assignment, even when the value is unchanged, so any edit
                // hides a previous error.
                EmailError = string.Empty;
            }
        }

        public string EmailError
        {
            get => _emailError;
            set
            {
                SetProperty(ref _emailError, value);
            }
        }

        public bool Principal
        {
            get => _principal;
            set
            {
                SetProperty(ref _principal, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get { return _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), CanExecuteAceptarCommand)); }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                if (Email.IsValidEmail())
                {
                    if (InputParameter.EmailsActuales.Any(e => e.Equals(Email, StringComparison.OrdinalIgnoreCase)))
                    {
                        EmailError = GetLocalizedText("EmailRepetido");
                    }
                    else
                    {
                        // IsBusy is set only on the navigation path, and the finally block clears
                        // it once navigation has been awaited.
                        IsBusy = true;
                        MisDatosNuevoEmailFirmarViewModelArgs m = new MisDatosNuevoEmailFirmarViewModelArgs()
                        {
                            Email = Email,
                            EsPrincipal = Principal
                        };

                        await _navigationService.Navigate<MisDatosNuevoEmailFirmarViewModel, MisDatosNuevoEmailFirmarViewModelArgs>(m);
                    }
                }
                else
                {
                    // A whitespace-only email enables the command, because the check below uses
                    // IsNullOrEmpty, and it is then rejected here.
                    EmailError = GetLocalizedText("EmailNoValido");
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return !String.IsNullOrEmpty(Email);
        }

        public IMvxCommand ClearEmailCommand
        {
            // No canExecute delegate is given, so clearing is always available.
            get { return _clearEmailCommand ?? (_clearEmailCommand = new MvxCommand(() => ExecuteClearEmailCommand(), null)); }
        }

        private void ExecuteClearEmailCommand()
        {
            // This goes through the Email setter, so it also clears EmailError and disables
            // AceptarCommand.
            Email = string.Empty;
        }

        #endregion
    }
}
