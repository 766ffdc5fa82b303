using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    #region Argumentos

    public class ConfiguracionGeneralLimitesYCanalesConfirmacionViewModelArgs : BaseViewModelArgs
    {
    }

    #endregion

    /// <summary>
    /// Pantalla que informa que los cambios en límites ha ido bien y ahora el usuario puede realizar las operaciones dentro de los nuevos límites.
    /// </summary>
    public class ConfiguracionGeneralLimitesYCanalesConfirmacionViewModel : BaseReturnableWizardViewModel<ConfiguracionGeneralLimitesYCanalesConfirmacionViewModelArgs>
    {
        #region Propiedades privadas

        private string tituloStr;
        private string mensajeStr;
        private IMvxAsyncCommand _VolverAInicioCommand;
        private string urlOpinator;
        private IMvxAsyncCommand cerrarCommand;

        #endregion

        /// <summary>
        /// Marked as a non-returnable checkpoint for the wizard base class, because this screen is
        /// only reached after the signing screen has finished the operation.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// The wizard shows a cross to close this screen instead of a back arrow.
        /// </summary>
        public override bool UsarAspaParaCancelar => true;

        public ConfiguracionGeneralLimitesYCanalesConfirmacionViewModel() : base()
        {

        }

        /// <summary>
        /// Sets only localized texts, so the busy flag covers just that brief step; any error is
        /// passed to HandleTalvotixError with the extra true flag.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

				TituloStr = GetLocalizedText("TodoOK");
				MensajeStr = GetLocalizedText("Descripcion");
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



		#region Propiedades públicas

        public string TituloStr
        {
            get => tituloStr;
            set => SetProperty(ref tituloStr, value);
        }

        public string MensajeStr
        {
            get => mensajeStr;
            set => SetProperty(ref mensajeStr, value);
        }

        #endregion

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
                // The survey URL is fetched while the wizard is still open. A failed fetch is
                // handled inside ShouldShowOpinatorWebPage and counts as "no survey", so it never
                // stops the way home.
                bool showOpinator = await ShouldShowOpinatorWebPage();
                // The wizard is closed before the survey page opens and before going home, so
                // neither of them lands inside the wizard stack.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());

                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }

                // The app always goes home, whether or not the survey page was shown.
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
            return true;
        }

        #endregion

        #region Overrides

        public override Task OnBackNavigation()
        {
            return base.OnBackNavigation();
        }

        /// <summary>
        /// Se obtiene la url del Opinator para pantalla de fin
        /// </summary>
        /// <returns></returns>
        private async Task<bool> ShouldShowOpinatorWebPage()
        {
            try
            {
                // If this call throws, urlOpinator keeps whatever it held before (null on the
                // first call), and that value decides whether the survey is shown.
                urlOpinator = await Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>().GetOpinatorUrl();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

            // A null or empty URL means no survey page is opened.
            return !string.IsNullOrEmpty(urlOpinator);
        }

        /// <summary>
        /// Se visualiza el navegador con la pantalla para volcar opiniones OK
        /// </summary>
        private async Task ShowOpinatorWebPage()
        {
            try
            {
                string titulo = Title;
                // The survey opens as a web page using the current screen title.
                Navigate(titulo, TipoAccion.InternalWeb, urlOpinator, isPdfBuzon: false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion

        #region Cerrar Command

        /// <summary>
        /// Comando cancelar cambios
        /// </summary>
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // A null can-execute delegate leaves the command always enabled.
                return cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteCerrarCommand();
                    },
                    null
                ));
            }
        }

        /// <summary>
        /// Ejecución del Comando Cancelar Cambios
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            // Same steps as VolverAInicio, but it ends with back navigation instead of going home,
            // and errors here are not caught by this method.
            bool showOpinator = await ShouldShowOpinatorWebPage();
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());

            if (showOpinator)
            {
                await ShowOpinatorWebPage();
            }

            await OnBackNavigation();
        }

        #endregion
    }
}
