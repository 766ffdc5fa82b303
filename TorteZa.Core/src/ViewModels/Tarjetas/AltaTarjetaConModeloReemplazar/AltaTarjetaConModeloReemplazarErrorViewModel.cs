/*
 * Shows the error step of the card-replacement flow after signing the pre-contract is rejected.
 * Initialize builds the description from a localized template and the selected card's name, then
 * sends an analytics state that includes that description. Both the back navigation and
 * VolverAInicioCommand return to the root view, so the user cannot step back into the wizard. The
 * file also declares the argument type for the signature step, which the detail step fills.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    public class AltaTarjetaConModeloReemplazarErrorViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloReemplazarErrorViewModelArgs>
    {


        #region Constructor

        public AltaTarjetaConModeloReemplazarErrorViewModel()
        {
        }

        #endregion

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // The finally block clears the busy flag even when loading fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The template's placeholder takes the card's name. A null card or name leaves
                // that placeholder empty, because string.Format treats a null argument as an empty
                // string.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.TarjetaSeleccionada?.Nombre);

                // Must run after Descripcion is set, because the analytics page content type
                // embeds it.
                ErrorReemplazoFlat();
            }
            catch (Exception ex)
            {

                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// True here, whereas the detail step uses false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar
        {
            get{ return true; }
        }



        #region Commands

        #region VolverAInicio

        private MvvmCross.Commands.IMvxAsyncCommand _VolverAInicioCommand;
        public MvvmCross.Commands.IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand));


        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint(false) asks the presenter to go back to the root view
                // rather than pop one step.
                await _navigationService.ChangePresentation(
                    new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion

        #endregion

        private string _descripcion;
        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation reuses the return-to-start command, so the user leaves the flow
            // instead of going back to the summary.
            await ExecuteVolverAInicioCommand();
        }
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void ErrorReemplazoFlat()
        {
            // Uses ?. on Flat, so a null Flat yields null analytics values instead of throwing as
            // in the detail step's tracking.
            TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType($"error: {Descripcion}")
                .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "error", GetLocalizedText("Titulo"), "", "")
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithEventDetail(InputParameter?.MotivoSolicitud)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName("contratar tarjeta financiera alta con modelo")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
    /// <summary>
    /// Arguments for the signature step, filled by the detail step on a non-rejected signing. Flat
    /// comes from BaseViewModelArgs.
    /// </summary>
    public class AltaTarjetaConModeloReemplazarFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        public string NumeroTarjetaAnulada { get; set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public string MotivoSolicitud { get; set; }
    }

}
