/*
 * Edits a contact phone number before signing: the incoming number is kept as the old value and
 * also prefilled as the editable new value. Saving passes both numbers to the detail step, and
 * cancelling returns to the root view.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Presenters;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisDatosModificarTelefonoViewModelArgs
    {
        public string TelefonoContacto { get; set; }
    }

    public class MisDatosModificarTelefonoViewModel : BaseReturnableWizardViewModel<MisDatosModificarTelefonoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint { get { return false; } }
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Original number from the arguments, compared with TelefonoNuevo to tell whether anything
        /// changed.
        /// </summary>
        string telefonoAntiguo;
        public MisDatosModificarTelefonoViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Assignment runs right to left, so telefonoAntiguo is set before the
                // TelefonoNuevo setter re-evaluates the save command, which therefore starts
                // disabled because both values match.
                TelefonoNuevo = telefonoAntiguo = InputParameter?.TelefonoContacto;

            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Campos

        string _TelefonoNuevo;
        public string TelefonoNuevo
        {
            get => _TelefonoNuevo;
            set
            {
                SetProperty(ref _TelefonoNuevo, value, nameof(TelefonoNuevo));
                // Every edit re-evaluates the save command, so the button follows the rule in
                // CanExecuteGuardarCambiosCommand as the user types.
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }


        #endregion

        #region GuardarCambios
        IMvxAsyncCommand _GuardarCambiosCommand;
        public IMvxAsyncCommand GuardarCambiosCommand
        {
            get
            {
                // Created on first access, which may come from the TelefonoNuevo setter during
                // Initialize.
                _GuardarCambiosCommand = _GuardarCambiosCommand
                    ?? new MvxAsyncCommand(async () => { await ExecuteGuardarCambiosCommand(); },
                        () => { return CanExecuteGuardarCambiosCommand(); }, false);
                return _GuardarCambiosCommand;
            }
        }

        /// <summary>
        /// Only navigates; no service call happens here, and the numbers travel in the args to the
        /// detail step.
        /// </summary>
        async Task ExecuteGuardarCambiosCommand()
        {
            try
            {
                IsBusy = true;
                var args = new MisDatosModificarTelefonoDetalleViewModelArgs()
                {
                    TelefonoAntiguo = telefonoAntiguo,
                    TelefonoNuevo = TelefonoNuevo
                };
                await _navigationService.Navigate<MisDatosModificarTelefonoDetalleViewModel, MisDatosModificarTelefonoDetalleViewModelArgs>(args, null, default);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Enabled only for a changed nine-character value: with old "600000000", "611111111"
        /// enables saving, "61111111" does not, and null gives null == 9, which is false.
        /// </summary>
        bool CanExecuteGuardarCambiosCommand()
        {
            return TelefonoNuevo != telefonoAntiguo && TelefonoNuevo?.Length == 9;
        }
        #endregion


        #region Cancelar
        IMvxAsyncCommand _CancelarCommand;
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                _CancelarCommand = _CancelarCommand
                    ?? new MvxAsyncCommand(async () => { await ExecuteCancelarCommand(); },
                        () => { return CanExecuteCancelarCommand(); }, false);
                return _CancelarCommand;
            }
        }
        async Task ExecuteCancelarCommand()
        {
            try
            {
                // Goes back to the root view rather than one step, with no busy flag set.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }
        bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion
    }
}
