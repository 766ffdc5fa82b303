/*
 * Builds the read-only summary of a goal removal ("eliminar meta"). Initialize reads the goal from
 * the input parameter and copies the holder, account and amount. From each of the three
 * savings-method lists it takes only the first entry and formats it into bindable strings and
 * AmountViewModel values, then sends one analytics state. Every property raises change
 * notifications through SetProperty, so the view refreshes as Initialize assigns it. Properties of
 * a method group that the goal lacks stay null. The back override and VolverCommand both return to
 * MisFinanzasViewModel with the goals tab selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class EliminarMetaResumenViewModel :BaseWizardViewModel<EliminarMetaResumenViewModelArgs>
    {

        /// <summary>
        /// Created on the first read of VolverCommand and then reused, so the view always binds the
        /// same command instance.
        /// </summary>
        private IMvxAsyncCommand _volverCommand;

        /// <summary>
        /// Header values filled in Initialize from the signed-in user and the goal's account and
        /// amount.
        /// </summary>
        private string titular;
        private string cuentaAbono;
        private AmountViewModel importe;


        /// <summary>
        /// Shared heading for the savings-method block. Each group below it is filled only when the
        /// goal has a method of that kind.
        /// </summary>
        private string _TituloMetodosAhorro;
        private string _TituloAhorroPorcentual;
        private string _CuentaAsociadaPorcentual;
        private string _PorcentajePorcentual;
        private AmountViewModel _LimitePorcentual;
        private string fechaInicioAportacionPorcentual;

        private string _TituloAhorroPeriodico;
        private string _CuentaAsociadaPeriodico;
        private string periodicidadPeriodico;
        private AmountViewModel importePeriodico;
        private string fechaInicioAportacionPeriodico;

        private string _TituloAhorroRedondeo;
        private string _FactorMultiplicador;
        private string _TarjetasAsociadas;
        private string _FechaInicioAportacionRedondeo;
        /// <summary>
        /// Returning false keeps the lower toolbar visible on this summary.
        /// </summary>
        public override bool OcultarToolbarInferior

        {

            get

            {

                return false;

            }

        }

        /// <summary>
        /// Goes to the same place as VolverCommand, the MisFinanzas screen with TabMetaSeleccionado
        /// set, rather than to the previous wizard step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs sec = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(sec);
            }
            catch (Exception ex)
            {
                // Navigation errors go to the shared handler with false as the second argument,
                // where Initialize passes true.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1);
            }
        }

        public EliminarMetaResumenViewModel()
        { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Stays true until the finally block, which clears it on both success and failure.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Titular = App.Usuario.NombreCompleto;
                // The null-conditional chain leaves CuentaAbono and Importe null when the input or
                // its goal is missing.
                CuentaAbono = InputParameter?.Meta?.Iban;
                Importe = InputParameter?.Meta?.ImporteAhorro;


                // Counts how many method kinds are present, so the heading can switch from
                // singular to plural at the end.
                int contadorMetas = 0;
				


				// Only the first percentage-of-income rule is shown, and any further entries in
				// the list are ignored.
				AhorroPorcentualIngreso infoMetodoAhorroPorcentual = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();
				if (infoMetodoAhorroPorcentual != null)
				{
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPorcentual = GetLocalizedText("AhorroPorcentual");
                    // Drops the first four characters of the source IBAN, e.g.
                    // "ES7620770024003102575766" becomes "20770024003102575766". A value shorter
                    // than four characters throws and ends up in the catch below.
                    CuentaAsociadaPorcentual = infoMetodoAhorroPorcentual.IbanCuentaOrigen.Substring(4);
                    // For example, a Porcentaje of 10 is shown as "10 %".
                    PorcentajePorcentual = $"{infoMetodoAhorroPorcentual.Porcentaje} %";
                    // The limit is converted to double and wrapped with a euro symbol for the
                    // amount control.
                    LimitePorcentual =  new AmountViewModel(Convert.ToDouble(infoMetodoAhorroPorcentual.LimiteAhorroMaximo), "€");
                    FechaInicioAportacionPorcentual = infoMetodoAhorroPorcentual.FechaInicio.ToString("dd/MM/yyyy");
                    contadorMetas++;
                }



                // Only the first periodic transfer is shown.
                TransferenciaPeriodica infoMetodoAhorroPeriodico = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.FirstOrDefault();
                if (infoMetodoAhorroPeriodico != null)
                {
                     // Sets the singular heading in each block, so it is present whichever method
                     // alone exists. The plural switch happens after all three blocks.
                     TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPeriodico = GetLocalizedText("AhorroPeriodico");
                    CuentaAsociadaPeriodico = infoMetodoAhorroPeriodico.CuentaOrigenCcc;
                    // No value gives an empty string. A value whose name is "Semanal" shows
                    // "Semanal", and any other value shows "Mensual".
                    PeriodicidadPeriodico = infoMetodoAhorroPeriodico.Periodicidad.HasValue?
                                                                infoMetodoAhorroPeriodico.Periodicidad.Value.ToString() == "Semanal"?
                                                                                          "Semanal": "Mensual":"";
                    ImportePeriodico = new AmountViewModel(Convert.ToDouble(infoMetodoAhorroPeriodico.Importe), "€");
                    // Reads FechaComienzo.Value directly, so a missing start date throws and ends
                    // up in the catch, leaving later fields unset.
                    FechaInicioAportacionPeriodico = infoMetodoAhorroPeriodico.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    contadorMetas++;
                }
                

                // Only the first card-rounding rule is shown.
                RedondeoTarjeta infoMetodoAhorroRedondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();
                if (infoMetodoAhorroRedondeo != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroRedondeo = GetLocalizedText("AhorroRedondeo");
                    // "N0" formats the factor with no decimals and with the current culture's
                    // group separators, e.g. 2 gives "2". The result is placed into the localized
                    // template.
                    FactorMultiplicador = String.Format(GetLocalizedText("MultiplicarRedondeo"), infoMetodoAhorroRedondeo.FactorMultiplicador.ToString("N0"));
                    // Comparing with == true treats a null card list the same as an empty one. In
                    // both cases TarjetasAsociadas keeps its null value.
                    if (infoMetodoAhorroRedondeo?.PanTarjetasOrigen?.Any() == true)
                    {
                        string pans = string.Empty;
                        foreach (var tarjeta in infoMetodoAhorroRedondeo?.PanTarjetasOrigen)
                        {
                            // The card at the final index gets no trailing newline. For example,
                            // cards A and B give mask(A) + "\n" + mask(B).
                            if (infoMetodoAhorroRedondeo?.PanTarjetasOrigen.IndexOf(tarjeta) == (infoMetodoAhorroRedondeo?.PanTarjetasOrigen.Count - 1))
                            {
                                // Each card number is masked by the converter before display, so
                                // unmasked numbers never reach the bound string.
                                pans += StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta);
                            }

                            else
                            {
                                pans += StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta) + "\n";
                            }
                               
                        }
                        TarjetasAsociadas = pans;
                    }
                    FechaInicioAportacionRedondeo = infoMetodoAhorroRedondeo.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    contadorMetas++;
                }

                
                // With two or three method kinds present, the singular heading set in the blocks
                // is replaced by the plural text.
                if (contadorMetas >1) TituloMetodosAhorro = GetLocalizedText("Metodos");
                
                // Analytics are sent only after every field is filled. An exception earlier in the
                // try skips them.
                ResumenEliminarMetaAdobe();
            }
            catch (Exception ex)
            {
                // Any failure while building the summary, such as a short IBAN or a missing start
                // date, is routed here with true as the second argument.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region VolverCommand

        /// <summary>
        /// The command to navigate back to the viewModel.
        /// </summary>
        public IMvxAsyncCommand VolverCommand

        {

            get

            {

                // The ?? assignment builds the command once. Its async body awaits the navigation,
                // and its can-execute delegate is fixed.
                return _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () =>

                {

                    await ExecuteVolverAMetasCommand();

                }, () => CanExecuteVolverAMetasCommand()));

            }

        }

        #endregion



        #region VolverAMetasCommand



        /// <summary>
        /// Runs for VolverCommand and navigates with the same arguments as OnBackNavigation. Errors
        /// go to the shared handler rather than being thrown.
        /// </summary>
        async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                MisFinanzasViewModelArgs sec = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(sec);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1);
            }
        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }

        #endregion



        #region Getters-Setters



        /// <summary>
        /// Each property below follows the same pattern: SetProperty stores the value and raises a
        /// change notification under the property's name.
        /// </summary>
        public string Titular

        {

            get { return titular; }

            set

            {

                SetProperty(ref titular, value, nameof(Titular));

            }

        }



        public string CuentaAbono

        {

            get { return cuentaAbono; }

            set

            {

                SetProperty(ref cuentaAbono, value, nameof(CuentaAbono));

            }

        }

        public AmountViewModel Importe

        {

            get { return importe; }

            set

            {

                SetProperty(ref importe, value, nameof(Importe));

            }

        }


        #region MétodosAhorroAsociados

        public string TituloMetodosAhorro

        {

            get { return _TituloMetodosAhorro; }

            set

            {

                SetProperty(ref _TituloMetodosAhorro, value, nameof(TituloMetodosAhorro));

            }

        }

        #region AhorroPorcentual

        public string TituloAhorroPorcentual

        {

            get { return _TituloAhorroPorcentual; }

            set

            {

                SetProperty(ref _TituloAhorroPorcentual, value, nameof(TituloAhorroPorcentual));

            }

        }

        public string CuentaAsociadaPorcentual

        {

            get { return _CuentaAsociadaPorcentual; }

            set

            {

                SetProperty(ref _CuentaAsociadaPorcentual, value, nameof(CuentaAsociadaPorcentual));

            }

        }

        public string PorcentajePorcentual

        {

            get { return _PorcentajePorcentual; }

            set

            {

                SetProperty(ref _PorcentajePorcentual, value, nameof(PorcentajePorcentual));

            }

        }

        public AmountViewModel LimitePorcentual

        {

            get { return _LimitePorcentual; }

            set

            {

                SetProperty(ref _LimitePorcentual, value, nameof(LimitePorcentual));

            }

        }

        public string FechaInicioAportacionPorcentual

        {

            get { return fechaInicioAportacionPorcentual; }

            set

            {

                SetProperty(ref fechaInicioAportacionPorcentual, value, nameof(FechaInicioAportacionPorcentual));

            }

        }

        #endregion

        #region AhorroPeriodico

        #region AhorroPeriodico

        public string TituloAhorroPeriodico

        {

            get { return _TituloAhorroPeriodico; }

            set

            {

                SetProperty(ref _TituloAhorroPeriodico, value, nameof(TituloAhorroPeriodico));

            }

        }

        public string CuentaAsociadaPeriodico

        {

            get { return _CuentaAsociadaPeriodico; }

            set

            {

                SetProperty(ref _CuentaAsociadaPeriodico, value, nameof(CuentaAsociadaPeriodico));

            }

        }
        public string PeriodicidadPeriodico

        {

            get { return periodicidadPeriodico; }

            set

            {

                SetProperty(ref periodicidadPeriodico, value, nameof(PeriodicidadPeriodico));

            }

        }

        public AmountViewModel ImportePeriodico

        {

            get { return importePeriodico; }

            set

            {

                SetProperty(ref importePeriodico, value, nameof(ImportePeriodico));

            }

        }

        public string FechaInicioAportacionPeriodico

        {

            get { return fechaInicioAportacionPeriodico; }

            set

            {

                SetProperty(ref fechaInicioAportacionPeriodico, value, nameof(FechaInicioAportacionPeriodico));

            }

        }

        #endregion

        #endregion

        #region AhorroRedondeo

        public string TituloAhorroRedondeo

        {

            get { return _TituloAhorroRedondeo; }

            set

            {

                SetProperty(ref _TituloAhorroRedondeo, value, nameof(TituloAhorroRedondeo));

            }

        }

        public string FactorMultiplicador

        {

            get { return _FactorMultiplicador; }

            set

            {

                SetProperty(ref _FactorMultiplicador, value, nameof(FactorMultiplicador));

            }

        }

        public string TarjetasAsociadas

        {

            get { return _TarjetasAsociadas; }

            set

            {

                SetProperty(ref _TarjetasAsociadas, value, nameof(TarjetasAsociadas));

            }

        }

        public string FechaInicioAportacionRedondeo

        {

            get { return _FechaInicioAportacionRedondeo; }

            set

            {

                SetProperty(ref _FechaInicioAportacionRedondeo, value, nameof(FechaInicioAportacionRedondeo));

            }

        }

        #endregion

        #endregion

        #endregion

        #region ComonAdobe 


        #region PVGwMulProp_ResumenBancaMovil

        /// <summary>
        /// Builds one tracking payload for this step and sends it with TrackState. The section path
        /// and process names are fixed strings, while product and transaction data come from
        /// InputParameter.Flat.
        /// </summary>
        private void ResumenEliminarMetaAdobe()
        {

            AdobeAnalyticsService.DataLayerBuilder dataLayerBuilder = new();

            string subSection1 = "mis finanzas";
            string subSection2 = "mis metas";
            string subSection3 = "eliminar meta";
            string subSection4 = "resumen operacion";
            // These Flat values are null when Flat or the input is null, and they are passed to
            // the builder unchanged.
            string productName = InputParameter?.Flat?.ProductName;
            string productType = "cuentas";
            string productCode = InputParameter?.Flat?.ProductCode;
            string transactionId = InputParameter?.Flat?.TransactionId;
            string processOrigin = InputParameter?.Flat?.ProcessOrigin;
            // Step and status are sent as empty strings on this screen.
            string processStep = "";
            string processType = "operativa cliente";
            string processName = "eliminar meta";
            string processStatus = "";
            string processTerm = InputParameter?.Flat?.ProcessTerm;


            // Subsections five and six are passed as empty strings, because only four levels apply
            // to this page.
            var data = dataLayerBuilder.WithSubsections(subSection1, subSection2, subSection3,
                subSection4, "", "").WithProductName(productName).WithProductType(productType).WithProductCode(productCode)
                .WithTransactionID(transactionId).WithProcessStep(processStep).WithProcessType(processType).WithProcessName(processName).WithProcessStatus(processStatus)
                .WithProcessTerm(processTerm).WithProcessOrigin(processOrigin)
                .Build();

            TrackState(data);

        }

        #endregion

        /// <summary>
        /// Returns null. The tracking data for this screen is built in ResumenEliminarMetaAdobe,
        /// which Initialize calls.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Argument type carrying a single MetaItemViewModel in Meta.
    /// </summary>
    public class EliminarMetaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }
}
