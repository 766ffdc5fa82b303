/*
 * Runs a wizard screen that moves money from one fund held in a fund account to another fund. The
 * user picks an account, then an origin fund from that account's transferable positions, then a
 * destination fund from a family catalogue split into two tabs, then a partial or total amount,
 * and finally requests a simulation. Initialize loads the accounts, can preselect an account and
 * origin fund from the input arguments, and loads the destination catalogue. Each selection setter
 * resets or unlocks the later steps and re-evaluates TraspasarFondoCommand's CanExecute. The four
 * step sections are exclusive: setting one Expanded flag to true collapses the other three. A
 * successful simulation is mapped into an item view model and passed to the detail screen.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoInversionViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionViewModelArgs>
    {
        /// <summary>
        /// Analytics properties whose TransactionId is reused by both tracking calls and by the
        /// detail screen arguments; Initialize assigns it before any step can advance, so the
        /// tracking methods can dereference it.
        /// </summary>
        private PropiedadesFlat _flat;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;


        /// <summary>
        /// Last position response for the selected account, overwritten each time funds are
        /// reloaded for a new account.
        /// </summary>
        private GetPosicionesCuentaFondoResponse result;
        /// <summary>
        /// Separate list holding the same FondoItemViewModel instances as Fondos, taken right after
        /// mapping, so a later reassignment of Fondos leaves it unchanged.
        /// </summary>
        private List<FondoItemViewModel> _fondos;

        /// <summary>
        /// Catalogue response that both tab sources below are built from.
        /// </summary>
        private  GetFondosResponse resultDestino;
        /// <summary>
        /// Families holding only the funds whose EsFondoTalvotix is true; copied into Familias when
        /// that tab is chosen.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> FondosTalvotix { get; set; }
        /// <summary>
        /// The same families holding only the funds whose flag is false; a family is kept even when
        /// none of its funds qualify, so it can appear empty.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> OtrasGestoras { get; set; }

        #region contructor
        public TraspasarFondoInversionViewModel()
        {

        }
        #endregion contructor

        #region metodos
        /// <summary>
        /// The order matters: base initialization first, then _flat so tracking has a transaction
        /// id, then accounts; with no accounts it alerts and leaves, and the finally still clears
        /// IsBusy on that early return.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Without an incoming Flat a fresh one with a default process origin is used, so
                // _flat is never null afterwards.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat()
                {
                    ProcessOrigin = "todas las operativas",
                };
                await LoadData();

                // Cuentas stays null when LoadData found no qualifying product, because LoadData
                // only assigns it for a non-empty list.
                if ((Cuentas == null) || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas", "", GetLocalizedSharedText("Ok"));
                    // Navigates back to the root presentation and returns, so no funds or
                    // catalogue are loaded.
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                    return;
                }

                else
                {
                    // Enabled whenever there is at least one account; the single-account branch
                    // below locks it again.
                    CuentaEnabled = true;
                }

                // An account number passed in the arguments takes precedence over the
                // single-account auto-pick; if no account matches, CuentaSeleccionada ends up null
                // and the fund load below is skipped.
                if (!string.IsNullOrEmpty(InputParameter?.CuentaNumber))
                {
                    CuentaSeleccionada = Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).FirstOrDefault();
                    // ToList forces the lazy Select to run, which is what actually sets IsSelected
                    // on the matching accounts; without it the lambda would never execute.
                    Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).Select(c => { c.IsSelected = true; return c; }).ToList();
                    // Advances to the origin-fund step exactly as the Next button would: enables
                    // and expands that section and tracks step 1.
                    await SiguienteCuentaCommand.ExecuteAsync(null);
                }
                else if (Cuentas.Count() == 1)
                {
                    // With exactly one account it is chosen automatically and the account selector
                    // is disabled.
                    CuentaSeleccionada = Cuentas[0];
                    CuentaEnabled = false;
                    await SiguienteCuentaCommand.ExecuteAsync(null);
                }

                // Funds are only loaded here when an account was chosen above; otherwise they load
                // later through SeleccionarCuentaCommand.
                if (CuentaSeleccionada != null)
                {
                    await LoadFondosCuentaSeleccionada();

                    if (!string.IsNullOrEmpty(InputParameter?.FondoNumber) && Fondos != null && Fondos.Any())
                    {
                        // Where plus Select plus FirstOrDefault stops enumerating at the first
                        // match, so only that one fund gets Seleccionado set; with no match
                        // FondoSeleccionado becomes null.
                        FondoSeleccionado = Fondos.Where(f => f.ClaveValor == InputParameter.FondoNumber).Select(f => { f.Seleccionado = true; return f; }).FirstOrDefault();

                    }
                }

                // The catalogue is loaded whether or not an account is chosen; setting
                // CuentaSeleccionada ran Reset, which clears both tab flags, so the tab opened
                // next depends on that.
                await LoadFondosDestino();

            }
            catch (Exception ex)
            {
                // Any failure in the steps above is routed to the shared handler; IsBusy is still
                // cleared by the finally.
                await base.HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills Cuentas from the global position, asking only for one product type and then
        /// keeping the accounts that qualify for a transfer.
        /// </summary>
        private async Task LoadData()
        {
            var _posicionGlobalManager = MvvmCross.Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();

            var mis_productos_filter = await _posicionGlobalManager.ObtenerProductosPorTipo(tiposProducto: new string[] { "Inversion_FONDOS" });

            if (mis_productos_filter != null &&
                mis_productos_filter.Inversion != null &&
                mis_productos_filter.Inversion.Fondos != null &&
                mis_productos_filter.Inversion.Fondos.Any())
            {
                // Keeps accounts of class "CI" that are operable, not hidden and whose number
                // starts with "41" or "44"; for example a hidden "4412…" account and a visible
                // "4012…" account are both dropped.
                var todosProductos = mis_productos_filter.Inversion.Fondos.Where(c => c.ClaseCuenta == "CI" &&
                                                                                       c.EsOperable && !c.Oculto &&
                                                                                       (c.Numero.StartsWith("41") || c.Numero.StartsWith("44"))).ToList();

                if (todosProductos != null && todosProductos.Any())
                {
                    Cuentas = MappingCuentaFondosItemViewModel(todosProductos);
                }
            }
        }

        /// <summary>
        /// Requests the fund catalogue for the transfer origin, builds both tab sources from the
        /// same families, then opens the tab indicated by TabOtrasGestorasSeleccionado.
        /// </summary>
        private async Task LoadFondosDestino()
        {

            var _statusService = MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>();

            var getFondosRequest = new GetFondosRequest
            {
                BancaPrivada = false,
                FondosCliente = false,
                OrigenLlamada = OrigenLlamadaGetFondos.TrapasoFondos,
                Mifid = false,
            };

            GetFondosResponse result = await _statusService.ObtenerFondos(getFondosRequest);

            resultDestino = result;

            // FondosTalvotix is only rebuilt when the response has at least one family.
            if (resultDestino != null && resultDestino.FondosFamilias.Any())
            {
                FondosTalvotix = MappingFondosFamilias(resultDestino.FondosFamilias.ToList(), true);
            }
            // Each MappingFondosFamilias call creates new family and fund objects, so the two tabs
            // never share selection state or displayed names.
            OtrasGestoras = MappingFondosFamilias(resultDestino.FondosFamilias.ToList(), false);

            // Running the tab command, rather than assigning Familias directly, also clears
            // destination and amount state.
            if (TabOtrasGestorasSeleccionado)
            {
                await SeleccionarTabOtrasGestorasCommand.ExecuteAsync(null);
            }
            else
            {
                await SeleccionarTabFondosTalvotixCommand.ExecuteAsync(null);
            }
        }

        /// <summary>
        /// Loads the selected account's positions and keeps only those that allow a transfer;
        /// NodataFondos is cleared first so a previous empty account does not leave its message
        /// showing.
        /// </summary>
        private async Task LoadFondosCuentaSeleccionada()
        {
            var _statusService = MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>();
            NodataFondos = false;
            result = await _statusService.ObtenerPosicionesCuentaFondo(CuentaSeleccionada.Numero);

            // A null response or null fund list gives a null list here, which falls into the
            // no-data branch below.
            var posicionesFlitradas = result?.Fondos?.Where(f => f.PermiteTraspaso).ToList();

            if (posicionesFlitradas != null && posicionesFlitradas.Any())
            {
                Fondos = MappingFondos(posicionesFlitradas);
                // Shallow copy: the list is new but the items are the same objects, so
                // Seleccionado changes show in both.
                _fondos = new List<FondoItemViewModel>(Fondos);
                if (Fondos == null || !Fondos.Any())
                {
                    NodataFondos = true;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
            }
            else
            {
                // Fondos is set to null, not to an empty list, when there is nothing transferable.
                Fondos = null;
                NodataFondos = true;
                NoDataStr = GetLocalizedText("NoDataStr");
            }
        }

        /// <summary>
        /// One CuentaFondoItemViewModel per DTO, in input order; an empty input gives an empty
        /// list.
        /// </summary>
        private List<CuentaFondoItemViewModel> MappingCuentaFondosItemViewModel(List<PosicionGlobalCuentaFondosPerfiladaDto> todosProductos)
        {
            List<CuentaFondoItemViewModel> cuentaItemViewModels = new List<CuentaFondoItemViewModel>();
            foreach (var item in todosProductos)
            {
                var cuentaItemViewModel = new CuentaFondoItemViewModel(item);
                cuentaItemViewModels.Add(cuentaItemViewModel);
            }

            return cuentaItemViewModels;
        }

        /// <summary>
        /// Turns each transferable position into a selectable row; every row shares this view
        /// model's SeleccionarFondoCommand, so tapping it runs ExecuteSeleccionarFondoCommand with
        /// that row.
        /// </summary>
        private List<FondoItemViewModel> MappingFondos(List<PosicionCuentaFondoDto> fondoFamiliasDtos)
        {
            List<FondoItemViewModel> fondoItemViewModels = new List<FondoItemViewModel>();
            foreach (var item in fondoFamiliasDtos)
            {
                FondoItemViewModel fondoItemViewModel = new FondoItemViewModel();
                fondoItemViewModel.ClaveValor = item.CodigoValor;
                fondoItemViewModel.CodigoISIN = item.CodigoISIN;
                fondoItemViewModel.Nombre = item.Nombre;
                fondoItemViewModel.SaldoPatrimonial = new AmountViewModel(Convert.ToDouble(item.Saldo), "€");

                fondoItemViewModel.SaldoPatrimonialStr = GetLocalizedText("SaldoPatrimonial");
                // Rows start unselected; Initialize or the select command sets the flag
                // afterwards.
                fondoItemViewModel.Seleccionado = false;
                // Sostenible reflects only whether the source value is present, not what that
                // value is.
                fondoItemViewModel.Sostenible = item.Sostenible.HasValue;
                fondoItemViewModel.SeleccionarFondoCommand = this.SeleccionarFondoCommand;

                fondoItemViewModels.Add(fondoItemViewModel);
            }


            return fondoItemViewModels;
        }

        /// <summary>
        /// Builds one entry per family, in input order, keeping only the funds whose
        /// EsFondoTalvotix equals esFondoTalvotix; every entry shares this view model's
        /// VerFondosCommand and EliminarFondoSeleccionadoCommand and starts with no displayed fund
        /// name.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> MappingFondosFamilias(List<FondoFamiliasDto> fondoFamiliasDtos, bool esFondoTalvotix)
        {
            List<CompraFondoInversionFamiliasViewModel> compraFondoInversionFamiliasViewModels = new List<CompraFondoInversionFamiliasViewModel>();


            // Placeholder shown wherever an optional figure is missing.
            var nullItem = "-";
            foreach (var item in fondoFamiliasDtos)
            {
                var compraFondoInversionFamiliasViewModel = new CompraFondoInversionFamiliasViewModel();

                compraFondoInversionFamiliasViewModel.Familia = item.Familia;
                compraFondoInversionFamiliasViewModel.NombreFondoSeleccionado = string.Empty;
                compraFondoInversionFamiliasViewModel.VerFondosCommand = VerFondosCommand;
                compraFondoInversionFamiliasViewModel.EliminarFondoSeleccionadoCommand = EliminarFondoSeleccionadoCommand;
                compraFondoInversionFamiliasViewModel.FondoValores = new List<FondoItemViewModel>();

                // Families with no matching fund still get an empty FondoValores list and are
                // still added below.
                var fondosItems = item.FondoValores.Where(f => f.EsFondoTalvotix == esFondoTalvotix).ToList();
                if (fondosItems != null && fondosItems.Any())
                {
                    foreach (var fondo in fondosItems)
                    {
                        if (fondo.EsFondoTalvotix == esFondoTalvotix)
                        {
                            var fondoItemViewModel = new FondoItemViewModel();
                            fondoItemViewModel.ClaveValor = fondo.ClaveValor;

                            fondoItemViewModel.CodificacionFamiliaCatalogo = fondo.CodificacionFamiliaCatalogo;
                            fondoItemViewModel.CodigoISIN = fondo.CodigoISIN;
                            fondoItemViewModel.ComisionCustodia = fondo.ComisionCustodia;
                            fondoItemViewModel.ComisionReembolso = fondo.ComisionReembolso;
                            fondoItemViewModel.ComisionSuscripcion = fondo.ComisionSuscripcion;
                            fondoItemViewModel.DatosGenerales = fondo.DatosGenerales;
                            fondoItemViewModel.DatosHistoricos = fondo.DatosHistoricos;
                            fondoItemViewModel.DatosRentabilidadActual = fondo.DatosRentabilidadActual;
                            fondoItemViewModel.DescripcionFamilia = fondo.DescripcionFamilia;

                            fondoItemViewModel.EsFondoTalvotix = fondo.EsFondoTalvotix;

                            fondoItemViewModel.Familia = fondo.Familia;

                            fondoItemViewModel.FechaCambioPoliticaInversion = fondo.FechaCambioPoliticaInversion;
                            fondoItemViewModel.FechaDesdeExencionDeComisionReembolso = fondo.FechaDesdeExencionDeComisionReembolso;
                            fondoItemViewModel.FechaDesdeExencionDeComisionSuscripcion = fondo.FechaDesdeExencionDeComisionSuscripcion;
                            fondoItemViewModel.FechaHastaExencionDeComisionReembolso = fondo.FechaHastaExencionDeComisionReembolso;
                            fondoItemViewModel.FechaHastaExencionDeComisionSuscripcion = fondo.FechaHastaExencionDeComisionSuscripcion;

                            fondoItemViewModel.NivelRiesgo = fondo.NivelRiesgo;

                            fondoItemViewModel.Nombre = fondo.Nombre;
                            fondoItemViewModel.NombreFondoCatalogo = fondo.NombreFondoCatalogo;
                            fondoItemViewModel.TipoFondo = fondo.TipoFondo;
                            fondoItemViewModel.TipoGestora = fondo.TipoGestora;
                            fondoItemViewModel.TooltipInformacion = fondo.TooltipInformacion;
                            fondoItemViewModel.TramosComisionRembolso = fondo.TramosComisionRembolso;

                            fondoItemViewModel.Volatilidad = fondo.Volatilidad;
                            // Marks an investment-policy change whenever the tooltip carries a
                            // date.
                            fondoItemViewModel.IsCambioPoliticaInversora = fondo.TooltipInformacion.Fecha != null;

                            fondoItemViewModel.ImporteMinimoSuscripcion = fondo.DatosGenerales.ImporteMinimoSuscripcion;
                            // The initial minimum can be null; the FondoDestinoSeleccionado setter
                            // falls back to the general minimum in that case.
                            fondoItemViewModel.ImporteMinimoSuscripcionInicial = fondo?.DatosGenerales?.ImporteMinimoSuscripcionInicial;
                            fondoItemViewModel.ImporteMinimoSuscripcionInicialTitle = GetLocalizedText("ImporteMinimoSuscripcionInicial");

                            // Formatted with the current culture plus " €", for example 12.34
                            // becomes "12.34 €"; a null value gives "-".
                            fondoItemViewModel.ValorLiquidativoStr = fondo.DatosGenerales.ValorLiquidativo != null ? $"{fondo.DatosGenerales.ValorLiquidativo} €" : nullItem;
                            // Null when the fund has no quote date, otherwise day/month/year.
                            fondoItemViewModel.FechaCotizacionStr = fondo.DatosGenerales.FechaCotizacion?.ToString("dd/MM/yyyy");


                            // A missing volatility still carries the unit, giving "- %".
                            fondoItemViewModel.VolatilidadStr = fondo.Volatilidad != null ? $"{fondo.Volatilidad} %" : nullItem + " %";

                            // Risk is shown on a scale of seven, for example a level of 4 gives
                            // "4/7".
                            fondoItemViewModel.NivelRiesgoStr = $"{fondo.NivelRiesgo }/7";
                            fondoItemViewModel.VolatilidadTitle = GetLocalizedText("Volatilidad");
                            fondoItemViewModel.NivelRiesgoTitle = GetLocalizedText("NivelRiesgo");

                            fondoItemViewModel.EjercicioStr = GetLocalizedText("AnoActual");

                            // Year labels are computed from the clock when mapping: with current
                            // year Y the five labels use Y-1 through Y-5, and the previous-year
                            // label and the first-year label both use Y-1.
                            fondoItemViewModel.TaeHistoricoAnioAnteriorStr = String.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 1);
                            fondoItemViewModel.RentabilidadTae1AnioStr = String.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 1);
                            fondoItemViewModel.RentabilidadTae2AnioStr = String.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 2);
                            fondoItemViewModel.RentabilidadTae3AnioStr = String.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 3);
                            fondoItemViewModel.RentabilidadTae4AnioStr = String.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 4);
                            fondoItemViewModel.RentabilidadTae5AnioStr = String.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 5);

                            // Current returns are shown as their raw text, or "-" when absent; no
                            // unit is appended.
                            fondoItemViewModel.Rentabilidad1MesStr = fondo.DatosRentabilidadActual.Rentabilidad1Mes != null ? $"{fondo.DatosRentabilidadActual.Rentabilidad1Mes}" : nullItem;
                            fondoItemViewModel.Rentabilidad3MesesStr = fondo.DatosRentabilidadActual.Rentabilidad3Meses != null ? $"{fondo.DatosRentabilidadActual.Rentabilidad3Meses}" : nullItem;
                            fondoItemViewModel.Rentabilidad12MesesStr = fondo.DatosRentabilidadActual.Rentabilidad12Meses != null ? $"{fondo.DatosRentabilidadActual.Rentabilidad12Meses}" : nullItem;
                            fondoItemViewModel.RentabilidadActualStr = fondo.DatosRentabilidadActual.RentabilidadActual != null ? $"{fondo.DatosRentabilidadActual.RentabilidadActual}" : nullItem;

                            fondoItemViewModel.RentabilidadTae3AniosStr = fondo.DatosRentabilidadActual.RentabilidadTae3Anios != null ? $"{fondo.DatosRentabilidadActual.RentabilidadTae3Anios}" : nullItem;
                            fondoItemViewModel.RentabilidadTae5AniosStr = fondo.DatosRentabilidadActual.RentabilidadTae5Anios != null ? $"{fondo.DatosRentabilidadActual.RentabilidadTae5Anios}" : nullItem;


                            // Yearly historical returns pair with the year labels above, for
                            // example RentabilidadTae2Anio goes with the Y-2 label.
                            fondoItemViewModel.RentabilidadTae1Anio = fondo.DatosHistoricos.RentabilidadTae1Anio != null ? $"{fondo.DatosHistoricos.RentabilidadTae1Anio}" : nullItem;
                            fondoItemViewModel.RentabilidadTae2Anio = fondo.DatosHistoricos.RentabilidadTae2Anio != null ? $"{fondo.DatosHistoricos.RentabilidadTae2Anio}" : nullItem;
                            fondoItemViewModel.RentabilidadTae3Anio = fondo.DatosHistoricos.RentabilidadTae3Anio != null ? $"{fondo.DatosHistoricos.RentabilidadTae3Anio}" : nullItem;
                            fondoItemViewModel.RentabilidadTae4Anio = fondo.DatosHistoricos.RentabilidadTae4Anio != null ? $"{fondo.DatosHistoricos.RentabilidadTae4Anio}" : nullItem;
                            fondoItemViewModel.RentabilidadTae5Anio = fondo.DatosHistoricos.RentabilidadTae5Anio != null ? $"{fondo.DatosHistoricos.RentabilidadTae5Anio}" : nullItem;

                            fondoItemViewModel.Sostenible = fondo.Sostenible.HasValue;

                            compraFondoInversionFamiliasViewModel.FondoValores.Add(fondoItemViewModel);
                        }

                    }
                }

                compraFondoInversionFamiliasViewModel.FondoValores = compraFondoInversionFamiliasViewModel.FondoValores;

                compraFondoInversionFamiliasViewModels.Add(compraFondoInversionFamiliasViewModel);
            }

            return compraFondoInversionFamiliasViewModels;
        }
        /// <summary>
        /// Copies the name, URL and acceptance flag of each document in input order; an empty
        /// sequence gives an empty list.
        /// </summary>
        private List<DocumentoFondoViewModel> MappingDocumentos(IEnumerable<DocumentoFondoDto> documentos)
        {
            List<DocumentoFondoViewModel> lista = new List<DocumentoFondoViewModel>();
            foreach (var doc in documentos)
            {
                DocumentoFondoViewModel documentoFondoViewModel = new DocumentoFondoViewModel()
                {
                    Nombre = doc.Nombre,
                    URL = doc.Url,
                    RequiereAceptacionCliente = doc.RequiereAceptacionCliente,
                };
                lista.Add(documentoFondoViewModel);
            }

            return lista;
        }

        #endregion metodos

        #region cuenta
        public List<CuentaFondoItemViewModel> Cuentas
        {
            get
            {
                return cuentas;
            }
            set
            {
                SetProperty(ref cuentas, value);
            }
        }

        /// <summary>
        /// Any change of account invalidates every later step through Reset, even when the same
        /// account is assigned again.
        /// </summary>
        public CuentaFondoItemViewModel CuentaSeleccionada
        {
            get
            {
                return cuentaSeleccionada;
            }
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                Reset();
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Clears the origin and destination selections, the amount texts, the later sections and
        /// both tab flags; going through the setters also clears ImporteMinimoOperacion and
        /// re-evaluates the dependent commands.
        /// </summary>
        private void Reset()
        {
            this.FondoSeleccionado = this.FondoDestinoSeleccionado = null;
            // The chained assignment sets ImporteMinimo, then ImporteStr, then Importe, and the
            // Importe setter then writes ImporteStr and validates again, which with an empty
            // amount changes nothing.
            this.Importe = this.ImporteStr = this.ImporteMinimo = string.Empty;
            this.FondoEnabled = this.FondoDestinoEnabled = this.ImporteEnabled = this.TabFondosTalvotixSeleccionado = this.TabOtrasGestorasSeleccionado = false;
        }


        List<CuentaFondoItemViewModel> cuentas;
        CuentaFondoItemViewModel cuentaSeleccionada;

        /// <summary>
        /// Created once on first access; it can run only while there is at least one account.
        /// </summary>
        public IMvxAsyncCommand<CuentaFondoItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaFondoItemViewModel>(
            async (CuentaFondoItemViewModel cuenta) =>
            {
                await ExecuteSeleccionarCuentaCommand(cuenta);
            },
            (CuentaFondoItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand()
        );
        private IMvxAsyncCommand<CuentaFondoItemViewModel> _seleccionarCuentaCommand;


        /// <summary>
        /// Enabled only once an account is selected; the CuentaSeleccionada setter refreshes this.
        /// </summary>
        public IMvxAsyncCommand SiguienteCuentaCommand => _siguienteCuentaCommand ??= new MvxAsyncCommand(
           async () =>
           {
               await ExecuteSiguienteCuentaCommand();
           },
           () => CanExecuteSiguienteCuentaCommand()
       );
        private IMvxAsyncCommand _siguienteCuentaCommand;

        /// <summary>
        /// Keeps single selection by clearing IsSelected on every account before flagging the
        /// chosen one, then assigns it, which resets the later steps, and loads its funds under the
        /// busy indicator.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaFondoItemViewModel cuenta)
        {
            try
            {
                foreach (var item in Cuentas)
                {
                    item.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                IsBusy = true;
                await LoadFondosCuentaSeleccionada();

                // Partial becomes the amount mode for the freshly chosen account.
                ParcialSeleccionado = true;

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteSeleccionarCuentaCommand() => Cuentas != null && Cuentas.Any();

        /// <summary>
        /// Unlocks and expands the origin-fund section, which collapses the others through the
        /// FondoExpanded setter, and records step 1 in analytics.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                FondoEnabled = true;
                FondoExpanded = true;
                RegistrarCuentaSeleccionadaFlat();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteSiguienteCuentaCommand() => CuentaSeleccionada != null;


        bool cuentaEnabled;
        public bool CuentaEnabled
        {
            get
            { return cuentaEnabled; }
            set
            {
                SetProperty(ref cuentaEnabled, value);
            }
        }


        /// <summary>
        /// Setting true collapses the other three sections; setting false expands nothing, and
        /// because only true cascades the setters cannot recurse.
        /// </summary>
        bool cuentaExpanded;
        public bool CuentaExpanded
        {
            get
            {
                return cuentaExpanded;
            }
            set
            {
                SetProperty(ref cuentaExpanded, value);
                if (value)
                {
                    FondoExpanded = FondoDestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        #endregion cuenta

        #region fondo
        /// <summary>
        /// Transferable positions of the selected account, or null when it has none.
        /// </summary>
        public List<FondoItemViewModel> Fondos
        {
            get
            {
                return fondos;
            }
            set
            {
                SetProperty(ref fondos, value);
            }
        }
        List<FondoItemViewModel> fondos;

        public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand ??= new MvxAsyncCommand<FondoItemViewModel>(
            async (FondoItemViewModel fondo) =>
            {
                await ExecuteSeleccionarFondoCommand(fondo);
            },
            (FondoItemViewModel fondo) => CanExecuteSeleccionarFondoCommand()
        );
        private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;


        public IMvxAsyncCommand SiguienteFondosCommand => _siguienteFondosCommand ??= new MvxAsyncCommand(
           async () =>
           {
               await ExecuteSiguienteFondosCommand();
           },
           () => CanExecuteSiguienteFondosCommand()
       );
        private IMvxAsyncCommand _siguienteFondosCommand;

        /// <summary>
        /// Keeps single selection among the account's funds; FondoSeleccionado must be assigned
        /// before the partial-tab command because that command reads its SaldoPatrimonial.
        /// </summary>
        private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
        {
            try
            {
                foreach (var item in Fondos)
                {
                    item.Seleccionado = false;
                }

                fondo.Seleccionado = true;
                FondoSeleccionado = fondo;

                // A new origin invalidates the amount and locks the destination and amount steps.
                this.Importe = this.ImporteStr = this.ImporteMinimo = string.Empty;
                this.FondoDestinoEnabled = this.ImporteEnabled = this.TabOtrasGestorasSeleccionado = false;
                // The tab command rebuilds Familias and, through ResetFamilias, clears
                // FondoDestinoSeleccionado.
                await SeleccionarTabFondosTalvotixCommand.ExecuteAsync(null);
                await SeleccionarTabParcialCommand.ExecuteAsync(null);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteSeleccionarFondoCommand() => true;

        /// <summary>
        /// Unlocks and expands the destination section, switches to partial mode and records step
        /// 2.
        /// </summary>
        private async Task ExecuteSiguienteFondosCommand()
        {
            try
            {

                FondoDestinoEnabled = true;
                FondoDestinoExpanded = true;
                await SeleccionarTabParcialCommand.ExecuteAsync(null);
                RegistrarFondoSeleccionadoFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// Enabled only once an origin fund is selected; the FondoSeleccionado setter refreshes
        /// this.
        /// </summary>
        private bool CanExecuteSiguienteFondosCommand() => FondoSeleccionado != null;

        FondoItemViewModel fondoSeleccionado;
        public FondoItemViewModel FondoSeleccionado
        {
            get
            {
                return fondoSeleccionado;
            }
            // Refreshes both commands that depend on an origin fund being chosen.
            set
            {
                SetProperty(ref fondoSeleccionado, value);
                SiguienteFondosCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }


        bool fondoEnabled;
        public bool FondoEnabled
        {
            get
            { return fondoEnabled; }
            set
            {
                SetProperty(ref fondoEnabled, value);
            }
        }


        bool fondoExpanded;
        public bool FondoExpanded
        {
            get
            {
                return fondoExpanded;
            }
            set
            {
                SetProperty(ref fondoExpanded, value);
                if (value)
                {
                    CuentaExpanded = FondoDestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        /// <summary>
        /// True when the selected account has no transferable positions; shown together with
        /// NoDataStr.
        /// </summary>
        bool nodataFondos;
        public bool NodataFondos
        {
            get
            {
                return nodataFondos;
            }
            set
            {
                SetProperty(ref nodataFondos, value);
            }
        }


        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> EliminarFondoSeleccionadoCommand => _eliminarFondoSeleccionadoCommand ??= new MvxAsyncCommand<CompraFondoInversionFamiliasViewModel>(
            async (CompraFondoInversionFamiliasViewModel param) =>
            {
                await ExecuteEliminarFondoSeleccionadoCommand(param);
            },
            (CompraFondoInversionFamiliasViewModel param) => CanExecuteEliminarFondoSeleccionadoCommand()
        );

        private IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> _eliminarFondoSeleccionadoCommand;


        /// <summary>
        /// Clears the destination, which also clears the minimum amount, and blanks the displayed
        /// name of the family given; fund Seleccionado flags are left as they are.
        /// </summary>
        private async Task ExecuteEliminarFondoSeleccionadoCommand(CompraFondoInversionFamiliasViewModel param)
        {
            try
            {
                FondoDestinoSeleccionado = null;

                // ToList forces the lazy Select so the name is actually cleared on every family
                // with the same Familia.
                Familias.Where(f => f.Familia == param.Familia).Select(f => { f.NombreFondoSeleccionado = String.Empty; return f; }).ToList();


            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteEliminarFondoSeleccionadoCommand() => true;



        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> VerFondosCommand => _verFondosCommand ??= new MvxAsyncCommand<CompraFondoInversionFamiliasViewModel>(
            async (CompraFondoInversionFamiliasViewModel familiaFondos) =>
            {
                await ExecuteVerFondosCommand(familiaFondos);
            },
            (CompraFondoInversionFamiliasViewModel familiaFondos) => CanExecuteVerFondosCommand()
        );
        private IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> _verFondosCommand;

        /// <summary>
        /// Opens the search screen for one family and waits for the chosen fund; for example, with
        /// destination X from family A, picking Y in family B clears all family names, makes Y the
        /// destination, clears the amount and shows Y's name on B.
        /// </summary>
        private async Task ExecuteVerFondosCommand(CompraFondoInversionFamiliasViewModel familiaFondos)
        {
            try
            {
                var args = new CompraFondoInversionBuscadorViewModelArgs()
                {
                    Fondos = familiaFondos,
                    FondoSeleccionado = FondoDestinoSeleccionado
                };
                var result = await _navigationService.Navigate<CompraFondoInversionBuscadorViewModel, CompraFondoInversionBuscadorViewModelArgs, FondoItemViewModel>(args);
                if (result != null)
                {
                    // Only a fund picked from another family clears the names shown on every
                    // family.
                    if (FondoDestinoSeleccionado?.Familia != familiaFondos.Familia)
                    {
                        ResetFamilias();
                    }
                }

                // A cancelled search keeps the current destination, so its name is re-applied
                // below.
                if (result == null && FondoDestinoSeleccionado != null)
                {
                    result = FondoDestinoSeleccionado;
                }
                else
                {

                    // Setting the destination recalculates the minimum amount; the amount step
                    // stays locked until SiguienteFondosDestinoCommand runs.
                    FondoDestinoSeleccionado = result;
                    this.Importe = this.ImporteStr = ImporteMinimo = string.Empty;
                    ImporteEnabled = false;

                }

                if (result != null)
                {
                    // Names only the family that matches both familiaFondos and the destination;
                    // cancelling in family B while the destination is from A changes no name.
                    ResetFamilias(familiaFondos, FondoDestinoSeleccionado);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteVerFondosCommand() => true;


        /// <summary>
        /// Without both arguments it clears every family's name and every fund's Seleccionado flag
        /// and drops the destination; with both it only writes the destination's name on the
        /// matching family.
        /// </summary>
        private void ResetFamilias(CompraFondoInversionFamiliasViewModel familiaFondos = null, FondoItemViewModel fondoSeleccionado = null)
        {
            if (fondoSeleccionado == null || familiaFondos == null)
            {
                // The null-conditional skips everything while Familias is null, and ToList forces
                // the lazy Select calls to run.
                Familias?.Select(f =>
                {
                    f.NombreFondoSeleccionado = string.Empty;
                    f.FondoValores?.Select(fv =>
                    {
                        fv.Seleccionado = false;
                        return fv;
                    }).ToList();
                    return f;

                }).ToList();

                // Clearing the destination also clears ImporteMinimoOperacion through its setter.
                FondoDestinoSeleccionado = null;
            }
            else
            {
                Familias?.Where(f => f.Familia == familiaFondos?.Familia && f.Familia == fondoSeleccionado?.Familia)?.
                                     Select(f =>
                {
                    f.NombreFondoSeleccionado = fondoSeleccionado.Nombre;
                    return f;
                }).ToList();
            }
        }

        /// <summary>
        /// List shown under the current tab; it is a new list each time, but its family objects are
        /// shared with FondosTalvotix or OtrasGestoras, so names and flags written on them persist
        /// in those sources.
        /// </summary>
        public List<CompraFondoInversionFamiliasViewModel> Familias
        {
            get
            {
                return familias;
            }
            set
            {
                SetProperty(ref familias, value);
            }
        }
        List<CompraFondoInversionFamiliasViewModel> familias;
        bool tabFondosTalvotixSeleccionado;
        public bool TabFondosTalvotixSeleccionado
        {
            get
            {
                return tabFondosTalvotixSeleccionado;
            }
            set
            {
                SetProperty(ref tabFondosTalvotixSeleccionado, value);
            }
        }

        bool tabOtrasGestorasSeleccionado;
        public bool TabOtrasGestorasSeleccionado
        {
            get
            {
                return tabOtrasGestorasSeleccionado;
            }
            set
            {
                SetProperty(ref tabOtrasGestorasSeleccionado, value);
            }
        }

        public IMvxAsyncCommand SeleccionarTabFondosTalvotixCommand => _seleccionarTabFondosTalvotixCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarTabFondosTalvotixCommand();
            },
            () => CanExecuteSeleccionarTabFondosTalvotixCommand()
        );
        private IMvxAsyncCommand _seleccionarTabFondosTalvotixCommand;

        public IMvxAsyncCommand SeleccionarTabOtrasGestorasCommand => _seleccionarTabOtrasGestorasCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarTabOtrasGestorasCommand();
            },
            () => CanExecuteSeleccionarTabOtrasGestorasCommand()
        );
        private IMvxAsyncCommand _seleccionarTabOtrasGestorasCommand;

        /// <summary>
        /// ResetFamilias runs against the list still shown, so the families being left are cleared
        /// and the destination is dropped before the new tab's families are shown.
        /// </summary>
        private async Task ExecuteSeleccionarTabFondosTalvotixCommand()
        {
            try
            {
                TabOtrasGestorasSeleccionado = false;
                TabFondosTalvotixSeleccionado = true;

                ResetFamilias();
                ImporteEnabled = false;
                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;


                // If FondosTalvotix is null the List constructor throws ArgumentNullException,
                // which the catch passes to HandleTalvotixError.
                Familias = new List<CompraFondoInversionFamiliasViewModel>(FondosTalvotix);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteSeleccionarTabFondosTalvotixCommand() => true;

        /// <summary>
        /// Same steps as the other tab, with the flags swapped and OtrasGestoras as the source.
        /// </summary>
        private async Task ExecuteSeleccionarTabOtrasGestorasCommand()
        {
            try
            {
                TabFondosTalvotixSeleccionado = false;
                TabOtrasGestorasSeleccionado = true;

                ResetFamilias();
                ImporteEnabled = false;
                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;

                Familias = new List<CompraFondoInversionFamiliasViewModel>(OtrasGestoras);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTabOtrasGestorasCommand() => true;
        #endregion fondo

        #region fondo destino
        public IMvxAsyncCommand SiguienteFondosDestinoCommand => _siguienteFondosDestinoCommand ??= new MvxAsyncCommand(
           async () =>
           {
               await ExecuteSiguienteFondosDestinoCommand();
           },
           () => CanExecuteSiguienteFondosDestinoCommand()
       );
        private IMvxAsyncCommand _siguienteFondosDestinoCommand;

        /// <summary>
        /// Unlocks and expands the amount section and starts from an empty amount.
        /// </summary>
        private async Task ExecuteSiguienteFondosDestinoCommand()
        {
            try
            {
                ImporteEnabled = true;
                ImporteExpanded = true;

                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// Enabled only once a destination fund is selected.
        /// </summary>
        private bool CanExecuteSiguienteFondosDestinoCommand() => FondoDestinoSeleccionado != null;


        FondoItemViewModel fondoDestinoSeleccionado;
        public FondoItemViewModel FondoDestinoSeleccionado
        {
            get
            {
                return fondoDestinoSeleccionado;
            }
            set
            {
                // Refreshes the commands that depend on a destination, then derives the minimum
                // amount from it.
                SetProperty(ref fondoDestinoSeleccionado, value);
                SiguienteFondosDestinoCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();

                if (value != null)
                {
                    // The initial-subscription minimum wins when present; for example an initial
                    // minimum of null and a general minimum of 10 gives 10 €, while 1000 and 10
                    // gives 1000 €.
                    decimal minimo = value.ImporteMinimoSuscripcionInicial.GetValueOrDefault(value.ImporteMinimoSuscripcion);
                    ImporteMinimoOperacion = new AmountViewModel(Convert.ToDouble(minimo), "€");
                }
                else
                {
                    // With no destination there is no minimum, which ValidarImporteMinimo treats
                    // as nothing to enforce.
                    ImporteMinimoOperacion = null;
                }

            }
        }


        bool fondoDestinoEnabled;
        public bool FondoDestinoEnabled
        {
            get
            {
                return fondoDestinoEnabled;
            }
            set
            {
                SetProperty(ref fondoDestinoEnabled, value);
            }
        }


        /// <summary>
        /// Exclusive like the other sections: setting true collapses the other three.
        /// </summary>
        bool fondoDestinoExpanded;
        public bool FondoDestinoExpanded
        {
            get
            {
                return fondoDestinoExpanded;
            }
            set
            {
                SetProperty(ref fondoDestinoExpanded, value);
                if (value)
                {
                    CuentaExpanded = FondoExpanded = ImporteExpanded = false;
                }
            }
        }

        #endregion fondo destino

        #region importe
        public IMvxAsyncCommand SeleccionarTabParcialCommand => _seleccionarTabParcialCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarTabParcialCommand();
            },
            () => CanExecuteSeleccionarTabParcialCommand()
        );
        private IMvxAsyncCommand _seleccionarTabParcialCommand;

        public IMvxAsyncCommand SeleccionarTabTotalCommand => _seleccionarTabTotalCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarTabTotalCommand();
            },
            () => CanExecuteSeleccionarTabTotalCommand()
        );
        private IMvxAsyncCommand _seleccionarTabTotalCommand;

        /// <summary>
        /// The tab commands always set these two as a pair, one true and one false.
        /// </summary>
        bool parcialSeleccionado;
        bool totalSeleccionado;

        public bool ParcialSeleccionado
        {
            get
            {
                return parcialSeleccionado;
            }
            set
            {
                SetProperty(ref parcialSeleccionado, value);
            }
        }

        /// <summary>
        /// Refreshes the transfer command because total mode skips every amount check.
        /// </summary>
        public bool TotalSeleccionado
        {
            get
            {
                return totalSeleccionado;
            }
            set
            {
                SetProperty(ref totalSeleccionado, value);
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        string importe;
        /// <summary>
        /// Raw amount text as typed; for example "150" also shows "150 €" in ImporteStr, and each
        /// change re-validates the minimum and refreshes the transfer command.
        /// </summary>
        public string Importe
        {
            get
            {
                return importe;
            }
            set
            {
                SetProperty(ref importe, value);
                if (!string.IsNullOrEmpty(value))
                {
                    ImporteStr = value + " €";
                }
                else
                {
                    ImporteStr = string.Empty;
                }


                ValidarImporteMinimo();
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }

        }

        /// <summary>
        /// Sets the minimum-amount message, or clears it; with a minimum of 1000, "500" and "abc"
        /// both show the message while "1500" clears it.
        /// </summary>
        private void ValidarImporteMinimo()
        {
            // An empty amount or no origin fund leaves ImporteMinimo untouched, so callers clear
            // it themselves.
            if (!String.IsNullOrEmpty(Importe) && FondoSeleccionado != null)
            {
                if (Importe.IsValidDouble())
                {

                    // No minimum known, or an amount at or above it, clears the message and
                    // returns early.
                    if (ImporteMinimoOperacion == null || ImporteMinimoOperacion.Amount == null || Importe.ToDouble() >= ImporteMinimoOperacion.AmountValue)
                    {
                        ImporteMinimo = string.Empty;

                        return;
                    }
                }
                // Reached for both non-numeric text and amounts below the minimum.
                ImporteMinimo = String.Format(GetLocalizedText("ImporteMinimo"), ImporteMinimoOperacion?.AmountValue);
            }
           
        }
        string importeStr;
        public string ImporteStr
        {
            get
            {
                return importeStr;
            }
            set
            {
                SetProperty(ref importeStr, value);
            }
        }

        string importeMinimo;
        public string ImporteMinimo
        {
            get
            {
                return importeMinimo;
            }
            set
            {
                SetProperty(ref importeMinimo, value);
            }
        }

        /// <summary>
        /// Balance text for the current amount mode, built by the tab commands from the origin
        /// fund's balance.
        /// </summary>
        string importeInfo;
        public string ImporteInfo
        {
            get
            {
                return importeInfo;
            }
            set
            {
                SetProperty(ref importeInfo, value);
            }
        }

        /// <summary>
        /// The full origin balance in total mode, null in partial mode.
        /// </summary>
        AmountViewModel importeTotal;
        public AmountViewModel ImporteTotal
        {
            get
            {
                return importeTotal;
            }
            set
            {
                SetProperty(ref importeTotal, value);
            }
        }

        string saldoPatrimonial;
        public string SaldoPatrimonial
        {
            get
            {
                return saldoPatrimonial;
            }
            set
            {
                SetProperty(ref saldoPatrimonial, value);
            }
        }

        bool importeEnabled;
        public bool ImporteEnabled
        {
            get
            {
                return importeEnabled;
            }
            set
            {
                SetProperty(ref importeEnabled, value);
            }
        }

        /// <summary>
        /// Exclusive like the other sections: setting true collapses the other three.
        /// </summary>
        bool importeExpanded;
        public bool ImporteExpanded
        {
            get
            {
                return importeExpanded;
            }
            set
            {
                SetProperty(ref importeExpanded, value);
                if (value)
                {
                    CuentaExpanded = FondoExpanded = FondoDestinoExpanded = false;
                }
            }
        }

        /// <summary>
        /// Switches to partial mode; it needs FondoSeleccionado set, otherwise reading its balance
        /// throws and the catch handles it.
        /// </summary>
        private async Task ExecuteSeleccionarTabParcialCommand()
        {
            try
            {
                TotalSeleccionado = false;
                ParcialSeleccionado = true;

                ImporteInfo = String.Format(GetLocalizedText("Saldo"), FondoSeleccionado.SaldoPatrimonial);
                ImporteTotal = null;

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteSeleccionarTabParcialCommand() => true;
        /// <summary>
        /// Switches to total mode, shows the full balance and clears any typed amount; the
        /// simulation then uses the balance instead of Importe.
        /// </summary>
        private async Task ExecuteSeleccionarTabTotalCommand()
        {
            try
            {
                ParcialSeleccionado = false;
                TotalSeleccionado = true;

                ImporteInfo = String.Format(GetLocalizedText("ImporteStr"), FondoSeleccionado.SaldoPatrimonial);
                ImporteTotal = FondoSeleccionado.SaldoPatrimonial;
                Importe = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTabTotalCommand() => true;


        /// <summary>
        /// Minimum amount derived from the destination fund; every change refreshes the transfer
        /// command.
        /// </summary>
        AmountViewModel _importeMinimoOperacion;
        public AmountViewModel ImporteMinimoOperacion
        {
            get => _importeMinimoOperacion;
            set
            {
                SetProperty(ref _importeMinimoOperacion, value);

                TraspasarFondoCommand.RaiseCanExecuteChanged();

            }
        }
        #endregion importe

        #region traspasar
        public IMvxAsyncCommand TraspasarFondoCommand => _traspasarFondoCommand ??= new MvxAsyncCommand(
           async () =>
           {
               await ExecuteTraspasarFondoCommand();
           },
           () => CanExecuteTraspasarFondoCommand()
       );
        private IMvxAsyncCommand _traspasarFondoCommand;

        /// <summary>
        /// Asks the fund service to simulate the transfer; on success it maps the simulation into
        /// the detail arguments and navigates, and otherwise shows the first error message.
        /// </summary>
        private async Task ExecuteTraspasarFondoCommand()
        {
            try
            {
                IsBusy = true;
                #region traspasar fondo
                var _fondoService = MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>();
                // Partial mode parses the typed amount, total mode converts the origin balance;
                // for example a balance of 2500.75 in total mode sends 2500.75.
                var resultFondoTraspuesto = await _fondoService.SimularTraspasoFondo(
                    new SimularTraspasoFondoRequest
                    {
                        IdCuentaFondo = cuentaSeleccionada.Numero,
                        IdFondoOrigen = fondoSeleccionado.ClaveValor,
                        NombreFondoOrigen = FondoSeleccionado.Nombre,
                        IdFondoDestino = FondoDestinoSeleccionado.ClaveValor,
                        NombreFondoDestino = FondoDestinoSeleccionado.Nombre,
                        Importe = ParcialSeleccionado ? Importe.ToDecimal() : Convert.ToDecimal(FondoSeleccionado.SaldoPatrimonial.AmountValue),
                        NombreCreador = App.Usuario.NombreCompleto,
                        Tipo = ParcialSeleccionado
                        ? TipoTraspaso.Parcial
                        : TipoTraspaso.Total
                    });
                // Only a response without the error flag leads to the detail screen.
                if (!resultFondoTraspuesto.Error)
                {
                    // Passes on the same analytics transaction id and the operation id that the
                    // detail screen works with.
                    var args = new TraspasarFondoInversionDetalleViewModelArgs()
                    {
                        TransactionID = _flat.TransactionId,
                        IdOperacion = resultFondoTraspuesto.IdOperacion
                    };

                    // Commissions become euro amounts and the gestora order and settlement dates
                    // become day/month/year text, for both origin and destination.
                    args.Traspaso = new TraspasarFondoInversionItemViewModel()
                    {
                        CuentaNombre = CuentaSeleccionada.Alias,
                        CuentaNumero = CuentaSeleccionada.Numero,
                        FondoOrigenNumero = FondoSeleccionado.ClaveValor,
                        FondoOrigenNombre = FondoSeleccionado.Nombre,
                        FondoDestinoNombre = FondoDestinoSeleccionado.Nombre,
                        FondoDestinoNumero = FondoDestinoSeleccionado.ClaveValor,
                        ImporteAproximado = ParcialSeleccionado ? new AmountViewModel(Importe.ToDouble(), "€") : FondoSeleccionado.SaldoPatrimonial,
                        ComisionOrigen = new AmountViewModel(Convert.ToDouble(resultFondoTraspuesto.SimulacionOrigen.Comision), "€"),
                        ParticipacionesOrigen = resultFondoTraspuesto.SimulacionOrigen.Participaciones,
                        OrdenOrigen = resultFondoTraspuesto.SimulacionOrigen.FechaOperacionGestora.ToString("dd/MM/yyyy"),
                        SeAplicaOrigen = resultFondoTraspuesto.SimulacionOrigen.FechaLiquidacion.ToString("dd/MM/yyyy"),
                        ComisionDestino = new AmountViewModel(Convert.ToDouble(resultFondoTraspuesto.SimulacionDestino.Comision), "€"),
                        ParticipacionesDestino = resultFondoTraspuesto.SimulacionDestino.Participaciones,
                        OrdenDestino = resultFondoTraspuesto.SimulacionDestino.FechaOperacionGestora.ToString("dd/MM/yyyy"),
                        SeAplicaDestino = resultFondoTraspuesto.SimulacionDestino.FechaLiquidacion.ToString("dd/MM/yyyy"),
                        EnvioCuentas = resultFondoTraspuesto.RequiereDocumentoCuentasGlobales,
                        RequierePrecontractual = resultFondoTraspuesto.RequierePrecontractual,

                        DocumentosOrigen = MappingDocumentos(resultFondoTraspuesto.DocumentosExtraFondoOrigen),
                        DocumentosDestino = MappingDocumentos(resultFondoTraspuesto.DocumentosExtraFondoDestino),

                        #region avisos
                        TipoTraspaso = TotalSeleccionado ? TipoTraspasoExterno.Total : TipoTraspasoExterno.Parcial,
                        AvisoMifid = string.Join("\n", resultFondoTraspuesto.AvisoMifid.Parrafos),
                        #endregion avisos

                    };
                    // The detail screen receives the simulation; no transfer is created here.
                    await _navigationService.Navigate<TraspasarFondoInversionDetalleViewModel, TraspasarFondoInversionDetalleViewModelArgs>(args);
                }
                else
                {
                    // The first message from InfoError is shown as the dialog text.
                    await _navigationService.ShowConfirmationDialogAsync(
                            resultFondoTraspuesto?.InfoError?.Mensajes?.ElementAt(0),
                            title: GetLocalizedText("TituloError"),
                            okText: GetLocalizedText("VolverOperativa")
                        );
                }
                #endregion traspasar fondo

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Needs account, origin and destination, plus total mode or a partial amount below the
        /// balance and at or above the minimum; since &amp;&amp; binds tighter than ||, total mode
        /// alone passes. With balance 5000 and minimum 1000, "1000" passes and "999" and "5000"
        /// fail.
        /// </summary>
        private bool CanExecuteTraspasarFondoCommand()
        {
            return CuentaSeleccionada != null && FondoSeleccionado != null && FondoDestinoSeleccionado != null
                && (ParcialSeleccionado && !string.IsNullOrEmpty(Importe) && Importe.ToDouble() < FondoSeleccionado.SaldoPatrimonial.AmountValue 
                          && Importe.ToDouble() >= ImporteMinimoOperacion.AmountValue
                          || TotalSeleccionado);
        }
        #endregion traspasar fondo

        #region analytics
        /// <summary>
        /// Tracks step 1 of the transfer process for the selected account, marked as started, using
        /// the shared transaction id.
        /// </summary>
        private void RegistrarCuentaSeleccionadaFlat()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections("fondos", "traspaso", "1 seleccion cartera")
                   .WithProductType("fondos")
                   .WithProductCode(CuentaSeleccionada?.Numero)
                   .WithTransactionID(_flat.TransactionId)
                   .WithProcessStep("1")
                   .WithProcessType("contratacion")
                   .WithProcessName("traspaso fondos")
                   .WithProcessStatus("iniciado")
                   .WithProcessOrigin("pantalla principal fondos")
                   .WithEvent(1, _flat.TransactionId)
                   .Build());
        }

        /// <summary>
        /// Tracks step 2 with the origin fund's name and code, marked as in progress, using the
        /// same transaction id.
        /// </summary>
        private void RegistrarFondoSeleccionadoFlat()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections("fondos", "traspaso", "2 seleccion fondo importe")
                   .WithProductName(FondoSeleccionado?.Nombre)
                   .WithProductType("fondos")
                   .WithProductCode(FondoSeleccionado?.ClaveValor)
                   .WithTransactionID(_flat.TransactionId)
                   .WithProcessStep("2")
                   .WithProcessType("contratacion")
                   .WithProcessName("traspaso fondos")
                   .WithProcessStatus("en curso")
                   .WithProcessOrigin("pantalla principal fondos")
                   .WithEvent(2, _flat.TransactionId)
                   .Build());
        }
        #endregion analytics
    }
}
