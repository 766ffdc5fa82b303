/*
 * Shows the error screen that closes a failed limits and channels change inside the wizard.
 * Initialize picks the text to show, the caller's MensajeError or a localized one depending on the
 * login type, and stores it in MensajeError for the view. VolverAInicioCommand then sends the user
 * to the home summary, and any failure on that path goes to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    #region Argumentos

    public class ConfiguracionGeneralLimitesYCanalesErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The signing screen fills this from the service response's Mensaje when that response has
        /// Error equal to 1.
        /// </summary>
        public string MensajeError { get; set; }
    }

    #endregion

    /// <summary>
    /// Pantalla que informa que los cambios en límites no se pueden realizar
    /// </summary>
    public class ConfiguracionGeneralLimitesYCanalesErrorViewModel : BaseReturnableWizardViewModel<ConfiguracionGeneralLimitesYCanalesErrorViewModelArgs>
    {
        #region Propiedades privadas

        private IMvxAsyncCommand _VolverAInicioCommand;
        private string _MensajeError;

        #endregion

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ConfiguracionGeneralLimitesYCanalesErrorViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // Only consult-only logins see the message passed in the arguments. Every other
                // login gets the fixed localized "Mensaje" text, so the passed message is ignored
                // for them.
                if (App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.ParticularSoloConsulta)
                {
                    MensajeError = InputParameter.MensajeError;
                }
                else
                {
                    MensajeError = GetLocalizedText("Mensaje");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region VolverAInicio Command

        /// <summary>
        /// Comando para volver a inicio
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(
                    async () => { await ExecuteVolverAInicioCommand(); },
                    () => { return CanExecuteVolverAInicioCommand(); }
                ));
            }
        }

        /// <summary>
        /// Comando para volver a inicio
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Goes straight to the home summary. Unlike the confirmation screen, this path
                // sends no wizard close hint and does no survey lookup.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Validación de salida del comando Volver a Inicio
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteVolverAInicioCommand()
        {
            // Always true, so the command is never disabled.
            return true;
        }

        #endregion

        #region Propiedades públicas

        public string MensajeError
        {
            get { return _MensajeError; }
            set
            {
                // SetProperty raises the change notification, so a bound view shows the text
                // assigned during Initialize.
                SetProperty(ref _MensajeError, value);
            }
        }

        #endregion
    }
}
