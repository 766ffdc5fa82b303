/*
 * Runs a four-step wizard that moves a position from an origin fund, identified by its entity and
 * participant account code, into a destination fund within one of the user's fund accounts: pick
 * an account, pick and describe the origin fund, pick a destination from two tabbed family lists,
 * then choose a total or partial amount. Initialize loads the eligible accounts and destination
 * families. It moves ahead on its own when an account is given or only one exists, and it restores
 * a finished selection when the input carries a chosen subclass. Each step has Enabled and
 * Expanded flags that act as an accordion, and the selection setters clear downstream state and
 * re-evaluate TraspasarFondoCommand. That command may first divert to a recommendation or subclass
 * screen; otherwise it simulates the transfer and opens a detail screen with the result. The
 * analytics context in _flat is filled when an account is selected and is sent with each step's
 * tracking call.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionViewModelArgs>
    {
        /// <summary>
        /// Analytics context shared by every tracking call and passed on to the detail screen; it
        /// comes from the input, or is created with a default ProcessOrigin when the input has
        /// none.
        /// </summary>
        private PropiedadesFlat _flat;

        /// <summary>
        /// Last destination-fund response; only LoadFondosDestino reads it.
        /// </summary>
        private GetFondosResponse resultDestino;
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #region Fondos Cartera

        /// <summary>
        /// Cached per-tab family lists, rebuilt on each destination load; the tab commands copy
        /// them into Familias, which the view shows.
        /// </summary>
        List<CompraFondoInversionFamiliasViewModel> FondosTalvotix { get; set; }
        List<CompraFondoInversionFamiliasViewModel> OtrasGestoras { get; set; }

        #endregion

        public TraspasarFondoExternoInversionViewModel()
        {            

        }

        /// <summary>
        /// Order matters here: _flat is assigned before any account can be selected because
        /// selecting one writes product data into it, and destination families load after the
        /// account step so the tab shown follows the tab flags that Reset leaves.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                _flat = InputParameter?.Flat;

                if (_flat == null)
                {
                    _flat = new PropiedadesFlat();

                    _flat.ProcessOrigin = "todas las operativas";
                }

                await LoadData();

                // With no eligible account the user is alerted and the screen closes instead of
                // showing an empty wizard.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas", "", GetLocalizedSharedText("Ok"));

                    await _navigationService.Close(this);

                    // The finally block below still clears IsBusy after this early return.
                    return;
                }

                CuentaEnabled = true;

                // An account number in the input preselects that account and opens the origin step
                // directly, skipping the manual account choice.
                if (!string.IsNullOrEmpty(InputParameter?.CuentaNumber))
                {
                    // Assigning CuentaSeleccionada runs its setter, which resets the later steps
                    // and tracks step 1.
                    CuentaSeleccionada = Cuentas.Where(c => c.Numero == InputParameter?.CuentaNumber).FirstOrDefault();

                    // Select is used only for its side effect of marking IsSelected; ToList forces
                    // it to run, since LINQ is lazy and would otherwise change nothing.
                    Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).Select(c => { c.IsSelected = true; return c; }).ToList();

                    // Opens the origin-fund section as if the user had confirmed the account.
                    await SiguienteCuentaCommand.ExecuteAsync();
                }
                else if (Cuentas.Count() == 1)
                {
                    // With exactly one account the same commands as a user tap are used, so the
                    // IsSelected flags, CuentaSeleccionada and the expanded section end up as they
                    // would after a manual choice.
                    await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);

                    await SiguienteCuentaCommand.ExecuteAsync();
                }

                // Loaded after the account handling; it fills both tab lists and shows the Otras
                // Gestoras tab only if its flag is already set, otherwise the Talvotix tab.
                await LoadFondosDestino();

                //Se ha seleccionado sugerencia o subclase del fondo
                if (InputParameter?.SubClaseSeleccionada != null)
                {
                    // While SubClaseSeleccionada is set, TraspasarFondoCommand skips the subclass
                    // screen and sends this subclass as the destination.
                    SubClaseSeleccionada = InputParameter.SubClaseSeleccionada;

                    // CuentaSeleccionada must be assigned before the funds because its setter runs
                    // Reset, which would null FondoOrigenSeleccionado and FondoDestinoSeleccionado
                    // if they were set first.
                    CuentaSeleccionada = InputParameter.CuentaSeleccionada;

                    FondoOrigenSeleccionado = InputParameter.FondoOrigen;

                    FondoDestinoSeleccionado = InputParameter.FondoDestino;

                    CodigoCuentaParticipe = InputParameter.CodigoCuentaParticipe;

                    // An Importe of 0 means a total transfer, matching the argument builders in
                    // TraspasarFondoCommand, which send 0 when the partial tab is off. The total
                    // tab formats both fund names into ImporteInfo, so it needs the funds assigned
                    // just above.
                    if (InputParameter.Importe == 0)
                    {
                        await SeleccionarTabTotalCommand.ExecuteAsync();
                    }
                    else
                    {
                        ParcialSeleccionado = true;

                        // The Importe setter on the next line rewrites ImporteStr with the same
                        // text; for example, an input amount of 1500 gives "1500 €".
                        ImporteStr = $"{InputParameter.Importe} €";

                        Importe = InputParameter.Importe.ToString();

                        ImporteTotal = new AmountViewModel(Convert.ToDouble(InputParameter.Importe), "€");
                    }

                    // Every step is enabled and collapsed, so the user lands on a completed
                    // summary that is ready to submit.
                    CuentaEnabled = true;

                    FondoOrigenEnabled = true;

                    FondoDestinoEnabled = true;

                    ImporteEnabled = true;

                    CuentaExpanded = false;

                    FondoOrigenExpanded = false;

                    FondoDestinoExpanded = false;

                    ImporteExpanded = false;

                    TraspasarFondoCommand.RaiseCanExecuteChanged();

                    // Entity and NIF are restored last; the Entidad setter re-evaluates both the
                    // origin next-step command and the transfer command.
                    Entidad = InputParameter.EntidadComercializadora;

                    ComercializadoraNIF = InputParameter.NifComercializadora;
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

        /// <summary>
        /// Rellenamos los datos de la seccion de cuentas
        /// </summary>
        private async Task LoadData()
        {
            // Resolved from the MvvmCross IoC container on each call.
            var posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();

            var dto = await posicionGlobalManager.ObtenerProductosPorTipo("Inversion_FONDOS");

            if (dto != null && dto.Inversion != null && dto.Inversion.Fondos != null && dto.Inversion.Fondos.Any())
            {
                // Only accounts with ClaseCuenta "CI" that are operable, not hidden and numbered
                // starting with "41" or "44" are offered. If none match, Cuentas keeps its
                // previous value, null at first, which makes Initialize alert and close.
                var cuentas = dto.Inversion.Fondos.Where(c => c.ClaseCuenta == "CI" && c.EsOperable && !c.Oculto && (c.Numero.StartsWith("41") || c.Numero.StartsWith("44"))).ToList();


                if (cuentas != null && cuentas.Any())
                {
                    Cuentas = MappingCuentaFondosItemViewModel(cuentas);
                }
            }
        }

        private async Task LoadFondosDestino()
        {
            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            var request = new GetFondosRequest
            {
                BancaPrivada = false,
                FondosCliente = false,
                OrigenLlamada = OrigenLlamadaGetFondos.TrapasoFondos,
                Mifid = false,
            };

            // Target funds come from the initial-transfer call, which excludes private banking,
            // client-only and MiFID filtering. The same family list is split into two tabs by
            // EsFondoTalvotix.
            var resultDestino = await fondosManager.ObtenerFondos(request);

            this.resultDestino = resultDestino;

            // If the response has no families, neither tab list is rebuilt and no tab command
            // runs.
            if (this.resultDestino != null && this.resultDestino.FondosFamilias != null && this.resultDestino.FondosFamilias.Any())
            {
                FondosTalvotix = MappingFondosFamilias(this.resultDestino.FondosFamilias.ToList(), true);

                OtrasGestoras = MappingFondosFamilias(this.resultDestino.FondosFamilias.ToList(), false);

                // Re-running the active tab command rebuilds Familias from the fresh lists and
                // also clears the amount fields and any destination markers on the current
                // families.
                if (TabOtrasGestorasSeleccionado)
                {
                    await SeleccionarTabOtrasGestorasCommand.ExecuteAsync();
                }
                else
                {
                    await SeleccionarTabFondosTalvotixCommand.ExecuteAsync();
                }

            }
        }

        /// <summary>
        /// Wraps each filtered account in an item view model, keeping the order the service
        /// returned.
        /// </summary>
        private List<CuentaFondoItemViewModel> MappingCuentaFondosItemViewModel(List<Core.JaltatixManagers.PosicionGlobalCuentaFondosPerfiladaDto> todosProductos)
        {
            var cuentas = new List<CuentaFondoItemViewModel>();

            foreach (var item in todosProductos)
            {
                var cuenta = new CuentaFondoItemViewModel(item);
                cuentas.Add(cuenta);
            }

            return cuentas;
        }

        /// <summary>
        /// Each family from the response produces one entry in each tab, holding only the funds
        /// whose EsFondoTalvotix equals esFondoTalvotix. A family can therefore appear with an
        /// empty FondoValores list. Every family shares this view model's VerFondosDestinoCommand
        /// and EliminarFondoSeleccionadoCommand.
        /// </summary>
        private List<CompraFondoInversionFamiliasViewModel> MappingFondosFamilias(List<FondoFamiliasDto> fondoFamiliasDtos, bool esFondoTalvotix)
        {
            var familias = new List<CompraFondoInversionFamiliasViewModel>();

            foreach (var f in fondoFamiliasDtos)
            {
                var familia = new CompraFondoInversionFamiliasViewModel();

                familia.Familia = f.Familia;
                familia.NombreFondoSeleccionado = string.Empty;

                // Binding the parent's commands means actions on any family run this view model's
                // destination search or removal, with the family view model as the parameter those
                // methods expect.
                familia.VerFondosCommand = VerFondosDestinoCommand;
                familia.EliminarFondoSeleccionadoCommand = EliminarFondoSeleccionadoCommand;

                familia.FondoValores = new List<FondoItemViewModel>();

                // Example: a family with two Talvotix funds and one other fund yields two items in
                // its Talvotix-tab entry and one in its Otras Gestoras entry. A family whose
                // FondoValores is null would throw here.
                var fondoValores = f.FondoValores.Where(f => f.EsFondoTalvotix == esFondoTalvotix).ToList();

                if (fondoValores != null && fondoValores.Any())
                {
                    foreach (var fv in fondoValores)
                    {
                        if (fv.EsFondoTalvotix == esFondoTalvotix)
                        {
                            var fvItem = FondoMapping(fv);

                            familia.FondoValores.Add(fvItem);
                        }
                    }
                }

                familia.FondoValores = familia.FondoValores;

                familias.Add(familia);
            }

            return familias;
        }

        /// <summary>
        /// Copies the service fund into an item view model and precomputes its display strings.
        /// DatosGenerales, DatosRentabilidadActual, DatosHistoricos and TooltipInformacion are read
        /// without null checks, so each must be present; both callers run inside try blocks that
        /// report failures through HandleTalvotixError.
        /// </summary>
        private FondoItemViewModel FondoMapping(Fondo fondo)
        {
            // Placeholder text shown for any missing value below.
            var valoresNoDisponibles = "-";

            // Worked values: NivelRiesgo 4 gives "4/7"; a null Volatilidad gives "- %"; a
            // ValorLiquidativo of 12.5 gives "12.5 €" in the current culture's number format;
            // FechaCotizacion is shown as dd/MM/yyyy or left null. Each TAE label formats the
            // localized "TAE" text with the current year minus 1 to 5, and the previous-year label
            // equals the one-year label.
            var f = new FondoItemViewModel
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

                IsCambioPoliticaInversora = fondo.TooltipInformacion.Fecha != null ? true : false,

                ImporteMinimoSuscripcion = fondo.DatosGenerales.ImporteMinimoSuscripcion,
                ImporteMinimoSuscripcionInicial = fondo?.DatosGenerales?.ImporteMinimoSuscripcionInicial,
                ImporteMinimoSuscripcionInicialTitle = GetLocalizedText("ImporteMinimoSuscripcionInicial"),

                //Valor Liquidativo
                ValorLiquidativoStr = fondo.DatosGenerales.ValorLiquidativo == null ? valoresNoDisponibles : $"{fondo.DatosGenerales.ValorLiquidativo} €",
                //Fecha Coticación
                FechaCotizacionStr = fondo.DatosGenerales.FechaCotizacion == null ? null : fondo.DatosGenerales.FechaCotizacion.Value.ToString("dd/MM/yyyy"),
                //Volatilidad
                VolatilidadStr = fondo.Volatilidad == null ? valoresNoDisponibles + " %" : $"{fondo.Volatilidad} %",
                NivelRiesgoStr = fondo.NivelRiesgo + "/7",

                VolatilidadTitle = GetLocalizedText("Volatilidad"),
                NivelRiesgoTitle = GetLocalizedText("NivelRiesgo"),

                EjercicioStr = GetLocalizedText("AnoActual"),

                TaeHistoricoAnioAnteriorStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 1),

                RentabilidadTae1AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 1),
                RentabilidadTae2AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 2),
                RentabilidadTae3AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 3),
                RentabilidadTae4AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 4),
                RentabilidadTae5AnioStr = string.Format(GetLocalizedText("TAE"), DateTime.Now.Year - 5),

                Rentabilidad1MesStr = fondo.DatosRentabilidadActual.Rentabilidad1Mes == null ? valoresNoDisponibles : $"{fondo.DatosRentabilidadActual.Rentabilidad1Mes.Value}",
                Rentabilidad3MesesStr = fondo.DatosRentabilidadActual.Rentabilidad3Meses == null ? valoresNoDisponibles : $"{fondo.DatosRentabilidadActual.Rentabilidad3Meses.Value}",
                Rentabilidad12MesesStr = fondo.DatosRentabilidadActual.Rentabilidad12Meses == null ? valoresNoDisponibles : $"{fondo.DatosRentabilidadActual.Rentabilidad12Meses.Value}",
                RentabilidadActualStr = fondo.DatosRentabilidadActual.RentabilidadActual == null ? valoresNoDisponibles : $"{fondo.DatosRentabilidadActual.RentabilidadActual.Value}",
                RentabilidadTae3AniosStr = fondo.DatosRentabilidadActual.RentabilidadTae3Anios == null ? valoresNoDisponibles : $"{fondo.DatosRentabilidadActual.RentabilidadTae3Anios.Value}",
                RentabilidadTae5AniosStr = fondo.DatosRentabilidadActual.RentabilidadTae5Anios == null ? valoresNoDisponibles : $"{fondo.DatosRentabilidadActual.RentabilidadTae5Anios.Value}",

                RentabilidadTae1Anio = fondo.DatosHistoricos.RentabilidadTae1Anio == null ? valoresNoDisponibles : $"{fondo.DatosHistoricos.RentabilidadTae1Anio.Value}",
                RentabilidadTae2Anio = fondo.DatosHistoricos.RentabilidadTae2Anio == null ? valoresNoDisponibles : $"{fondo.DatosHistoricos.RentabilidadTae2Anio.Value}",
                RentabilidadTae3Anio = fondo.DatosHistoricos.RentabilidadTae3Anio == null ? valoresNoDisponibles : $"{fondo.DatosHistoricos.RentabilidadTae3Anio.Value}",
                RentabilidadTae4Anio = fondo.DatosHistoricos.RentabilidadTae4Anio == null ? valoresNoDisponibles : $"{fondo.DatosHistoricos.RentabilidadTae4Anio.Value}",
                RentabilidadTae5Anio = fondo.DatosHistoricos.RentabilidadTae5Anio == null ? valoresNoDisponibles : $"{fondo.DatosHistoricos.RentabilidadTae5Anio.Value}",
            };

            return f;
        }

        /// <summary>
        /// Null or empty input yields an empty list rather than null, so the detail screen always
        /// receives a list.
        /// </summary>
        private List<DocumentoFondoViewModel> MappingDocumentos(IEnumerable<DocumentoFondoDto> documentos)
        {
            var documentosFondo = new List<DocumentoFondoViewModel>();

            if (documentos != null && documentos.Any())
            {
                foreach (var documento in documentos)
                {
                    var docFondo = new DocumentoFondoViewModel
                    {
                        Nombre = documento.Nombre,
                        URL = documento.Url,
                        RequiereAceptacionCliente = documento.RequiereAceptacionCliente
                    };
                    documentosFondo.Add(docFondo);
                }
            }

            return documentosFondo;
        }

        #region Cuentas

        List<CuentaFondoItemViewModel> cuentas;

        public List<CuentaFondoItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { SetProperty(ref cuentas, value); }
        }

        CuentaFondoItemViewModel cuentaSeleccionada;

        public CuentaFondoItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                // Changing the account restarts everything after it. Reset clears the funds,
                // amount and tab flags and disables the later steps; then the next-step and
                // transfer commands re-evaluate and step 1 is tracked. This also runs when the
                // same account is set again, because the result of SetProperty is not checked.
                SetProperty(ref cuentaSeleccionada, value);

                Reset();

                SiguienteCuentaCommand.RaiseCanExecuteChanged();

                TraspasarFondoCommand.RaiseCanExecuteChanged();

                // Writes the account number and alias into _flat, so _flat must already exist; the
                // later tracking steps reuse these values.
                SeleccionCarteraAdobe();
            }
        }

        /// <summary>
        /// Leaves the account list, CuentaEnabled, the Expanded flags, ParcialSeleccionado,
        /// TotalSeleccionado, SubClaseSeleccionada, Entidad and CodigoCuentaParticipe as they are.
        /// Each chained assignment goes through its property setter, so change notifications and
        /// command re-evaluation still fire.
        /// </summary>
        private void Reset()
        {
            FondoOrigenSeleccionado = FondoDestinoSeleccionado = null;
            ImporteStr = ImporteMinimo = Importe = string.Empty;
            TabFondosTalvotixSeleccionado = TabOtrasGestorasSeleccionado = ImporteEnabled = FondoDestinoEnabled = FondoOrigenEnabled = false;
        }

        IMvxAsyncCommand<CuentaFondoItemViewModel> _seleccionarCuentaCommand;

        public IMvxAsyncCommand<CuentaFondoItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created lazily and cached, so every binding and every RaiseCanExecuteChanged
                // call targets the same instance; with allowConcurrentExecutions false, a second
                // run cannot start while one is pending. The other commands in this class follow
                // the same pattern.
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaFondoItemViewModel>(
                    async (CuentaFondoItemViewModel cuenta) =>
                    {
                        await ExecuteSeleccionarCuentaCommand(cuenta);
                    },

                    (CuentaFondoItemViewModel cuenta) =>
                    {
                        return CanExecuteSeleccionarCuentaCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Clears every IsSelected flag before marking the chosen account, so only one account
        /// shows as selected; assigning CuentaSeleccionada then triggers the downstream reset and
        /// tracking.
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
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        private IMvxAsyncCommand _siguienteCuentaCommand;

        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                return _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSiguienteCuentaCommand();
                    },

                    () =>
                    {
                        return CanExecuteSiguienteCuentaCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Only enables and opens the origin section; setting FondoOrigenExpanded collapses the
        /// other sections.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                FondoOrigenEnabled = true;
                FondoOrigenExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        bool cuentaEnabled = false;
        public bool CuentaEnabled
        {
            get => cuentaEnabled;
            set
            {
                SetProperty(ref cuentaEnabled, value);
            }
        }

        bool cuentaExpanded = false;
        public bool CuentaExpanded
        {
            get => cuentaExpanded;
            set
            {
                SetProperty(ref cuentaExpanded, value);

                // Accordion rule: opening this section collapses the other three. Setting those to
                // false does not cascade, because each Expanded setter acts only on true.
                if (value)
                {
                    FondoDestinoExpanded = ImporteExpanded = FondoOrigenExpanded = false;
                }
            }
        }

        #endregion

        #region Fondo orgien

        List<FondoItemViewModel> fondosOrigen;

        public List<FondoItemViewModel> FondosOrigen
        {
            get { return fondosOrigen; }
            set { SetProperty(ref fondosOrigen, value); }
        }

        FondoItemViewModel fondoOrigenSeleccionado;

        public FondoItemViewModel FondoOrigenSeleccionado
        {
            get => fondoOrigenSeleccionado;
            set
            {
                SetProperty(ref fondoOrigenSeleccionado, value);
                // FondoOrigenSeleccionadoNombre is computed from this property, so its change has
                // to be raised by hand.
                RaisePropertyChanged(nameof(FondoOrigenSeleccionadoNombre));

                SiguienteFondosOrigenCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when no origin fund is chosen.
        /// </summary>
        public string FondoOrigenSeleccionadoNombre
        {
            get
            {
                if(FondoOrigenSeleccionado == null)
                {
                    return string.Empty;
                }
                return FondoOrigenSeleccionado.Nombre;
            }
        }

        IMvxAsyncCommand _verFondosOrigenCommand;

        public IMvxAsyncCommand VerFondosOrigenCommand
        {
            get
            {
                return _verFondosOrigenCommand ?? (_verFondosOrigenCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerFondosOrigenCommand();
                    },

                    () =>
                    {
                        return CanExecuteVerFondosOrigenCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Opens the origin-fund search with the current choice and waits for the fund it returns;
        /// a null result keeps the current choice.
        /// </summary>
        private async Task ExecuteVerFondosOrigenCommand()
        {
            try
            {
                var viewmodelArgs = new TraspasarFondoExternoInversionBuscadorViewModelArgs
                {
                    FondoSeleccionado = FondoOrigenSeleccionado
                };

                var fondoItem = await _navigationService.Navigate<TraspasarFondoExternoInversionBuscadorViewModel, TraspasarFondoExternoInversionBuscadorViewModelArgs, FondoItemViewModel>(viewmodelArgs);

                // Only a different fund item resets the dependent data: Entidad and
                // RequiereNIFComercializadora come from the new fund, and the NIF and participant
                // code are cleared so they must be entered again. Returning the same item keeps
                // what was typed.
                if (fondoItem != null && FondoOrigenSeleccionado != fondoItem)
                {
                    FondoOrigenSeleccionado = fondoItem;
                    Entidad = fondoItem.Entidad;

                    RequiereNIFComercializadora = fondoItem.RequiereNIFComercializadora;

                    ComercializadoraNIF = string.Empty;

                    CodigoCuentaParticipe = string.Empty;

                    // Step 2 is tracked only when the origin fund actually changes.
                    SeleccionFondoOrigenAdobe();
                }

                // Evaluated on every return from the search, including when nothing new was
                // picked.
                MostrarDatosFondoOrigen = FondoOrigenSeleccionado != null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        private bool CanExecuteVerFondosOrigenCommand()
        {
            return true;
        }

        /// <summary>
        /// When true, CanExecuteSiguienteFondosOrigenCommand also requires ComercializadoraNIF.
        /// </summary>
        bool requiereNIFComercializadora;
        public bool RequiereNIFComercializadora
        {
            get => requiereNIFComercializadora;
            set
            {
                SetProperty(ref requiereNIFComercializadora, value);
            }
        }


        bool mostrarDatosFondoOrigen;
        public bool MostrarDatosFondoOrigen
        {
            get => mostrarDatosFondoOrigen;
            set
            {
                SetProperty(ref mostrarDatosFondoOrigen, value);
            }
        }
        string entidad;
        public string Entidad
        {
            get => entidad;
            set
            {
                SetProperty(ref entidad, value);

                SiguienteFondosOrigenCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }
        string comercializadoraNIF;
        public string ComercializadoraNIF
        {
            get => comercializadoraNIF;
            set
            {
                // Only the origin next-step command depends on the NIF;
                // CanExecuteTraspasarFondoCommand does not check it, so that command is not
                // re-evaluated here.
                SetProperty(ref comercializadoraNIF, value);

                SiguienteFondosOrigenCommand.RaiseCanExecuteChanged();
            }
        }


        bool fondoOrigenEnabled = false;
        public bool FondoOrigenEnabled
        {
            get => fondoOrigenEnabled;
            set
            {
                SetProperty(ref fondoOrigenEnabled, value);
            }
        }

        bool fondoOrigenExpanded = false;
        public bool FondoOrigenExpanded
        {
            get => fondoOrigenExpanded;
            set
            {
                SetProperty(ref fondoOrigenExpanded, value);

                if (value)
                {
                    FondoDestinoExpanded = ImporteExpanded = CuentaExpanded = false;
                }
            }
        }

        bool nodataFondosOrigen;
        public bool NodataFondosOrigen
        {
            get => nodataFondosOrigen;
            set
            {
                SetProperty(ref nodataFondosOrigen, value);
            }
        }

        string codigoCuentaParticipe;
        public string CodigoCuentaParticipe
        {
            get => codigoCuentaParticipe;
            set
            {
                SetProperty(ref codigoCuentaParticipe, value);

                SiguienteFondosOrigenCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _siguienteFondosOrigenCommand;

        public IMvxAsyncCommand SiguienteFondosOrigenCommand
        {
            get
            {
                return _siguienteFondosOrigenCommand ?? (_siguienteFondosOrigenCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSiguienteFondosOrigenCommand();
                    },

                    () =>
                    {
                        return CanExecuteSiguienteFondosOrigenCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        private async Task ExecuteSiguienteFondosOrigenCommand()
        {
            try
            {
                FondoDestinoEnabled = true;
                FondoDestinoExpanded = true;

                // Entering the target step always opens the Talvotix tab, which clears any target
                // fund chosen before.
                await SeleccionarTabFondosTalvotixCommand.ExecuteAsync();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Example: with a fund chosen, participant code "123", an entity and an empty NIF, the
        /// step is allowed only when the chosen origin fund does not require a NIF.
        /// </summary>
        private bool CanExecuteSiguienteFondosOrigenCommand()
        {
            if (RequiereNIFComercializadora)
            {
                return FondoOrigenSeleccionado != null && !string.IsNullOrEmpty(CodigoCuentaParticipe) && !string.IsNullOrEmpty(Entidad) && !string.IsNullOrEmpty(ComercializadoraNIF);
            }
            else
            {
                return FondoOrigenSeleccionado != null && !string.IsNullOrEmpty(CodigoCuentaParticipe) && !string.IsNullOrEmpty(Entidad);
            }

        }

        #endregion

        #region Tabs de fondos

        List<CompraFondoInversionFamiliasViewModel> familias;

        /// <summary>
        /// The list bound to the visible tab. It is a new list holding the same item view models as
        /// FondosTalvotix or OtrasGestoras, so markers written through it persist in the cached tab
        /// lists.
        /// </summary>
        public List<CompraFondoInversionFamiliasViewModel> Familias
        {
            get { return familias; }
            set { SetProperty(ref familias, value); }
        }

        IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> _verFondosDestinoCommand;

        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> VerFondosDestinoCommand
        {
            get
            {
                return _verFondosDestinoCommand ?? (_verFondosDestinoCommand = new MvxAsyncCommand<CompraFondoInversionFamiliasViewModel>(
                    async (CompraFondoInversionFamiliasViewModel familiaFondos) =>
                    {
                        await ExecuteVerFondosDestinoCommand(familiaFondos);
                    },

                    (CompraFondoInversionFamiliasViewModel familiaFondos) =>
                    {
                        return CanExecuteVerFondosDestinoCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Opens the destination search for one family with the current destination fund, then
        /// reconciles the returned fund with the existing selection and the family markers.
        /// </summary>
        private async Task ExecuteVerFondosDestinoCommand(CompraFondoInversionFamiliasViewModel familiaFondos)
        {
            try
            {
                var viewmodelArgs = new TraspasarFondoExternoInversionBuscadorDestinoViewModelArgs
                {
                    Fondos = familiaFondos,
                    FondoSeleccionado = FondoDestinoSeleccionado
                };

                var fondoItem = await _navigationService.Navigate<TraspasarFondoExternoInversionBuscadorDestinoViewModel, TraspasarFondoExternoInversionBuscadorDestinoViewModelArgs, FondoItemViewModel>(viewmodelArgs);

                // When a fund comes back from a different family than the current selection, every
                // family's marker and Seleccionado flags are cleared and the selection nulled
                // first, so only one family shows a chosen fund.
                if (fondoItem != null)
                {
                    //la familia se tiene que ir limpiando, segun el tab que se esta usando se cogen los fondos de la lista de fondosTalvotix y otrasGestoras
                    //asi solo se resetea la familia que interesa en lugar de todas

                    if (FondoDestinoSeleccionado?.Familia != familiaFondos.Familia)
                    {
                        ResetFamilias();
                    }
                }

                // Three outcomes. Nothing returned with a previous choice keeps that choice. A
                // returned fund replaces the choice, clears the amount and disables the amount
                // step until the destination is confirmed again. Nothing returned with nothing
                // chosen leaves the selection null and still clears the amount and tracks step 3.
                if (fondoItem == null && FondoDestinoSeleccionado != null)
                {
                    fondoItem = FondoDestinoSeleccionado;
                }
                else
                {
                    FondoDestinoSeleccionado = fondoItem;
                    ImporteStr = ImporteMinimo = Importe = string.Empty;
                    ImporteEnabled = false;

                    SeleccionFondoDestinoAdobe();
                }

                //Se elimina el fondo anterior
                if (fondoItem != null)
                {
                    // Writes the chosen fund's name into the matching family's
                    // NombreFondoSeleccionado; when the previous choice was kept, this marks it
                    // again.
                    ResetFamilias(familiaFondos, FondoDestinoSeleccionado);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerFondosDestinoCommand()
        {
            return true;
        }

        IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> _eliminarFondoSeleccionadoCommand;

        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> EliminarFondoSeleccionadoCommand
        {
            get
            {
                return _eliminarFondoSeleccionadoCommand ?? (_eliminarFondoSeleccionadoCommand = new MvxAsyncCommand<CompraFondoInversionFamiliasViewModel>(
                    async (CompraFondoInversionFamiliasViewModel param) =>
                    {
                        await ExecuteEliminarFondoSeleccionadoCommand(param);
                    },

                    (CompraFondoInversionFamiliasViewModel param) =>
                    {
                        return CanExecuteEliminarFondoSeleccionadoCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Clears the destination and the marker of the given family only; the Seleccionado flags
        /// of that family's funds are left as they are.
        /// </summary>
        private async Task ExecuteEliminarFondoSeleccionadoCommand(CompraFondoInversionFamiliasViewModel param)
        {
            try
            {
                FondoDestinoSeleccionado = null;

                // ToList forces the lazy Select so the marker is actually cleared.
                Familias.Where(f => f.Familia == param.Familia).Select(f => { f.NombreFondoSeleccionado = string.Empty; return f; }).ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteEliminarFondoSeleccionadoCommand()
        {
            return true;
        }

        bool tabFondosTalvotixSeleccionado = false;
        public bool TabFondosTalvotixSeleccionado
        {
            get => tabFondosTalvotixSeleccionado;
            set
            {
                SetProperty(ref tabFondosTalvotixSeleccionado, value);
            }
        }

        bool tabOtrasGestorasSeleccionado = false;
        public bool TabOtrasGestorasSeleccionado
        {
            get => tabOtrasGestorasSeleccionado;
            set
            {
                SetProperty(ref tabOtrasGestorasSeleccionado, value);
            }
        }

        IMvxAsyncCommand _seleccionarTabFondosTalvotixCommand;

        public IMvxAsyncCommand SeleccionarTabFondosTalvotixCommand
        {
            get
            {
                return _seleccionarTabFondosTalvotixCommand ?? (_seleccionarTabFondosTalvotixCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTabFondosTalvotixCommand();
                    },

                    () =>
                    {
                        return CanExecuteSeleccionarTabFondosTalvotixCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Switching tabs discards the destination choice and the amount, so a fund from one tab
        /// can never be submitted while the other tab is shown.
        /// </summary>
        private async Task ExecuteSeleccionarTabFondosTalvotixCommand()
        {
            try
            {
                TabOtrasGestorasSeleccionado = false;
                TabFondosTalvotixSeleccionado = true;

                // Runs on the old Familias before it is replaced, clearing the markers and
                // Seleccionado flags on the previous tab's shared items and nulling the
                // destination.
                ResetFamilias();

                ImporteEnabled = false;

                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;

                // A new list over the cached items, so SetProperty sees a different reference and
                // raises the change even when the contents match.
                Familias = new List<CompraFondoInversionFamiliasViewModel>(FondosTalvotix);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabFondosTalvotixCommand()
        {
            return true;
        }

        IMvxAsyncCommand _seleccionarTabOtrasGestorasCommand;

        public IMvxAsyncCommand SeleccionarTabOtrasGestorasCommand
        {
            get
            {
                return _seleccionarTabOtrasGestorasCommand ?? (_seleccionarTabOtrasGestorasCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTabOtrasGestorasCommand();
                    },

                    () =>
                    {
                        return CanExecuteSeleccionarTabOtrasGestorasCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Mirror of the Talvotix tab command, swapping which flag is set and which cached list is
        /// shown.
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
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabOtrasGestorasCommand()
        {
            return true;
        }

        #endregion


        #region Fondo destino

        FondoItemViewModel fondoDestinoSeleccionado;

        public FondoItemViewModel FondoDestinoSeleccionado
        {
            get => fondoDestinoSeleccionado;
            set
            {
                SetProperty(ref fondoDestinoSeleccionado, value);

                SiguienteFondosDestinoCommand.RaiseCanExecuteChanged();
                TraspasarFondoCommand.RaiseCanExecuteChanged();

                if (value != null)
                {
                    // The initial subscription minimum wins when present, otherwise the general
                    // minimum is used. Example: initial null and general 30 gives 30 €; initial
                    // 1000 with general 30 gives 1000 €.
                    var importeMinimo = value.ImporteMinimoSuscripcionInicial ?? value.ImporteMinimoSuscripcion;

                    ImporteMinimoOperacion = new AmountViewModel(Convert.ToDouble(importeMinimo), "€");
                }
                else
                {
                    // With no destination fund the minimum is cleared, so
                    // CanExecuteTraspasarFondoCommand skips its minimum check.
                    ImporteMinimoOperacion = null;
                }
            }
        }

        bool fondoDestinoEnabled = false;
        public bool FondoDestinoEnabled
        {
            get => fondoDestinoEnabled;
            set
            {
                SetProperty(ref fondoDestinoEnabled, value);
            }
        }

        bool fondoDestinoExpanded = false;
        public bool FondoDestinoExpanded
        {
            get => fondoDestinoExpanded;
            set
            {
                SetProperty(ref fondoDestinoExpanded, value);
                if (value)
                {
                    FondoOrigenExpanded = ImporteExpanded = CuentaExpanded = false;
                }
            }
        }

        IMvxAsyncCommand _siguienteFondosDestinoCommand;

        public IMvxAsyncCommand SiguienteFondosDestinoCommand
        {
            get
            {
                return _siguienteFondosDestinoCommand ?? (_siguienteFondosDestinoCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSiguienteFondosDestinoCommand();
                    },

                    () =>
                    {
                        return CanExecuteSiguienteFondosDestinoCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Confirming the destination opens the amount step and defaults it to a total transfer.
        /// The total tab formats both fund names, so the origin and destination must already be
        /// set.
        /// </summary>
        private async Task ExecuteSiguienteFondosDestinoCommand()
        {
            try
            {
                ImporteEnabled = true;
                ImporteExpanded = true;

                Importe = ImporteMinimo = ImporteStr = string.Empty;

                FondoDestinoExpanded = false;

                await SeleccionarTabTotalCommand.ExecuteAsync();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        private bool CanExecuteSiguienteFondosDestinoCommand()
        {
            return FondoDestinoSeleccionado != null;
        }

        /// <summary>
        /// With either argument missing, it clears every family's marker and Seleccionado flags and
        /// the destination selection. With both arguments, it only writes the fund's name onto
        /// families whose Familia matches both the given family and the fund. When Familias is
        /// null, it returns without touching FondoDestinoSeleccionado.
        /// </summary>
        private void ResetFamilias(CompraFondoInversionFamiliasViewModel familiaFondos = null, FondoItemViewModel fondoSeleccionado = null)
        {
            //Se resetean todos los fondos

            if (fondoSeleccionado == null || familiaFondos == null)
            {
                if (Familias == null)
                {
                    return;
                }

                // Select is used for its side effects; ToList forces it to run, since LINQ would
                // otherwise do nothing.
                Familias.Select(f =>
                {
                    f.NombreFondoSeleccionado = string.Empty;

                    f.FondoValores?.Select(fv =>
                    {
                        fv.Seleccionado = false;
                        return fv;
                    }).ToList();

                    return f;

                }).ToList();

                FondoDestinoSeleccionado = null;
                return;
            }

            //Se resetean solo los fondos de la familia seleccionada

            if (Familias == null)
            {
                return;
            }

            // Example: a family "RF" with a fund of family "RF" marks that family; a fund of
            // family "RV" marks nothing.
            Familias.Where(f => f.Familia == familiaFondos?.Familia && f.Familia == fondoSeleccionado?.Familia).Select(f =>
            {
                f.NombreFondoSeleccionado = fondoSeleccionado.Nombre;

                return f;
            }).ToList();
        }

        #endregion

        #region Importe

        IMvxAsyncCommand _seleccionarTabParcialCommand;

        public IMvxAsyncCommand SeleccionarTabParcialCommand
        {
            get
            {
                return _seleccionarTabParcialCommand ?? (_seleccionarTabParcialCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTabParcialCommand();
                    },

                    () =>
                    {
                        return CanExecuteSeleccionarTabParcialCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Partial mode drops the total-transfer notice and ImporteTotal but keeps Importe, which
        /// is what the transfer command sends.
        /// </summary>
        private async Task ExecuteSeleccionarTabParcialCommand()
        {
            try
            {
                TotalSeleccionado = false;
                ParcialSeleccionado = true;

                ImporteInfo = string.Empty;
                ImporteTotal = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabParcialCommand()
        {
            return true;
        }

        IMvxAsyncCommand _seleccionarTabTotalCommand;

        public IMvxAsyncCommand SeleccionarTabTotalCommand
        {
            get
            {
                return _seleccionarTabTotalCommand ?? (_seleccionarTabTotalCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTabTotalCommand();
                    },

                    () =>
                    {
                        return CanExecuteSeleccionarTabTotalCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Total mode clears Importe, which also clears ImporteStr and re-evaluates the transfer
        /// command. ParcialSeleccionado is cleared before TotalSeleccionado so the re-evaluation
        /// raised by TotalSeleccionado already sees the final pair.
        /// </summary>
        private async Task ExecuteSeleccionarTabTotalCommand()
        {
            try
            {
                ParcialSeleccionado = false;
                TotalSeleccionado = true;

                // If either fund is still null this throws; the exception is reported through
                // HandleTalvotixError and the tab flags set above stay switched.
                ImporteInfo = string.Format(GetLocalizedText("Recuerda"), FondoOrigenSeleccionado.Nombre, FondoDestinoSeleccionado.Nombre);
                ImporteTotal = null;

                Importe = String.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabTotalCommand()
        {
            return true;
        }

        bool parcialSeleccionado;
        public bool ParcialSeleccionado
        {
            get => parcialSeleccionado;
            set
            {
                SetProperty(ref parcialSeleccionado, value);
            }
        }

        bool totalSeleccionado;
        public bool TotalSeleccionado
        {
            get => totalSeleccionado;
            set
            {
                SetProperty(ref totalSeleccionado, value);

                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        string importe;
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);

                // Example: "250" gives ImporteStr "250 €", and null or empty clears it. Every
                // change re-evaluates the transfer command, which also refreshes ImporteError.
                if (!string.IsNullOrEmpty(value))
                {
                    ImporteStr = value + " €";
                }
                else
                {
                    ImporteStr = string.Empty;
                }

                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        string importeStr;
        public string ImporteStr
        {
            get => importeStr;
            set
            {
                SetProperty(ref importeStr, value);
            }
        }

        string importeMinimo;
        public string ImporteMinimo
        {
            get => importeMinimo;
            set
            {
                SetProperty(ref importeMinimo, value);
            }
        }

        string importeInfo;
        public string ImporteInfo
        {
            get => importeInfo;
            set
            {
                SetProperty(ref importeInfo, value);
            }
        }

        AmountViewModel importeTotal;
        public AmountViewModel ImporteTotal
        {
            get => importeTotal;
            set
            {
                SetProperty(ref importeTotal, value);
            }
        }

        string saldoPatrimonial;
        public string SaldoPatrimonial
        {
            get => saldoPatrimonial;
            set
            {
                SetProperty(ref saldoPatrimonial, value);
            }
        }

        bool importeEnabled = false;
        public bool ImporteEnabled
        {
            get => importeEnabled;
            set
            {
                SetProperty(ref importeEnabled, value);
            }
        }

        bool importeExpanded = false;
        public bool ImporteExpanded
        {
            get => importeExpanded;
            set
            {
                SetProperty(ref importeExpanded, value);
                if (value)
                {
                    FondoOrigenExpanded = FondoDestinoExpanded = CuentaExpanded = false;
                }
            }
        }

        private AmountViewModel _importeMinimoOperacion;

        /// <summary>
        /// Compared against Importe in CanExecuteTraspasarFondoCommand whenever a partial amount is
        /// entered.
        /// </summary>
        public AmountViewModel ImporteMinimoOperacion
        {
            get => _importeMinimoOperacion;
            set
            {
                SetProperty(ref _importeMinimoOperacion, value);

                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region TRASPASAR FONDO

        IMvxAsyncCommand _traspasarFondoCommand;

        public IMvxAsyncCommand TraspasarFondoCommand
        {
            get
            {
                return _traspasarFondoCommand ?? (_traspasarFondoCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteTraspasarFondoCommand();
                    },

                    () =>
                    {
                        return CanExecuteTraspasarFondoCommand();
                    }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// A partial transfer first asks for a recommended destination for the amount, and a total
        /// transfer asks for subclasses of the destination; either check can divert to its own
        /// screen and end here. Otherwise the simulation request is built from the current
        /// selection, and a successful response opens the detail screen.
        /// </summary>
        private async Task ExecuteTraspasarFondoCommand()
        {
            try
            {
                IsBusy = true;

                // Step 4 is tracked on every submit, including submits that are later diverted.
                SeleccionTipoTraspasoImporteAdobe();

                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                //Recomendación de fondo destino
                if (ParcialSeleccionado)
                {
                    decimal importeTraspaso = ParcialSeleccionado ? Importe.ToDecimal() : 0; 

                    var recomendacion = await fondosManager.GetFondoRecomendado(FondoDestinoSeleccionado.ClaveValor, importeTraspaso);

                    // Diverts only when the recommended fund differs from the chosen destination.
                    // That screen receives the recommended fund mapped like the list funds,
                    // together with the account, origin, amount, participant code, entity and NIF.
                    if (recomendacion.TieneFondoRecomendado && recomendacion.ClaveValor != FondoDestinoSeleccionado.ClaveValor)
                    {
                        var PasoSugerencia = new TraspasarFondoExternoInversionSugerenciaViewModelArgs
                        {
                            CuentaSeleccionada = CuentaSeleccionada,
                            FondoOrigenSeleccionado = FondoOrigenSeleccionado,
                            FondoRecomendado = FondoMapping(recomendacion.Detalle),
                            Importe = ParcialSeleccionado ? Importe.ToDecimal() : 0,
                            CodigoCuentaParticipe = CodigoCuentaParticipe,
                            EntidadComercializadora = Entidad,
                            NifComercializadora = ComercializadoraNIF
                        };

                        //Esperamos a que navegue a detalle
                        await _navigationService.Navigate<TraspasarFondoExternoInversionSugerenciaViewModel, TraspasarFondoExternoInversionSugerenciaViewModelArgs>(PasoSugerencia);

                        return;
                    }
                }

                //Tiene subclase
                if (TotalSeleccionado)
                {
                    var subClases = await fondosManager.GetFondosSubclases(FondoDestinoSeleccionado.ClaveValor);

                    // The subclass screen is shown only while no subclass has been chosen; once
                    // Initialize restores SubClaseSeleccionada, this check falls through to the
                    // simulation.
                    if (subClases != null && subClases.FondosControlSubclases != null && subClases.FondosControlSubclases.Any() && SubClaseSeleccionada == null)
                    {
                        var PasoSubClases = new TraspasarFondoExternoInversionSubClaseViewModelArgs
                        {
                            CuentaSeleccionada = CuentaSeleccionada,
                            FondoOrigenSeleccionado = FondoOrigenSeleccionado,
                            FondoRecomendado = FondoDestinoSeleccionado,
                            Importe = ParcialSeleccionado ? Importe.ToDecimal() : 0,
                            SubClases = MappingSubClases(subClases.FondosControlSubclases.ToList()),
                            CodigoCuentaParticipe = CodigoCuentaParticipe,
                            EntidadComercializadora = Entidad,
                            NifComercializadora = ComercializadoraNIF
                        };

                        //Esperamos a que navegue a detalle
                        await _navigationService.Navigate<TraspasarFondoExternoInversionSubClaseViewModel, TraspasarFondoExternoInversionSubClaseViewModelArgs>(PasoSubClases);

                        return;
                    }
                }

                // A total transfer sends Importe 0 and Tipo Total. An empty NIF is sent as null
                // rather than as an empty string, and the origin ISIN fills both origin
                // identifiers.
                var request = new SimularTraspasoExternoFondoRequest
                {
                    IdCuentaFondo = cuentaSeleccionada.Numero,
                    CodigoISINFondoOrigen = FondoOrigenSeleccionado.CodigoISIN,
                    CuentaEntidadOrigen = CodigoCuentaParticipe,
                    IdFondoOrigen = FondoOrigenSeleccionado.CodigoISIN,
                    NIFComercializadora = !string.IsNullOrEmpty(ComercializadoraNIF) ? ComercializadoraNIF : null,
                    NombreGestora = FondoOrigenSeleccionado.NombreGestora,
                    NombreFondoDestino = FondoDestinoSeleccionado.Nombre,
                    NombreFondoOrigen = FondoOrigenSeleccionado.Nombre,
                    Importe = ParcialSeleccionado ? Importe.ToDecimal() : 0,
                    NombreCreador = App.Usuario.Nombre,
                    Entidad = Entidad,
                    Tipo = ParcialSeleccionado ? TipoTraspasoExterno.Parcial : TipoTraspasoExterno.Total,
                    EsExtranjero = FondoDestinoSeleccionado.RequiereNIFComercializadora
                };

                //si se ha seleccionado subclase se actualiza la request con los datos de la subclase
                if (SubClaseSeleccionada == null)
                {
                    // Without a subclass the destination fund's key and name are used; with one,
                    // the subclass key and short name replace them.
                    request.IdFondoDestino = FondoDestinoSeleccionado.ClaveValor;
                    request.NombreFondoDestino = FondoDestinoSeleccionado.Nombre;
                }
                else
                {
                    request.IdFondoDestino = SubClaseSeleccionada.ClaveValor;
                    request.NombreFondoDestino = SubClaseSeleccionada.NombreAbreviado;
                }

                var response = await fondosManager.SimularTraspasoExternoFondo(request);
                // A failed simulation shows the first error message and leaves the user on this
                // screen with every selection intact.
                if (!response.Error)
                {
                    //Vamos a la pantalla de detalle
                    var detalleargs = new TraspasarFondoExternoInversionDetalleViewModelArgs
                    {
                        TransactionID = _flat.TransactionId,
                        IdOperacion = response.IdOperacion,

                        Traspaso = new TraspasarFondoInversionItemViewModel
                        {
                            CuentaNombre = CuentaSeleccionada.Alias,
                            CuentaNumero = CuentaSeleccionada.Numero,
                            FondoOrigenNombre = FondoOrigenSeleccionado.Nombre,
                            FondoOrigenNumero = FondoOrigenSeleccionado.CodigoISIN,
                            FondoDestinoNombre = FondoDestinoSeleccionado.Nombre,
                            FondoDestinoNumero = FondoDestinoSeleccionado.CodigoISIN,
                            ImporteAproximado = new AmountViewModel(Convert.ToDouble(response.Importe), "€"),
                            EnvioCuentas = response.RequiereDocumentoCuentasGlobales,
                            RequierePrecontractual = response.RequierePrecontractual,
                            TipoTraspaso = ParcialSeleccionado ? TipoTraspasoExterno.Parcial : TipoTraspasoExterno.Total,
                            DocumentosExtraDestino = MappingDocumentos(response.DocumentosExtraFondoDestino),
                            CodigoCuentaParticipe = CodigoCuentaParticipe,
                            ComercializadoraNombre = Entidad,
                            ComercializadoraNIF = ComercializadoraNIF,
                            AvisoMifid = string.Join("\n", response.AvisoMifid.Parrafos)
                        },
                        Flat = _flat
                    };

                    // The detail screen gets the transaction id and analytics context from _flat,
                    // the operation id and approximate amount from the response, and the MiFID
                    // notice paragraphs joined with line breaks.
                    await _navigationService.Navigate<TraspasarFondoExternoInversionDetalleViewModel, TraspasarFondoExternoInversionDetalleViewModelArgs>(detalleargs);
                }
                else
                {
                    await _navigationService.ShowConfirmationDialogAsync(response?.InfoError?.Mensajes?.ElementAt(0), GetLocalizedText("TituloError"), GetLocalizedText("VolverOperativa"), null, "laf_info_error", ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, false, false, false, false, TextMensajeAligment.Left);
                }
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

        /// <summary>
        /// Mapeamos los datos necesarios para finalizar la pantalla de subclases
        /// </summary>
        /// <param name="fondosControlSubclases"></param>
        /// <returns></returns>
        private List<FondoSubClaseItemViewModel> MappingSubClases(List<FondosControlSubclase> fondosControlSubclases)
        {
            // Flattens the funds of every control group into one list, in order. Each entry copies
            // the name, minimum amount and key, and builds its description from a localized text
            // formatted with the minimum amount. Null or empty input gives an empty list.
            var subClases = new List<FondoSubClaseItemViewModel>();

            if (fondosControlSubclases != null && fondosControlSubclases.Any())
            {
                foreach (var controlSubClase in fondosControlSubclases)
                {
                    var indice = 0;

                    foreach (var subClase in controlSubClase.Fondos)
                    {
                        var subClaseItem = new FondoSubClaseItemViewModel();

                        if (indice == 0)
                        {
                            subClaseItem.NombreAbreviado = subClase.NombreAbreviado;

                            subClaseItem.Descripcion = string.Format(GetLocalizedText("Superior"), subClase.ImporteMinimo);

                            subClaseItem.ImporteMinimo = subClase.ImporteMinimo;
                            subClaseItem.ClaveValor = subClase.ClaveValor;
                        }
                        else
                        {
                            subClaseItem.NombreAbreviado = subClase.NombreAbreviado;

                            subClaseItem.Descripcion = string.Format(GetLocalizedText("Desde"), subClase.ImporteMinimo);

                            subClaseItem.ImporteMinimo = subClase.ImporteMinimo;
                            subClaseItem.ClaveValor = subClase.ClaveValor;
                        }


                        subClases.Add(subClaseItem);
                    }
                }                    
            }

            return subClases;
        }

        /// <summary>
        /// Also sets ImporteError as a side effect, so every RaiseCanExecuteChanged refreshes the
        /// error text. Example: in partial mode, Importe "50" with a minimum of 100 sets the error
        /// and returns false; with "150" the error is cleared and the checklist below decides.
        /// </summary>
        private bool CanExecuteTraspasarFondoCommand()
        {
            if (ParcialSeleccionado && !string.IsNullOrEmpty(Importe) && ImporteMinimoOperacion != null && Importe.ToDouble() < ImporteMinimoOperacion.AmountValue)
            {
                ImporteError = string.Format(GetLocalizedText("ImporteMinimo"), ImporteMinimoOperacion.AmountValue);
                return false;
            }
            else
            {
                ImporteError = string.Empty;
            }

            // Requires an account, an origin fund, a participant code, an entity and a
            // destination, plus either a non-empty partial amount or total mode; the NIF is not
            // checked here.
            return CuentaSeleccionada != null && FondoOrigenSeleccionado != null && !string.IsNullOrEmpty(CodigoCuentaParticipe) &&
                   !string.IsNullOrEmpty(Entidad) && FondoDestinoSeleccionado != null && 
                   ((ParcialSeleccionado && !string.IsNullOrEmpty(Importe)) || TotalSeleccionado);
        }

        /// <summary>
        /// Assigned only from the input in Initialize; while it is set, TraspasarFondoCommand skips
        /// the subclass screen and uses this subclass as the destination.
        /// </summary>
        FondoSubClaseItemViewModel subClaseSeleccionada;
        public FondoSubClaseItemViewModel SubClaseSeleccionada
        {
            get => subClaseSeleccionada;
            set { SetProperty(ref subClaseSeleccionada, value); }
        }

        string importeError;
        public string ImporteError
        {
            get => importeError;
            set { SetProperty(ref importeError, value); }
        }

        #endregion

        #region Adobe
        /// <summary>
        /// Returns no data layer; the wizard steps are tracked through the explicit methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Each tracking method sends the same process fields with its own subsection, step number
        /// and event number, from 1 to 4. Only step 1 reports status "iniciado", and only step 1
        /// writes ProductCode and ProductName into _flat.
        /// </summary>
        private void SeleccionCarteraAdobe()
        {
            // _flat is dereferenced without a check here, so it must be assigned before any
            // account is selected.
            _flat.ProductCode = CuentaSeleccionada?.Numero;

            _flat.ProductName = CuentaSeleccionada?.Alias;

            var dataLayer = new DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "1 seleccion cartera", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(_flat?.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(_flat?.ProductName)
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(1, _flat?.TransactionId)
                .Build();

            TrackState(dataLayer);
        }

        /// <summary>
        /// Sent only when the origin fund actually changes.
        /// </summary>
        private void SeleccionFondoOrigenAdobe()
        {
            var dataLayer = new DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "2 fondo origen", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(_flat?.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(_flat?.ProductName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(2, _flat?.TransactionId)
                .Build();

            TrackState(dataLayer);
        }

        /// <summary>
        /// Sent from ExecuteVerFondosDestinoCommand whenever the destination selection is replaced.
        /// </summary>
        private void SeleccionFondoDestinoAdobe()
        {
            var dataLayer = new DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "3 fondo destino", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(_flat?.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(_flat?.ProductName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(3, _flat?.TransactionId)
                .Build();

            TrackState(dataLayer);
        }

        /// <summary>
        /// Sent at the start of every transfer submit, before any recommendation, subclass or
        /// simulation call.
        /// </summary>
        private void SeleccionTipoTraspasoImporteAdobe()
        {
            var dataLayer = new DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "4 tipo traspaso e importe", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(_flat?.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(_flat?.ProductName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(4, _flat?.TransactionId)
                .Build();

            TrackState(dataLayer);
        }

        #endregion
    }
}
