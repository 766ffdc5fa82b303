/*
 * Builds the read-only summary screen for a paused savings goal. Initialize copies the goal's
 * header data from InputParameter.Meta into bindable string and amount properties. It then copies
 * the first entry of each of the three kinds of saving method, and finally records an analytics
 * state. Every property setter goes through SetProperty, so the view is notified as Initialize
 * fills the properties in. Going back, whether through back navigation or VolverCommand, opens
 * MisFinanzasViewModel with its goals tab selected. IsBusy stays true for the whole of Initialize
 * and is cleared in its finally block even when loading fails.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// All displayed data comes from InputParameter, PausarMetaResumenViewModelArgs; nothing is
    /// fetched here.
    /// </summary>
    public class PausarMetaResumenViewModel : BaseWizardViewModel<PausarMetaResumenViewModelArgs>
    {
        /// <summary>
        /// Created on the first read of VolverCommand and reused afterwards.
        /// </summary>
        private IMvxAsyncCommand _volverCommand;

        #region Propertys

        /// <summary>
        /// Header card values. Estado always holds the name of EstadoMeta.Pausada on this screen.
        /// </summary>
        private string titular;
        private string nombreObjetivo;
        private string nombreCategoria;
        private AmountViewModel importeAhorro;
        private string estado;

        // Metodos de ahorro
        private string _TituloMetodosAhorro;

        //Metodo 1 Ahorro porcentual
        private string _TituloAhorroPorcentual;
        /// <summary>
        /// Percentage method fields, filled only when the goal has at least one
        /// AhorrosPorcentualesIngresos entry and left null otherwise.
        /// </summary>
        private string _CuentaAsociadaPorcentual;
        private string _PorcentajePorcentual;
        private AmountViewModel _LimitePorcentual;
        private string fechaInicioAportacionPorcentual;

        //Metodo 2 Ahorro periodico
        private string _TituloAhorroPeriodico; 
        /// <summary>
        /// Periodic transfer fields, filled only when at least one TransferenciasPeriodicas entry
        /// exists.
        /// </summary>
        private string _CuentaAsociadaPeriodico;
        private string periodicidadPeriodico; 
        private AmountViewModel importePeriodico;
        private string fechaInicioAportacionPeriodico;

        //Metodo 3 Ahorro redondeo
        private string _TituloAhorroRedondeo;
        /// <summary>
        /// Rounding method fields, filled only when at least one RedondeosTarjeta entry exists.
        /// </summary>
        private string _FactorMultiplicador;
        private string _TarjetasAsociadas;
        private string _FechaInicioAportacionRedondeo;

        /// <summary>
        /// False keeps the lower toolbar visible on this summary, while the resume confirmation
        /// screen hides it.
        /// </summary>
        public override bool OcultarToolbarInferior => false;

        #endregion

        /// <summary>
        /// Leaves this screen for MisFinanzasViewModel with the goals tab selected; navigation
        /// errors go to HandleTalvotixError instead of propagating.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public PausarMetaResumenViewModel()
        {
        }

        /// <summary>
        /// Fills the properties in a fixed order: title, base initialization, header card, the
        /// three saving methods, the methods heading and finally analytics. Everything sits in one
        /// try, so an exception in any step skips every later step, including the analytics call,
        /// and is handed to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            try
            {
                // Set before base.Initialize so the busy state covers the whole load; the finally
                // block resets it.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await base.Initialize();

                // Datos cabecera card
                await Task.Delay(1000);
                // The null-conditional chains leave the goal fields null when InputParameter or
                // Meta is missing.
                Titular = App.Usuario.NombreCompleto;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;

                // The state is fixed to the enum name of EstadoMeta.Pausada rather than read from
                // the goal.
                Estado = EstadoMeta.Pausada.ToString();

                // Datos metodos de abhorro
                int cadaux = 0;
                // Only the first entry of each method list is shown, and any further entries are
                // ignored. A missing list at any level yields null, and that method's block is
                // skipped.
                var ahorroPorcentualIngreso = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();

                // Ahorro porcentual
                if (ahorroPorcentualIngreso != null)
                {
                    // Each method block sets the singular heading, so the heading appears whenever
                    // at least one method exists; the plural form is applied after all three
                    // blocks.
                    TituloMetodosAhorro = GetLocalizedText("Metodo");

                    TituloAhorroPorcentual = GetLocalizedText("AhorroPorcentual");
                    // Drops the first four characters of the IBAN, so a 24-character IBAN shows
                    // its last 20 characters.
                    CuentaAsociadaPorcentual = ahorroPorcentualIngreso.IbanCuentaOrigen.Substring(4);
                    // A Porcentaje of 5 is shown as "5 %".
                    PorcentajePorcentual = $"{ahorroPorcentualIngreso.Porcentaje} %";
                    // LimiteAhorroMaximo is converted to double for AmountViewModel, with the euro
                    // symbol as the currency.
                    LimitePorcentual = new AmountViewModel(Convert.ToDouble(ahorroPorcentualIngreso.LimiteAhorroMaximo), "€");
                    // Two-digit day and month with a four-digit year, separated by slashes.
                    FechaInicioAportacionPorcentual = ahorroPorcentualIngreso.FechaInicio.ToString("dd/MM/yyyy");

                    // cadaux counts how many method kinds were found, from 0 to 3, and decides
                    // between the singular and plural heading.
                    cadaux++;
                }

                var transferenciaPeriodica = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.FirstOrDefault();

                // Ahorro periodico
                if (transferenciaPeriodica != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");

                    TituloAhorroPeriodico = GetLocalizedText("AhorroPeriodico");
                    CuentaAsociadaPeriodico = transferenciaPeriodica.CuentaOrigenCcc;
                    // A Periodicidad whose enum name is Semanal shows Semanal. Any other value
                    // shows Mensual, and no value at all shows an empty string.
                    PeriodicidadPeriodico = transferenciaPeriodica.Periodicidad.HasValue ? (transferenciaPeriodica.Periodicidad.Value.ToString() == "Semanal" ? "Semanal" : "Mensual") : "";
                    // Importe goes through the same double conversion and euro amount as the
                    // percentage limit.
                    ImportePeriodico = new AmountViewModel(Convert.ToDouble(transferenciaPeriodica.Importe), "€");
                    // FechaComienzo is nullable, so a transfer without a start date shows no date.
                    FechaInicioAportacionPeriodico = transferenciaPeriodica.FechaComienzo?.ToString("dd/MM/yyyy");

                    cadaux++;
                }

                var redondeoTarjeta = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();

                // Ahorro redondeo
                if (redondeoTarjeta != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");

                    TituloAhorroRedondeo = GetLocalizedText("AhorroRedondeo");
                    // FactorMultiplicador is formatted with N0, which gives no decimals and
                    // culture group separators, so 2 becomes "2". The result is inserted into the
                    // localized MultiplicarRedondeo format string.
                    FactorMultiplicador = string.Format(GetLocalizedText("MultiplicarRedondeo"), redondeoTarjeta.FactorMultiplicador.ToString("N0"));

                    // TarjetasAsociadas is set only when the rounding method lists at least one
                    // card; otherwise it stays null.
                    if (redondeoTarjeta?.PanTarjetasOrigen?.Any() == true)
                    {
                        // Joins the cards one per line. A newline follows every card except the
                        // one whose IndexOf equals Count - 1, so cards A, B and C give A, newline,
                        // B, newline, C, with nothing after C.
                        var listadopanTarjetas = string.Empty;
                        foreach (var tarjeta in redondeoTarjeta?.PanTarjetasOrigen)
                        {
                            var panTarjetasOrigen = redondeoTarjeta?.PanTarjetasOrigen.IndexOf(tarjeta);

                            var obtenerCountTarjetas = redondeoTarjeta?.PanTarjetasOrigen.Count - 1;

                            if (panTarjetasOrigen == obtenerCountTarjetas)
                            {
                                // Each card number is passed through
                                // StringToShortOfuscadoTarjetaConverter.OfuscarNumero before it is
                                // added.
                                listadopanTarjetas += Converters.StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta);
                            }
                            else
                            {
                                listadopanTarjetas += Converters.StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta) + "\n";
                            }
                        }

                        TarjetasAsociadas = listadopanTarjetas;
                    }

                    // No date is shown when FechaComienzo is null, in the same way as the periodic
                    // transfer date.
                    FechaInicioAportacionRedondeo = redondeoTarjeta.FechaComienzo?.ToString("dd/MM/yyyy");

                    cadaux++;
                }

                // With two or more methods the singular heading is replaced by the plural one; for
                // example, percentage plus rounding gives cadaux 2.
                if (cadaux > 1)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodos");
                }

                // Runs last, and only when every field above was set without an exception.
                ResumenPausarMetaAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Commands
        /// <summary>
        /// Built once on first access. Its CanExecute always returns true, and it performs the same
        /// navigation as OnBackNavigation.
        /// </summary>
        public IMvxAsyncCommand VolverCommand => _volverCommand
            ?? (_volverCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteVolverAMetasCommand();
            }, () =>
            {
                return CanExecuteVolverAMetasCommand();
            }));

        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }
        #endregion

        #region Propertys Set Get

        /// <summary>
        /// Each setter uses SetProperty, which notifies bindings only when the value actually
        /// changes.
        /// </summary>
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }

        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        public string Estado
        {
            get { return estado; }
            set { SetProperty(ref estado, value); }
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
        #endregion

        /// <summary>
        /// Returns null; this screen's analytics go through TrackState in ResumenPausarMetaAdobe
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records the pause summary step through TrackState. The last two subsections, the process
        /// step and the status are passed as empty strings. The product, transaction, term and
        /// origin values come from InputParameter.Flat and are null when Flat is missing.
        /// </summary>
        private void ResumenPausarMetaAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(
                    "mis finanzas",
                    "mis metas",
                    "pausar meta",
                    "resumen operacion",
                    "",
                    "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("")
                .WithProcessType("operativa cliente")
                .WithProcessName("pausar meta")
                .WithProcessStatus("")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
