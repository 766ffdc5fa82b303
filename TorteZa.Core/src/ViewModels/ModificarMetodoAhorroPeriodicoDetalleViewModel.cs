/*
 * Shows the read-only first step of changing a goal's periodic saving transfer: Initialize copies
 * the transfer from InputParameter into bindable display properties and sends the step-one
 * analytics state. ConfirmarCommand passes the goal, saving method id, transfer, IBAN and Flat
 * tracking data on to ModificarMetodoAhorroPeriodicoFirmaViewModel, so this screen sends nothing
 * to the backend itself.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPeriodicoDetalleViewModel : BaseWizardViewModel<ModificarMetodoAhorroPeriodicoDetalleViewModelArgs>
    {
        private string titular;
        private string cuentaAsociada;
        private string periodicidad;
        private AmountViewModel importe;
        private string fechaInicioAportacion;
        private IMvxAsyncCommand? _confirmarCommand;
        public override bool OcultarToolbarInferior => true;


        public ModificarMetodoAhorroPeriodicoDetalleViewModel()
        {

        }

        /// <summary>
        /// Awaits base initialization first. Inside the try, any exception goes to
        /// HandleTalvotixError with true, and IsBusy is cleared in finally on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                var transferenciaEncontrada = InputParameter?.TransferenciaMetaModificada;
                // Without a transfer the display fields keep their defaults, yet the analytics
                // call below still runs.
                if (transferenciaEncontrada != null)
                {
                    Titular = App.Usuario.NombreCompleto;
                    CuentaAsociada = InputParameter?.Iban;
                    // Exactly "Semanal" shows "Semanal", any other value shows "Mensual", and a
                    // null periodicity shows an empty string.
                    Periodicidad = transferenciaEncontrada.Periodicidad != null ? (transferenciaEncontrada.Periodicidad.Value.ToString() == "Semanal" ? "Semanal" : "Mensual") : "";
                    // Converted to double for AmountViewModel with the euro symbol, e.g. 50
                    // becomes 50.0 shown with "€".
                    Importe = new AmountViewModel(Convert.ToDouble(transferenciaEncontrada.Importe), "€");
                    // Zero-padded day, month and four-digit year separated by slashes.
                    FechaInicioAportacion = transferenciaEncontrada.FechaComienzo.Value.ToString("dd/MM/yyyy");
                }

                InicioModificarMetodoAhorroMetaAdobe();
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
        /// Built once on first access. CanExecuteContinuarCommand always returns true, so the
        /// command is never disabled.
        /// </summary>
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??= new MvxAsyncCommand
            (async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // InputParameter is dereferenced with ! for Meta and the transfer, so it must be
                // set by now. A navigation exception goes to HandleTalvotixError without its
                // second argument.
                await _navigationService.Navigate<ModificarMetodoAhorroPeriodicoFirmaViewModel,ModificarMetodoAhorroPeriodicoFirmaViewModelArgs>(new ModificarMetodoAhorroPeriodicoFirmaViewModelArgs() { Meta = InputParameter!.Meta, MetodoAhorroId = InputParameter.MetodoAhorroId, TransferenciaMetaModificada=InputParameter!.TransferenciaMetaModificada, Iban = InputParameter?.Iban, Flat = InputParameter?.Flat });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteContinuarCommand()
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
        /// Returns null; the step-one analytics are sent by InicioModificarMetodoAhorroMetaAdobe
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends step 1 with status "iniciado" and event 1. Flat values are read
        /// null-conditionally, so a missing Flat passes nulls instead of throwing here.
        /// </summary>
        private void InicioModificarMetodoAhorroMetaAdobe()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "modificar meta", "modificar metodo ahorro", "1 inicio", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("modificar meta")
            .WithProcessStatus("iniciado")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(1, InputParameter?.Flat?.TransactionId)
            .Build());
        }
    }
}
