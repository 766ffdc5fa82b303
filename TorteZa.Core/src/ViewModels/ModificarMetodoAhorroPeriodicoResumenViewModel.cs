/*
 * Shows the read-only summary after a periodic saving transfer is changed. Initialize fills the
 * same display fields as the detail step from TransferenciaMetaModificada and sends a "resumen de
 * operación" analytics state. Both back navigation and CerrarCommand leave for
 * MisFinanzasViewModel with the goals tab selected.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the summary; Meta supplies the IBAN shown as the associated account.
    /// </summary>
    public class ModificarMetodoAhorroPeriodicoResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public string IdOperacion { get; set; }
        public TransferenciaPeriodica TransferenciaMetaModificada { get; set; }
    }
    public class ModificarMetodoAhorroPeriodicoResumenViewModel : BaseWizardViewModel<ModificarMetodoAhorroPeriodicoResumenViewModelArgs>
    {
        private string titular;
        private string cuentaAsociada;
        private string periodicidad;
        private AmountViewModel importe;
        private string fechaInicioAportacion;
        private IMvxAsyncCommand? _cerrarCommand;
        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Back navigation shows no cancel prompt and goes straight to MisFinanzasViewModel with
        /// TabMetaSeleccionado true, the same target as CerrarCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel,MisFinanzasViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        public ModificarMetodoAhorroPeriodicoResumenViewModel()
        {

        }

        /// <summary>
        /// Runs base initialization first. Any exception while filling fields or tracking goes to
        /// HandleTalvotixError with true, and IsBusy is cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                var transferenciaEncontrada = InputParameter?.TransferenciaMetaModificada;
                if (transferenciaEncontrada != null)
                {
                    Titular = App.Usuario.NombreCompleto;
                    // Unlike the detail step, the account comes from Meta.Iban; a null Meta leaves
                    // it null.
                    CuentaAsociada = InputParameter?.Meta?.Iban;
                    // Same mapping as the detail step: "Semanal" stays, any other value shows
                    // "Mensual", and null shows an empty string.
                    Periodicidad = transferenciaEncontrada.Periodicidad != null ? (transferenciaEncontrada.Periodicidad.Value.ToString() == "Semanal" ? "Semanal" : "Mensual") : "";
                    // Amount is converted to double and shown with "€". The date below is a
                    // zero-padded day, month and four-digit year.
                    Importe = new AmountViewModel(Convert.ToDouble(transferenciaEncontrada.Importe), "€");
                    FechaInicioAportacion = transferenciaEncontrada.FechaComienzo.Value.ToString("dd/MM/yyyy");
                }

                // Tracked even when no transfer was passed.
                ResumenModificarMetodoAhorroMetaAdobe();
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


        /// <summary>
        /// Built once and always enabled, since CanExecuteVolverAMetasCommand returns true.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand
            (async () => await ExecuteVolverAMetasCommand(), () => CanExecuteVolverAMetasCommand());

        /// <summary>
        /// Navigation errors go to HandleTalvotixError without its second argument.
        /// </summary>
        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel,MisFinanzasViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }

        public string Titular
        {
            get => titular;
            set => SetProperty(ref titular, value);
        }
        public string CuentaAsociada
        {
            get => cuentaAsociada;
            set => SetProperty(ref cuentaAsociada, value);
        }
        public string Periodicidad
        {
            get => periodicidad;
            set => SetProperty(ref periodicidad, value);
        }
        public AmountViewModel Importe
        {
            get => importe;
            set => SetProperty(ref importe, value);
        }
        public string FechaInicioAportacion
        {
            get => fechaInicioAportacion;
            set => SetProperty(ref fechaInicioAportacion, value);
        }

        /// <summary>
        /// Returns null; the summary state is sent by ResumenModificarMetodoAhorroMetaAdobe.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the summary state with an empty process step and no status or event, unlike the
        /// numbered wizard steps.
        /// </summary>
        private void ResumenModificarMetodoAhorroMetaAdobe()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "modificar meta", "modificar metodo ahorro", "resumen de operación", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("")
            .WithProcessType("operativa cliente")
            .WithProcessName("modificar meta")            
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
        }
    }
}
