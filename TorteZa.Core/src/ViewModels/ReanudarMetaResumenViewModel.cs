/*
 * Builds the read-only summary shown after a savings goal is resumed, filled from the goal carried
 * in the arguments. Initialize sets the holder, name, category and amount, fixes the state to
 * Configurada, then fills one group of properties for each savings method present: percentage of
 * income, periodic transfer and card round-up. Only the first entry of each method list is shown.
 * It counts how many groups were filled to choose a singular or plural heading. It then sends an
 * analytics page state. The one command, like the back action, returns to the goals tab of
 * MisFinanzasViewModel.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Every property is set once during Initialize; properties of a method the goal does not use
    /// keep their null default.
    /// </summary>
    public class ReanudarMetaResumenViewModel : BaseWizardViewModel<ReanudarMetaResumenViewModelArgs>
    {
        IMvxAsyncCommand _volverCommand;
        private string titular;
        private string nombreObjetivo;
        private string nombreCategoria;
        private AmountViewModel importeAhorro;
        private string estado;




        #region Métodos aportacion porcentual
        private string _TituloMetodosAhorro;
        private string _TituloAhorroPorcentual;
        private string _CuentaAsociadaPorcentual;
        private string _PorcentajePorcentual;
        private AmountViewModel _LimitePorcentual;
        private string fechaInicioAportacionPorcentual;
        #endregion

        #region  Métodos aportacion periodica
        private string _TituloAhorroPeriodico;
        private string _CuentaAsociadaPeriodico;
        private string periodicidadPeriodico;
        private AmountViewModel importePeriodico;
        private string fechaInicioAportacionPeriodico;
        #endregion

        #region Métodos aportacion redondeo
        private string _TituloAhorroRedondeo;
        private string _FactorMultiplicador;
        private string _TarjetasAsociadas;
        private string _FechaInicioAportacionRedondeo;

        #endregion



        /// <summary>
        /// Unlike the confirmation step, this screen keeps the bottom toolbar visible.
        /// </summary>
        public override bool OcultarToolbarInferior => false;
        public override async Task OnBackNavigation()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args, null, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public ReanudarMetaResumenViewModel()
        {

        }

        /// <summary>
        /// Any exception while mapping, such as a short IBAN or a missing start date, skips the
        /// remaining mapping and the analytics call, and is passed to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");


                // Keeps the busy indicator on screen for one second before the data appears.
                await Task.Delay(1000);

                // The holder name comes from the logged-in user, not from the goal arguments.
                Titular = App.Usuario.NombreCompleto;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;

                // The state shown is always the enum name Configurada, whatever the goal's actual
                // state.
                Estado = EstadoMeta.Configurada.ToString();


                // Counts the savings methods found, from 0 to 3; above 1 it switches the heading
                // to the plural text.
                var numTiposRenovaciones = 0;

                //Mapeo de aportacion porcentual
                var aportacionPorcentual = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();
                // Only the first percentage entry is mapped; FirstOrDefault gives null for a
                // missing or empty list, so the whole block is skipped.
                if (aportacionPorcentual != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");

                    TituloAhorroPorcentual = GetLocalizedText("AhorroPorcentual");
                    // Drops the first four characters, which in the IBAN format are the country
                    // code and check digits; an IBAN shorter than four characters makes Substring
                    // throw.
                    CuentaAsociadaPorcentual = aportacionPorcentual.IbanCuentaOrigen.Substring(4);
                    // Appends a space and a percent sign to the number, so 10 shows as "10 %".
                    PorcentajePorcentual = $"{aportacionPorcentual.Porcentaje} %";
                    // The maximum limit is converted to double and shown with the euro symbol.
                    LimitePorcentual = new AmountViewModel(Convert.ToDouble(aportacionPorcentual.LimiteAhorroMaximo), "€");
                    FechaInicioAportacionPorcentual = aportacionPorcentual.FechaInicio.ToString("dd/MM/yyyy");
                    numTiposRenovaciones++;
                }

                //Mapeo de aportacion periodica
                var aportacionPeriodica = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.FirstOrDefault();
                if (aportacionPeriodica != null)
                {
                    // Each method block sets the same singular heading, so it is present whenever
                    // at least one method exists.
                    TituloMetodosAhorro = GetLocalizedText("Metodo");

                    TituloAhorroPeriodico = GetLocalizedText("AhorroPeriodico");
                    CuentaAsociadaPeriodico = aportacionPeriodica.CuentaOrigenCcc;
                    // Shows "Semanal" only when the periodicity's text is exactly "Semanal",
                    // "Mensual" for any other value, and an empty string when no periodicity is
                    // set.
                    PeriodicidadPeriodico = aportacionPeriodica.Periodicidad.HasValue ? aportacionPeriodica.Periodicidad.Value.ToString() == "Semanal" ? "Semanal" : "Mensual" : "";
                    ImportePeriodico = new AmountViewModel(Convert.ToDouble(aportacionPeriodica.Importe), "€");
                    // FechaComienzo.Value throws if the start date is missing, which ends the
                    // mapping through the catch.
                    FechaInicioAportacionPeriodico = aportacionPeriodica.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    numTiposRenovaciones++;
                }

                //Mapeo de aportacion redondeo
                var aportacionRedondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();
                if (aportacionRedondeo != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroRedondeo = GetLocalizedText("AhorroRedondeo");
                    // "N0" formats the factor with no decimals and culture grouping, then inserts
                    // it into the localized "MultiplicarRedondeo" text.
                    FactorMultiplicador = string.Format(GetLocalizedText("MultiplicarRedondeo"), aportacionRedondeo.FactorMultiplicador.ToString("N0"));
                    // With no cards, TarjetasAsociadas stays null and only the factor and start
                    // date are shown.
                    if (aportacionRedondeo?.PanTarjetasOrigen?.Any() ?? false)
                    {
                        var tarj = string.Empty;

                        foreach (var item in aportacionRedondeo?.PanTarjetasOrigen)
                        {
                            // The last card gets no trailing newline, so three cards a, b and c
                            // produce "a\nb\nc" after masking each number.
                            if (aportacionRedondeo?.PanTarjetasOrigen.IndexOf(item) == aportacionRedondeo?.PanTarjetasOrigen.Count - 1)
                            {
                                tarj = tarj + StringToShortOfuscadoTarjetaConverter.OfuscarNumero(item);
                            }
                            else
                            {
                                tarj = tarj + StringToShortOfuscadoTarjetaConverter.OfuscarNumero(item) + "\n";
                            }
                        }
                        TarjetasAsociadas = tarj;
                    }
                    FechaInicioAportacionRedondeo = aportacionRedondeo.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    numTiposRenovaciones++;
                }

                // For example, a goal with both a percentage and a periodic method reaches 2 here
                // and shows the "Metodos" heading.
                if (numTiposRenovaciones > 1)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodos");
                }

                // Runs only after every mapping step succeeded, so a failed load sends no page
                // state.
                ResumenReanudarMetaAdobe();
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

        #region comandos
        /// <summary>
        /// The button is always enabled because CanExecuteVolverAMetasCommand always returns true.
        /// </summary>
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVolverAMetasCommand();
                    },
                    () =>
                    {
                        return CanExecuteVolverAMetasCommand();
                    }));
            }
        }

        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args, null, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }


        #endregion

        #region propiedades generales
        public string Titular { get => titular; set => SetProperty(ref titular, value); }
        public string NombreObjetivo { get => nombreObjetivo; set => SetProperty(ref nombreObjetivo, value); }
        public string NombreCategoria { get => nombreCategoria; set => SetProperty(ref nombreCategoria, value); }
        public AmountViewModel ImporteAhorro { get => importeAhorro; set => SetProperty(ref importeAhorro, value); }
        public string Estado { get => estado; set => SetProperty(ref estado, value); }

        #endregion
        #region propiedades aportacion por
        public string TituloMetodosAhorro { get => _TituloMetodosAhorro; set => SetProperty(ref _TituloMetodosAhorro, value); }
        public string TituloAhorroPorcentual { get => _TituloAhorroPorcentual; set => SetProperty(ref _TituloAhorroPorcentual, value); }
        public string CuentaAsociadaPorcentual { get => _CuentaAsociadaPorcentual; set => SetProperty(ref _CuentaAsociadaPorcentual, value); }
        public string PorcentajePorcentual { get => _PorcentajePorcentual; set => SetProperty(ref _PorcentajePorcentual, value); }
        public AmountViewModel LimitePorcentual { get => _LimitePorcentual; set => SetProperty(ref _LimitePorcentual, value); }
        public string FechaInicioAportacionPorcentual { get => fechaInicioAportacionPorcentual; set => SetProperty(ref fechaInicioAportacionPorcentual, value); }
        #endregion

        #region propiedades aportacion per
        public string TituloAhorroPeriodico { get => _TituloAhorroPeriodico; set => SetProperty(ref _TituloAhorroPeriodico, value); }
        public string CuentaAsociadaPeriodico { get => _CuentaAsociadaPeriodico; set => SetProperty(ref _CuentaAsociadaPeriodico, value); }
        public string PeriodicidadPeriodico { get => periodicidadPeriodico; set => SetProperty(ref periodicidadPeriodico, value); }
        public AmountViewModel ImportePeriodico { get => importePeriodico; set => SetProperty(ref importePeriodico, value); }
        public string FechaInicioAportacionPeriodico { get => fechaInicioAportacionPeriodico; set => SetProperty(ref fechaInicioAportacionPeriodico, value); }

        #endregion

        #region propiedades aportacion redondeo
        public string TituloAhorroRedondeo { get => _TituloAhorroRedondeo; set => SetProperty(ref _TituloAhorroRedondeo, value); }
        public string FactorMultiplicador { get => _FactorMultiplicador; set => SetProperty(ref _FactorMultiplicador, value); }
        public string TarjetasAsociadas { get => _TarjetasAsociadas; set => SetProperty(ref _TarjetasAsociadas, value); }
        public string FechaInicioAportacionRedondeo { get => _FechaInicioAportacionRedondeo; set => SetProperty(ref _FechaInicioAportacionRedondeo, value); }


        #endregion



        /// <summary>
        /// Returns null; this screen's analytics data is built in ResumenReanudarMetaAdobe.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void ResumenReanudarMetaAdobe()
        {

            // Sends the fixed section path for resuming a goal, plus product and process data
            // taken from the arguments' Flat object when present; step and status are sent empty.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("mis finanzas", "mis metas", "reanudar meta", "resumen operacion", "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessStep("")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("reanudar meta")
                    .WithProcessStatus("")
                    .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .Build()
                );
        }
    }
}
