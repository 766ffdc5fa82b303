/*
 * Shows the error screen of the transfer flow and lets the user return to the home summary.
 * Initialize picks the message to show. Users logged in as EmpresasConClave see the message passed
 * in by the caller, and every other user sees a fixed localized text.
 */
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class TraspasosErrorViewModel : BaseReturnableWizardViewModel<TraspasosErrorViewModelArgs>
    {
        private IMvxAsyncCommand _VolverAInicioCommand;
        private string _MensajeError;
        /// <summary>
        /// True here, while the detail screen that navigates to this one sets it to false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TraspasosErrorViewModel()
        { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Only this login type reads InputParameter, so for other users the argument is
                // never touched.
                MensajeError = App.Usuario.TipoUsuario == Usuario.TipoDeLogin.EmpresasConClave ? 
                    InputParameter.MensajeError : 
                    GetLocalizedText("Mensaje");
            }
            catch (Exception exp)
            {
                await HandleTalvotixError(exp, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _VolverAInicioCommand = _VolverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                return _VolverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Goes straight to the home summary screen, with no busy flag set around the
                // navigation.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception exp)
            {
                await HandleTalvotixError(exp);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        public string MensajeError
        {
            get => _MensajeError;
            set => SetProperty(ref _MensajeError, value);
        }
    }
}
