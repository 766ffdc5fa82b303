/*
 * Shows a read-only summary of a newly created round-up savings goal, filling bindable text
 * properties once, in Initialize, from the wizard's input arguments. Initialize copies the goal
 * fields and joins the linked card names into newline-separated text. It then formats the
 * destination account and multiplier of the first round-up rule and records an analytics state.
 * Both the back-navigation override and VolverCommand open MisFinanzasViewModel with the goals tab
 * selected, and both send any failure to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using Refit;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroRedondeoResumenViewModel : BaseWizardViewModel<CrearMetaAhorroRedondeoResumenViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Navigates to the finances screen with the goals tab selected and does not call the base
        /// implementation. It repeats the steps of ExecuteVolverAMetasCommand, so a change of
        /// destination has to be made in both places.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var parametros = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public CrearMetaAhorroRedondeoResumenViewModel()
        {
        }

        #region ViewModel lifecycle
        public override async Task Initialize()
        {
            // The base initialization runs before the try block, so its exceptions bypass
            // HandleTalvotixError and IsBusy has not been set yet.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // Keeps the busy state for one second before any summary property is filled.
                await Task.Delay(1000);

                // App.Usuario is dereferenced without a null check; if it is null, the exception
                // ends in the catch block below.
                Titular = App.Usuario.NombreCompleto;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                Importe = InputParameter?.Meta?.Importe;
                // If InputParameter or Meta is null, the whole chain yields null. Otherwise the
                // date is formatted as two-digit day and month with a four-digit year, separated
                // by slashes.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                MetodoAhorro = InputParameter?.Meta?.Metodo;
                FechaInicioAportacion = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");

                // The comparison with true treats a null list the same as an empty one; in both
                // cases TarjetasAsociadas keeps its previous value.
                if (InputParameter?.TarjetasAsociadas?.Any() == true)
                {
                    string tarjetas = string.Empty;
                    foreach (var item in InputParameter.TarjetasAsociadas)
                    {
                        // Every card except the one found at the last index gets a trailing
                        // newline, so a list of "A" and "B" becomes "A\nB" with no newline at the
                        // end.
                        if (InputParameter.TarjetasAsociadas.IndexOf(item) == InputParameter.TarjetasAsociadas.Count - 1)
                        {
                            tarjetas += item;
                        }
                        else
                        {

                            tarjetas = tarjetas + item + "\n";
                        }
                    }
                    TarjetasAsociadas = tarjetas;
                }

                // Only the first round-up rule is shown. The next two lines dereference it without
                // a null check, so a goal with no rule ends in the catch block.
                var redondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();
                // The IBAN is masked by the converter before the fixed account label is appended.
                CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(redondeo.CuentaMetasDestinoIban) + " - Cuenta Meta";
                // FactorMultiplicador fills the placeholder in the localized "MultiplicarRedondeo"
                // format text.
                TipoRedondeo = string.Format(GetLocalizedText("MultiplicarRedondeo"), redondeo.FactorMultiplicador);

                // The analytics state is sent only after every property has been set; any
                // exception above skips it.
                RegistrarVolverAdobe();
            }
            catch (Exception ex)
            {
                // This handler call passes true, unlike the navigation handlers, which use the
                // default.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Clears the busy indicator whether loading succeeded or failed.
                IsBusy = false;
            }
        }
        #endregion
        #region data binding      

        #region Command volver 

        private IMvxAsyncCommand _volverCommand;

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                // The command is created on the first read of the property and then reused from
                // the cached field.
                return _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
                    async () => await ExecuteVolverAMetasCommand(), () => CanExecuteVolverAMetasCommand()));
            }
        }

        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                var parametros = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always returns true, so the command is always enabled.
        /// </summary>
        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }
        #endregion


        private string titular;
        /// <summary>
        /// Titular
        /// </summary>
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        private string _TarjetasAsociadas;
        /// <summary>
        /// TarjetasAsociadas
        /// </summary>
        public string TarjetasAsociadas
        {
            get { return _TarjetasAsociadas; }
            set { SetProperty(ref _TarjetasAsociadas, value); }
        }
        private string _MetodoAhorro;
        /// <summary>
        /// MetodoAhorro
        /// </summary>
        public string MetodoAhorro
        {
            get { return _MetodoAhorro; }
            set { SetProperty(ref _MetodoAhorro, value); }
        }
        private AmountViewModel importe;
        /// <summary>
        /// Importe
        /// </summary>
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        private string nombreObjetivo;
        /// <summary>
        /// NombreObjetivo
        /// </summary>
        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }

        private string nombreCategoria;
        /// <summary>
        /// NombreCategoria
        /// </summary>
        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        private AmountViewModel importeAhorro;
        /// <summary>
        /// ImporteAhorro
        /// </summary>
        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        private string fechaObjetivo;
        /// <summary>
        /// FechaObjetivo
        /// </summary>
        public string FechaObjetivo
        {
            get { return fechaObjetivo; }
            set { SetProperty(ref fechaObjetivo, value); }
        }

        private string fechaInicioAportacion;
        /// <summary>
        /// FechaInicioAportacion
        /// </summary>
        public string FechaInicioAportacion
        {
            get { return fechaInicioAportacion; }
            set { SetProperty(ref fechaInicioAportacion, value); }
        }

        private string _CuentaDestino;
        /// <summary>
        /// CuentaDestino
        /// </summary>
        public string CuentaDestino
        {
            get { return _CuentaDestino; }
            set { SetProperty(ref _CuentaDestino, value); }
        }

        private string _TipoRedondeo;
        /// <summary>
        /// TipoRedondeo
        /// </summary>
        public string TipoRedondeo
        {
            get { return _TipoRedondeo; }
            set { SetProperty(ref _TipoRedondeo, value); }
        }

        #endregion

        /// <summary>
        /// Returns no dictionary; this screen's analytics state is sent through TrackState in
        /// RegistrarVolverAdobe.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarVolverAdobe()
        {
            // Builds the data layer with fixed section, term, area, product-type and process-type
            // values. Fields taken from InputParameter.Flat become null when Flat is absent, and
            // the last two subsection levels are passed as empty strings.
            TrackState(new DataLayerBuilder()
                            .WithSubsections("mis finanzas", "mis metas", "crear meta", "resumen operacion", "", "")
                            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                            .WithProductName(this.InputParameter?.Flat?.ProductName)
                            .WithProcessTerm("redondeo")
                            .WithProductArea("particulares")
                            .WithProductType("cuentas")
                            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                            .WithProcessType("operativa cliente")
                            .WithProcessName(this.InputParameter?.Flat?.ProcessName)
                            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                            .Build()
            );
        }
    }
}
