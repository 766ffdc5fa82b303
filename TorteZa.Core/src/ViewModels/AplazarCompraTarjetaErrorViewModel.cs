/*
 * Ends the deferral flow with an error message. Initialize shows the message passed in only when
 * the logged-in user is a personal manager and the message is non-empty; otherwise it shows the
 * localized Descripcion text. VolverCommand, back navigation and cancel all go to the home summary
 * screen.
 */
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the signing step with the service's Mensaje when starting or finishing the
    /// operation does not succeed.
    /// </summary>
    public class AplazarCompraTarjetaErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class AplazarCompraTarjetaErrorViewModel : BaseReturnableWizardViewModel<AplazarCompraTarjetaErrorViewModelArgs>
    {
        public AplazarCompraTarjetaErrorViewModel() : base()
        {
        }

        /// <summary>
        /// True here, as in the confirmation step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

       

        private IMvxAsyncCommand _VolverCommand;
        private string _MensajeError;

        //## AVISO: INDEPENDIENTEMENTE DE UTILIZAR LIFECYCLE U OTROS MÉTODOS DE INICIALIZAR, MANTENER ESTE CÓDIGO PARA QUE SE EJECUTE EL METODO INITIALIZE DE LA CLASE BASE
        public async override System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Gestor personal, se puede mostar el mensaje que viene en el campo mensaje
                if (App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.GestorPersonal
                    && !String.IsNullOrEmpty(InputParameter.MensajeError))
                    MensajeError = InputParameter.MensajeError;
                // Cliente particular, se muestra la descripción
                else
                    MensajeError = GetLocalizedText("Descripcion");

            
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                // Created on first read and then cached.
                _VolverCommand = _VolverCommand ?? new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); }, () => { return CanExecuteVolverCommand(); });
                return _VolverCommand;
            }
        }

        private async System.Threading.Tasks.Task ExecuteVolverCommand()
        {
            try
            {
                // Goes to the home summary screen rather than back to the signing step.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        public string MensajeError
        {
            get { return _MensajeError; }
            set
            {
                SetProperty(ref _MensajeError, value);
            }
        }

        /// <summary>
        /// Returns the Navigate task directly, so the cancel result is whatever that navigation
        /// reports.
        /// </summary>
        public override System.Threading.Tasks.Task<bool> OnCancelRequested()
        {
            return _navigationService.Navigate<HomeResumenViewModel>();
        }
        public override System.Threading.Tasks.Task OnBackNavigation()
        {
            // Uses the same handler as VolverCommand, so its errors also go through
            // HandleTalvotixError.
            return ExecuteVolverCommand();
        }
    }
}
