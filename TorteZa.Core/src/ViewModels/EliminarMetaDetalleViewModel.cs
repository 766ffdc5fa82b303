/*
 * Builds the read-only summary shown before a Meta is deleted. Initialize reads the Meta, the IBAN
 * and the Flat tracking data from the wizard input parameter. It then fills bindable properties
 * for the holder, the account and the amount, and for up to three saving methods: percentage,
 * periodic and rounding. It closes by sending an analytics state. ConfirmarCommand passes the same
 * Meta, IBAN and Flat values on to EliminarMetaFirmaViewModel, so Initialize must have run with a
 * valid InputParameter first.
 */
using MvvmCross.Commands;
using TorteZa.Core.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels
{
    public class EliminarMetaDetalleViewModel : BaseWizardViewModel<EliminarMetaDetalleViewModelArgs>
    {
        /// <summary>
        /// Created lazily by ConfirmarCommand on first access and reused after that.
        /// </summary>
        private MvxAsyncCommand _confirmarCommand;

        private string titular;
        private string cuentaAbono;
        private AmountViewModel importe;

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
        public override bool OcultarToolbarInferior => false;

        public EliminarMetaDetalleViewModel() { }
        /// <summary>
        /// Every failure while filling the summary goes to HandleTalvotixError, and IsBusy is
        /// cleared in the finally block whether or not the fill succeeded.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization is awaited outside the try block, so its exceptions are not
            // routed to HandleTalvotixError here.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Titular = App.Usuario.NombreCompleto;
                // The null-conditional chain leaves CuentaAbono and Importe null when
                // InputParameter or its Meta is null, without throwing.
                CuentaAbono = InputParameter?.Iban;
                Importe = InputParameter?.Meta?.ImporteAhorro;

                // Counts how many saving methods were found, so the heading can switch from
                // "Metodo" to "Metodos" once two or more are shown.
                int metodos = 0;

                // Only the first entry of each method list is displayed, and a missing or empty
                // list gives null and skips that section.
                var porcentual = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();

                if (porcentual is not null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPorcentual = GetLocalizedText("AhorroPorcentual");
                    // Drops the first four characters of the origin IBAN. An IBAN shorter than
                    // four characters throws, which the catch block handles.
                    CuentaAsociadaPorcentual = porcentual.IbanCuentaOrigen.Substring(4);
                    PorcentajePorcentual = $"{porcentual.Porcentaje} %";
                    LimitePorcentual = new AmountViewModel(Convert.ToDouble(porcentual.LimiteAhorroMaximo), "€");
                    FechaInicioAportacionPorcentual = porcentual.FechaInicio.ToString("dd/MM/yyyy");
                    metodos++;
                }

                var periodico = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.FirstOrDefault();

                if (periodico is not null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPeriodico = GetLocalizedText("AhorroPeriodico");
                    CuentaAsociadaPeriodico = periodico.CuentaOrigenCcc;
                    // Any Periodicidad value whose text is not "Semanal" is shown as "Mensual". A
                    // null value gives an empty string.
                    PeriodicidadPeriodico = periodico.Periodicidad.HasValue ? (periodico.Periodicidad.Value.ToString() == "Semanal" ? "Semanal" : "Mensual") : "";
                    ImportePeriodico = new AmountViewModel(Convert.ToDouble(periodico.Importe), "€");
                    // FechaComienzo is read with .Value, so a null start date throws
                    // InvalidOperationException and ends the fill in the catch block.
                    FechaInicioAportacionPeriodico = periodico.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    metodos++;
                }

                var redondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();

                if (redondeo is not null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroRedondeo = GetLocalizedText("AhorroRedondeo");
                    // "N0" formats the factor with no decimals and culture group separators, so a
                    // factor of 2 becomes "2" in the localized template.
                    FactorMultiplicador = string.Format(GetLocalizedText("MultiplicarRedondeo"), redondeo.FactorMultiplicador.ToString("N0"));

                    if (redondeo?.PanTarjetasOrigen?.Any() == true)
                    {
                        var result = string.Empty;

                        foreach (var pan in redondeo?.PanTarjetasOrigen)
                        {
                            // Adds a newline after every card except the last one. IndexOf returns
                            // the first match, so a duplicate PAN is tested by its first position.
                            // For the cards A and B the result is masked(A), a newline, then
                            // masked(B).
                            if (redondeo?.PanTarjetasOrigen.IndexOf(pan) == (redondeo is null ? default : (int?)redondeo.PanTarjetasOrigen.Count - 1))
                            {
                                result += StringToShortOfuscadoTarjetaConverter.OfuscarNumero(pan);
                            }
                            else
                            {
                                result += StringToShortOfuscadoTarjetaConverter.OfuscarNumero(pan) + "\n";
                            }
                        }

                        TarjetasAsociadas = result;
                    }

                    FechaInicioAportacionRedondeo = redondeo.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    metodos++;
                }
                
                // With a single method, the singular heading set in that method's block stays.
                // With none, TituloMetodosAhorro stays unset.
                if (metodos > 1)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodos");
                }

                // Runs only when every step above succeeded, so a failed fill sends no analytics
                // state.
                DetalleEliminarMetaAdobe();
                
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
        /// CanExecuteConfirmarCommand always returns true, so the button is never disabled by this
        /// view model.
        /// </summary>
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ?? (
            _confirmarCommand = new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(), CanExecuteConfirmarCommand)
        );

        async Task ExecuteConfirmarCommand()
        {
            try
            {
                // Forwards the Meta, IBAN and Flat data received by this screen unchanged, so the
                // signature step works on the same data shown here.
                await _navigationService.Navigate<EliminarMetaFirmaViewModel, EliminarMetaFirmaViewModelArgs>(new EliminarMetaFirmaViewModelArgs { Meta = InputParameter.Meta,Iban = InputParameter?.Iban, Flat = InputParameter?.Flat });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        bool CanExecuteConfirmarCommand()
        {
            return true;
        }
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }
        public string CuentaAbono
        {
            get { return cuentaAbono; }
            set { SetProperty(ref cuentaAbono, value); }
        }
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }
        public string TituloMetodosAhorro
        {
            get { return _TituloMetodosAhorro; }
            set { SetProperty(ref _TituloMetodosAhorro, value); }
        }
        public string TituloAhorroPorcentual
        {
            get { return _TituloAhorroPorcentual; }
            set { SetProperty(ref _TituloAhorroPorcentual, value); }
        }
        public string CuentaAsociadaPorcentual
        {
            get { return _CuentaAsociadaPorcentual; }
            set { SetProperty(ref _CuentaAsociadaPorcentual, value); }
        }
        public string PorcentajePorcentual
        {
            get { return _PorcentajePorcentual; }
            set { SetProperty(ref _PorcentajePorcentual, value); }
        }
        public AmountViewModel LimitePorcentual
        {
            get { return _LimitePorcentual; }
            set { SetProperty(ref _LimitePorcentual, value); }
        }
        public string FechaInicioAportacionPorcentual
        {
            get { return fechaInicioAportacionPorcentual; }
            set { SetProperty(ref fechaInicioAportacionPorcentual, value); }
        }

        public string TituloAhorroPeriodico
        {
            get { return _TituloAhorroPeriodico; }
            set { SetProperty(ref _TituloAhorroPeriodico, value); }
        }
        public string CuentaAsociadaPeriodico
        {
            get { return _CuentaAsociadaPeriodico; }
            set { SetProperty(ref _CuentaAsociadaPeriodico, value); }
        }
        public string PeriodicidadPeriodico
        {
            get { return periodicidadPeriodico; }
            set { SetProperty(ref periodicidadPeriodico, value); }
        }
        public AmountViewModel ImportePeriodico
        {
            get { return importePeriodico; }
            set { SetProperty(ref importePeriodico, value); }
        }
        public string FechaInicioAportacionPeriodico
        {
            get { return fechaInicioAportacionPeriodico; }
            set { SetProperty(ref fechaInicioAportacionPeriodico, value); }
        }

        public string TituloAhorroRedondeo
        {
            get { return _TituloAhorroRedondeo; }
            set { SetProperty(ref _TituloAhorroRedondeo, value); }
        }
        public string FactorMultiplicador
        {
            get { return _FactorMultiplicador; }
            set { SetProperty(ref _FactorMultiplicador, value); }
        }
        public string TarjetasAsociadas
        {
            get { return _TarjetasAsociadas; }
            set { SetProperty(ref _TarjetasAsociadas, value); }
        }
        public string FechaInicioAportacionRedondeo
        {
            get { return _FechaInicioAportacionRedondeo; }
            set { SetProperty(ref _FechaInicioAportacionRedondeo, value); }
        }

        /// <summary>
        /// The tracking for this screen is sent by DetalleEliminarMetaAdobe during Initialize
        /// rather than returned here.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Records step "2" of the "eliminar meta" process with status "en curso". The product
        /// name, code, transaction ID, term and origin come from Flat and stay null when Flat is
        /// absent.
        /// </summary>
        void DetalleEliminarMetaAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections(
                "mis finanzas",
                "mis metas",
                "eliminar meta",
                "2 resumen orden",
                "",
                ""
            )
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName("eliminar meta")
            .WithProcessStatus("en curso")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build());
        }
    }
}
