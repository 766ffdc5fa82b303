/*
 * Sets up the fund purchase wizard. Initialize prepares the analytics properties, loads the data
 * and picks the starting step from the navigation arguments. LoadData keeps the operable, visible
 * CI accounts whose numbers start with 41 or 44, fetches every fund family in one request and
 * splits the families into the bank's funds and other managers' funds. When the arguments name an
 * account, that account is selected and the wizard moves on. When they name a fund, it is
 * preselected on its tab. The mapping methods turn the service DTOs into item view models with
 * display strings ready for binding.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Helpers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public partial class CompraFondoInversionViewModel : BaseReturnableWizardViewModel<CompraFondoInversionViewModelArgs>
    {
        /// <summary>
        /// Analytics properties shared by every step. They come from the arguments or are created
        /// here, and are later passed to the detail screen with the account alias added.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Holds the last GetFondos response fetched by LoadData.
        /// </summary>
        private GetFondosResponse result;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Families filtered to the bank's own funds. The bank tab command copies this list into
        /// Familias.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> FondosTalvotix { get; set; }
        /// <summary>
        /// Same families as FondosTalvotix but holding only funds from other managers; a family may
        /// end up with an empty FondoValores.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> OtrasGestoras { get; set; }
        public override async Task Initialize()
        {
            // Base initialization completes before the busy state is set.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A caller's Flat keeps its own origin. Without one, the origin defaults to "todas
                // las operativas".
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

                // LoadData must run first, because the checks below read Cuentas, which LoadData
                // fills.
                await LoadData();

                // With no qualifying accounts the user is told so and sent back to the root view,
                // and nothing else on this screen is set up.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas", "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint());
                    return;
                }
                CuentaEnabled = true;

                // A requested account is selected and marked, and the wizard jumps to the fund
                // step. If no account has that number, CuentaSeleccionada stays null.
                if (!string.IsNullOrEmpty(InputParameter?.CuentaNumber))
                {
                    CuentaSeleccionada = Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).FirstOrDefault();
                    Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).Select(c => { c.IsSelected = true; return c; }).ToList();
                    await SiguienteCuentaCommand.ExecuteAsync();
                }
                else if(Cuentas.Count() == 1)
                {
                    // With a single account it is chosen automatically and the account section is
                    // disabled, since there is nothing to pick.
                    CuentaSeleccionada = Cuentas[0];
                    CuentaEnabled = false;
                    await SiguienteCuentaCommand.ExecuteAsync();
                }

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

        private async Task LoadData()
        {
            // Asks the global position only for products of type Inversion_FONDOS.
            var productosPosicionGlobal = await MvvmCross.Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(new string[] { "Inversion_FONDOS" });
            if (productosPosicionGlobal != null)
            {
                if (productosPosicionGlobal.Inversion != null)
                {
                    if (productosPosicionGlobal.Inversion.Fondos != null && productosPosicionGlobal.Inversion.Fondos.Any())
                    {
                        // Keeps accounts of class CI that are operable and not hidden, with
                        // numbers starting with 41 or 44. Numbers starting "41…" and "44…" pass,
                        // and "43…" does not.
                        var todosProductos = productosPosicionGlobal.Inversion.Fondos
                            .Where(c => c.ClaseCuenta == "CI" && c.EsOperable && !c.Oculto && (c.Numero.StartsWith("41") || c.Numero.StartsWith("44")))
                            .ToList();

                        // Cuentas is assigned only here, so with no match it keeps its earlier
                        // value, which is null on the first load.
                        if (todosProductos != null && todosProductos.Any())
                        {
                            Cuentas = MappingCuentaFondosItemViewModel(todosProductos);
                        }
                    }
                }
            }

            // One request returns both the bank's funds and those of other managers; they are
            // split by EsFondoTalvotix in MappingFondosFamilias.
            var result = await MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerFondos(new GetFondosRequest { BancaPrivada = false, FondosCliente = false, OrigenLlamada = OrigenLlamadaGetFondos.CompraFondos, Mifid = false });
            // Stores the response in the field. The local variable of the same name hides the
            // field, so the explicit this is needed.
            this.result = result;
            if (result != null)
            {
                if (result.FondosFamilias != null && result.FondosFamilias.Any())
                {
                    // Both lists are mapped from the same DTOs. Each family appears in both,
                    // holding only its bank funds in one list and its other-manager funds in the
                    // other.
                    FondosTalvotix = MappingFondosFamilias(result.FondosFamilias.ToList(), true);
                    OtrasGestoras = MappingFondosFamilias(result.FondosFamilias.ToList(), false);
                    // Opens on the bank tab unless the other-managers flag is already true. Either
                    // way, Familias is filled here.
                    if (TabOtrasGestorasSeleccionado)
                    {
                        await SeleccionarTabOtrasGestorasCommand.ExecuteAsync();
                    }
                    else
                    {
                        await SeleccionarTabFondosTalvotixCommand.ExecuteAsync();
                    }

                    // Preselects a fund named by the arguments. The raw DTOs show which family
                    // holds it and whether it is the bank's, and the matching item is then looked
                    // up in the mapped list for that tab. An unknown fund number selects nothing.
                    if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.FondoNumber))
                    {
                        var fondoFamilia = result.FondosFamilias.Where(f => f.FondoValores.Any(f => f.ClaveValor == InputParameter.FondoNumber)).FirstOrDefault();
                        if (fondoFamilia != null)
                        {
                            if (fondoFamilia.FondoValores != null && fondoFamilia.FondoValores.Any())
                            {
                                var fondo = fondoFamilia.FondoValores.Where(f => f.ClaveValor == InputParameter.FondoNumber).FirstOrDefault();
                                if (fondo != null)
                                {
                                    if (fondo.EsFondoTalvotix)
                                    {
                                        // The item is taken from FondosTalvotix rather than built
                                        // from the DTO, so the selection is the same instance the
                                        // bank tab shows.
                                        FondoSeleccionado = FondosTalvotix.Where(f => f.FondoValores.Any(f => f.ClaveValor == InputParameter.FondoNumber)).FirstOrDefault()?.FondoValores?.Where(f => f.ClaveValor == InputParameter.FondoNumber).FirstOrDefault();
                                        // Only the flag changes here; Familias still holds
                                        // whichever tab was loaded above.
                                        TabOtrasGestorasSeleccionado = false;
                                    }
                                    else
                                    {
                                        // Switches Familias to the other managers' list before
                                        // selecting, so the selected item belongs to the tab on
                                        // screen. The switch first clears FondoSeleccionado
                                        // through ResetFamilias.
                                        await SeleccionarTabOtrasGestorasCommand.ExecuteAsync();
                                        FondoSeleccionado = OtrasGestoras.Where(f => f.FondoValores.Any(f => f.ClaveValor == InputParameter.FondoNumber)).FirstOrDefault()?.FondoValores?.Where(f => f.ClaveValor == InputParameter.FondoNumber).FirstOrDefault();
                                        TabOtrasGestorasSeleccionado = true;
                                    }
                                    // Keeps the two tab flags opposite to each other.
                                    TabFondosTalvotixSeleccionado = !TabOtrasGestorasSeleccionado;
                                    // The same update as ResetFamilias with both arguments: it
                                    // shows the fund's name on its family, reading the
                                    // fondoSeleccionado field that the property has just set.
                                    Familias?.Where(f => f.Familia == fondoFamilia?.Familia && f.Familia == fondoSeleccionado?.Familia)
                                        .Select(f => { f.NombreFondoSeleccionado = fondoSeleccionado.Nombre; return f; }).ToList();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one item per account DTO, keeping the service's order.
        /// </summary>
        private List<CuentaFondoItemViewModel> MappingCuentaFondosItemViewModel(List<PosicionGlobalCuentaFondosPerfiladaDto> todosProductos)
        {
            List<CuentaFondoItemViewModel> lista = new List<CuentaFondoItemViewModel>();
            foreach (var c in todosProductos)
            {
                CuentaFondoItemViewModel cuenta = new CuentaFondoItemViewModel(c);
                lista.Add(cuenta);
            }
            return lista;
        }

        /// <summary>
        /// Every family item gets this view model's VerFondos and EliminarFondoSeleccionado
        /// commands, so a tap on any family runs this screen's handlers.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> MappingFondosFamilias(List<FondoFamiliasDto> fondoFamiliasDtos, bool esFondoTalvotix)
        {
            var lista = new List<CompraFondoInversionFamiliasViewModel>();
            var notDisponedValue = "-";
            foreach (var fondoFamilia in fondoFamiliasDtos)
            {
                var CompraFondoInversionFamiliasViewModel = new CompraFondoInversionFamiliasViewModel
                {
                    Familia = fondoFamilia.Familia,
                    NombreFondoSeleccionado = string.Empty,
                    VerFondosCommand = VerFondosCommand,
                    EliminarFondoSeleccionadoCommand = EliminarFondoSeleccionadoCommand,
                    FondoValores = new List<FondoItemViewModel>()
                };
                // Splits funds by their EsFondoTalvotix flag. A family DTO with null FondoValores
                // makes Where throw here, which ends LoadData through Initialize's catch.
                var fondos = fondoFamilia.FondoValores.Where(f => f.EsFondoTalvotix == esFondoTalvotix).ToList();

                if (fondos != null && fondos.Any())
                {
                    foreach (var fondo in fondos)
                    {
                        if (fondo.EsFondoTalvotix == esFondoTalvotix)
                        {
                            // DatosGenerales, TooltipInformacion, DatosRentabilidadActual and
                            // DatosHistoricos are read without checks, so each fund DTO must have
                            // them. Missing values show as "-", or "- %" for volatility. The
                            // liquidation value gets " €", the date uses dd/MM/yyyy or stays null,
                            // and the risk level reads as n/7, so 4 gives "4/7".
                            // IsCambioPoliticaInversora is true when the tooltip has a date. The
                            // TAE labels format the localized text with the current year minus one
                            // to five, and the previous-year and one-year labels both use minus
                            // one.
                            var fondoItem = new FondoItemViewModel
                            {
                                ClaveValor = fondo.ClaveValor,
                                CodificacionFamiliaCatalogo = fondo.CodificacionFamiliaCatalogo,
                                CodigoISIN = fondo.CodigoISIN,
                                ComisionCustodia = fondo.ComisionCustodia,
                                ComisionReembolso = fondo.ComisionReembolso,
                                ComisionSuscripcion = fondo.ComisionSuscripcion,
                                DatosGenerales = fondo.DatosGenerales,
                                DatosHistoricos = fondo.DatosHistoricos,
                                DatosRentabilidadActual = fondo.DatosRentabilidadActual,
                                DescripcionFamilia = fondo.DescripcionFamilia,
                                EsFondoTalvotix = fondo.EsFondoTalvotix,
                                Familia = fondo.Familia,
                                FechaCambioPoliticaInversion = fondo.FechaCambioPoliticaInversion,
                                FechaDesdeExencionDeComisionReembolso = fondo.FechaDesdeExencionDeComisionReembolso,
                                FechaDesdeExencionDeComisionSuscripcion = fondo.FechaDesdeExencionDeComisionSuscripcion,
                                FechaHastaExencionDeComisionReembolso = fondo.FechaHastaExencionDeComisionReembolso,
                                FechaHastaExencionDeComisionSuscripcion = fondo.FechaHastaExencionDeComisionSuscripcion,
                                NivelRiesgo = fondo.NivelRiesgo,
                                Nombre = fondo.Nombre,
                                NombreFondoCatalogo = fondo.NombreFondoCatalogo,
                                TipoFondo = fondo.TipoFondo,
                                TipoGestora = fondo.TipoGestora,
                                TooltipInformacion = fondo.TooltipInformacion,
                                TramosComisionRembolso = fondo.TramosComisionRembolso,
                                Volatilidad = fondo.Volatilidad,
                                IsCambioPoliticaInversora = fondo.TooltipInformacion.Fecha.HasValue,
                                ImporteMinimoSuscripcion = fondo.DatosGenerales.ImporteMinimoSuscripcion,
                                ImporteMinimoSuscripcionInicial = fondo?.DatosGenerales?.ImporteMinimoSuscripcionInicial,
                                ImporteMinimoSuscripcionInicialTitle = GetLocalizedText("ImporteMinimoSuscripcionInicial"),
                                ValorLiquidativoStr = !fondo.DatosGenerales.ValorLiquidativo.HasValue ? notDisponedValue : $"{fondo.DatosGenerales.ValorLiquidativo} €",
                                FechaCotizacionStr = !fondo.DatosGenerales.FechaCotizacion.HasValue ? null : fondo.DatosGenerales.FechaCotizacion.Value.ToString("dd/MM/yyyy"),
                                VolatilidadStr = !fondo.Volatilidad.HasValue ? $"{notDisponedValue} %" : $"{fondo.Volatilidad} %",
                                NivelRiesgoStr = $"{ fondo.NivelRiesgo}/7",
                                VolatilidadTitle = GetLocalizedText("Volatilidad"),
                                NivelRiesgoTitle = GetLocalizedText("NivelRiesgo"),

                                EjercicioStr = GetLocalizedText("AnoActual"),
                                TaeHistoricoAnioAnteriorStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 1),
                                RentabilidadTae1AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 1),
                                RentabilidadTae2AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 2),
                                RentabilidadTae3AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 3),
                                RentabilidadTae4AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 4),
                                RentabilidadTae5AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 5),

                                Rentabilidad1MesStr = !fondo.DatosRentabilidadActual.Rentabilidad1Mes.HasValue ? notDisponedValue : $"{fondo.DatosRentabilidadActual.Rentabilidad1Mes.Value}",
                                Rentabilidad3MesesStr = !fondo.DatosRentabilidadActual.Rentabilidad3Meses.HasValue ? notDisponedValue : $"{fondo.DatosRentabilidadActual.Rentabilidad3Meses.Value}",
                                Rentabilidad12MesesStr = !fondo.DatosRentabilidadActual.Rentabilidad12Meses.HasValue ? notDisponedValue : $"{fondo.DatosRentabilidadActual.Rentabilidad12Meses.Value}",
                                RentabilidadActualStr = !fondo.DatosRentabilidadActual.RentabilidadActual.HasValue ? notDisponedValue : $"{fondo.DatosRentabilidadActual.RentabilidadActual.Value}",
                                RentabilidadTae3AniosStr = !fondo.DatosRentabilidadActual.RentabilidadTae3Anios.HasValue ? notDisponedValue : $"{fondo.DatosRentabilidadActual.RentabilidadTae3Anios.Value}",
                                RentabilidadTae5AniosStr = !fondo.DatosRentabilidadActual.RentabilidadTae5Anios.HasValue ? notDisponedValue : $"{fondo.DatosRentabilidadActual.RentabilidadTae5Anios.Value}",

                                RentabilidadTae1Anio = !fondo.DatosHistoricos.RentabilidadTae1Anio.HasValue ? notDisponedValue : $"{fondo.DatosHistoricos.RentabilidadTae1Anio.Value}",
                                RentabilidadTae2Anio = !fondo.DatosHistoricos.RentabilidadTae2Anio.HasValue ? notDisponedValue : $"{fondo.DatosHistoricos.RentabilidadTae2Anio.Value}",
                                RentabilidadTae3Anio = !fondo.DatosHistoricos.RentabilidadTae3Anio.HasValue ? notDisponedValue : $"{fondo.DatosHistoricos.RentabilidadTae3Anio.Value}",
                                RentabilidadTae4Anio = !fondo.DatosHistoricos.RentabilidadTae4Anio.HasValue ? notDisponedValue : $"{fondo.DatosHistoricos.RentabilidadTae4Anio.Value}",
                                RentabilidadTae5Anio = !fondo.DatosHistoricos.RentabilidadTae5Anio.HasValue ? notDisponedValue : $"{fondo.DatosHistoricos.RentabilidadTae5Anio.Value}",
                            };
                            CompraFondoInversionFamiliasViewModel.FondoValores.Add(fondoItem);
                        }
                    }
                }
                CompraFondoInversionFamiliasViewModel.FondoValores = CompraFondoInversionFamiliasViewModel.FondoValores;
                // A family is added even when no fund matched the filter.
                lista.Add(CompraFondoInversionFamiliasViewModel);
            }
            return lista;
        }
    }
}
