/*
 * Prepares the review step of a transfer from one goal to another. Initialize reads the origin and
 * destination goals and the amount from the navigation args, keeps the goal names and the amount
 * in bindable properties, stamps the local date, and then records the step-5 analytics state.
 * TraspasarCommand later builds the signing args from the full goal objects held in
 * InputParameter, not from the displayed names, together with the amount, the stamped date, the
 * goal account IBAN and Flat. The date is only set by Initialize, so if Initialize fails before
 * that point the command passes a null date.
 */
using System.Collections.Generic;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Review screen for a transfer between goals. It displays the origin, destination, amount and
    /// today's date, and passes them on to the signing step.
    /// </summary>
    public class TraspasoMetaDetalleViewModel : BaseReturnableWizardViewModel<TraspasoMetaDetalleViewModelArgs>
    {
        /// <summary>
        /// These fields hold display values only: the names are strings taken from the goals, and
        /// the goal objects themselves stay in InputParameter for the next step.
        /// </summary>
        private string _metaOrigen;
        private string _metaDestino;
        private AmountViewModel _importe;
        private string _FechaOperacion;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public TraspasoMetaDetalleViewModel()
            : base()
        {
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Holds the busy state for half a second before the fields are filled.
                await System.Threading.Tasks.Task.Delay(500);

                // The ?. applies only to InputParameter: if MetaOrigen or MetaDestino is null this
                // throws and is handled as a fatal error.
                MetaOrigen = InputParameter?.MetaOrigen.Nombre;
                MetaDestino = InputParameter?.MetaDestino.Nombre;
                // Copied from the args unchanged; no formatting or validation is applied here.
                Importe = InputParameter?.Importe;
                // The operation date is the device's local date as dd/MM/yyyy, e.g. 05/03/2025,
                // and the signing step receives this string.
                FechaOperacion = System.DateTime.Now.ToString("dd/MM/yyyy");
                // The step-5 analytics event is sent only after every field has been set without
                // throwing.
                RegistrarInicioDetalleAdobe();
            }
            catch (System.Exception ex)
            {
                // Any failure while filling the fields, including a null goal, is handled with
                // navigateBack: true, and the analytics event is then not sent.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Properties
        public string MetaOrigen
        {
            get => _metaOrigen;
            set
            {
                SetProperty(ref _metaOrigen, value);
            }
        }

        public string MetaDestino
        {
            get => _metaDestino;
            set
            {
                SetProperty(ref _metaDestino, value);
            }
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
            }
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set
            {
                SetProperty(ref _FechaOperacion, value);
            }
        }
        #endregion

        #region Commands
        private IMvxAsyncCommand _traspasarCommand;
        public IMvxAsyncCommand TraspasarCommand =>
            _traspasarCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteTraspasarCommand();
            },
            () =>
            {
                return CanExecuteTraspasarCommand();
            });

        private async System.Threading.Tasks.Task ExecuteTraspasarCommand()
        {
            try
            {
                // FechaOperacion is this screen's property, so the date shown is the date passed
                // to signing; the goals are forwarded as MetaItemViewModel objects even though
                // only their names were displayed.
                TraspasoMetaFirmaViewModelArgs argsNavigate = new()
                {
                    MetaOrigen = InputParameter?.MetaOrigen,
                    MetaDestino = InputParameter?.MetaDestino,
                    Importe = InputParameter?.Importe,
                    FechaOperacion = FechaOperacion,
                    IbanCuentaMeta = InputParameter?.IbanCuentaMeta,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<TraspasoMetaFirmaViewModel, TraspasoMetaFirmaViewModelArgs>(argsNavigate);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteTraspasarCommand()
        {
            // Always enabled; the command does not check whether Initialize finished.
            return true;
        }

        #endregion

        /// <summary>
        /// Returning null gives this screen no default data layer; tracking is done explicitly in
        /// RegistrarInicioDetalleAdobe.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarInicioDetalleAdobe()
        {
            // Marks the process as step 5 with status "en curso" and event 5 tied to the
            // transaction id; a null Flat yields null for every value read from Flat.
            var dl = new DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", InputParameter?.Flat?.Subsection3, "5 resumen", "", "")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessStep("5")
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(5, InputParameter?.Flat?.TransactionId)
                .Build();
            // The built layer is handed to TrackState here because GenerarDataLayer returns null
            // for this screen.
            TrackState(dl);
        }
    }
}
