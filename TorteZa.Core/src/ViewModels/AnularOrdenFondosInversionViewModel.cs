/*
 * Runs a two-step wizard for cancelling a fund order. Initialize loads the user's fund accounts
 * and leaves the screen when there are none. An account is then chosen, either by the user or
 * preselected from the input parameter or because it is the only one, and SiguienteCuentaCommand
 * fetches that account's orders. Only orders flagged PermiteAnulacion are kept, grouped into four
 * lists by operation type. Choosing an order loads its detail. AnularOrdenCommand becomes
 * available once account, order and detail are all set, and it navigates to the detail screen with
 * them. The two sections' expanded flags switch each other off, and analytics states are tracked
 * at step 1 and on every order selection.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Keeps the state of both steps in one instance. The input parameter can carry analytics
    /// properties, an account number to preselect and an operation id that narrows the order list
    /// to a single order.
    /// </summary>
    public class AnularOrdenFondosInversionViewModel : BaseReturnableWizardViewModel<AnularOrdenFondosInversionViewModelArgs>
    {
        GetPosicionesCuentaFondoResponse result;
        /// <summary>
        /// Holds the selected account's orders after mapping. The four per-type lists hold these
        /// same item instances, so setting Seleccionada here also shows in the lists the view binds
        /// to.
        /// </summary>
        List<OrdenFondosItemViewModel> Ordenes;
        /// <summary>
        /// Analytics properties for this flow. Its TransactionId goes into both tracking states and
        /// is passed on to the detail screen, so every step reports under one transaction.
        /// </summary>
        PropiedadesFlat _flat;
        // Pantalla 1: Seleccionar Cuenta
        private List<CuentaFondoItemViewModel> cuentas;
        private CuentaFondoItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaFondoItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCommand;
        private bool cuentaEnabled;
        private bool cuentaExpanded;
        private bool noDataOrdenes;
        private List<OrdenFondosItemViewModel> ordenesSuscripcion;
        private List<OrdenFondosItemViewModel> ordenesReembolso;
        private List<OrdenFondosItemViewModel> ordenesTraspaso;
        private List<OrdenFondosItemViewModel> ordenesTraspasoExterno;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public AnularOrdenFondosInversionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Falls back to a fresh PropiedadesFlat with a default origin when no input
                // parameter or Flat is supplied, so later reads of _flat never see null.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };
                await LoadData();
                // Cuentas stays null when LoadData finds no eligible fund. In that case the user
                // gets an alert and is sent to the root screen. The early return skips tracking,
                // while the finally block still clears IsBusy.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas", "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                    return;
                }

                CuentaEnabled = true;

                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.CuentaNumber))
                {
                    // Preselects the account whose number matches CuentaNumber. If none matches,
                    // CuentaSeleccionada becomes null and the orders call that follows has no
                    // account to query.
                    CuentaSeleccionada = Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).FirstOrDefault();
                    // ToList forces the lazy Select to run; without it IsSelected would never be
                    // set on the matching accounts.
                    Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).Select(c => { c.IsSelected = true; return c; }).ToList();
                    await SiguienteCuentaCommand.ExecuteAsync();
                }
                else if (Cuentas.Count() == 1)
                {
                    // With exactly one account it is picked and the picker is locked through
                    // CuentaEnabled false, so the user lands directly on that account's orders.
                    CuentaSeleccionada = Cuentas[0];
                    CuentaEnabled = false;
                    await SiguienteCuentaCommand.ExecuteAsync();
                }

                // Reached only when at least one account exists, after any automatic loading of
                // orders.
                RegistrarAnularFlat();
            }
            catch (Exception ex)
            {
                // Any failure during setup goes through the shared error handler and navigates
                // back from this screen.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        async Task LoadData()
        {
            // Requests the global position filtered to fund products. A null result or empty fund
            // list at any level leaves Cuentas untouched.
            ProductosPosicionGlobal productos = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo("Inversion_FONDOS");
            if (productos != null && productos.Inversion != null && productos.Inversion.Fondos != null && productos.Inversion.Fondos.Any())
            {
                // Keeps funds with ClaseCuenta "CI" that are operable, not hidden, and whose
                // number starts with "41" or "44". If none pass, Cuentas is not assigned.
                var todosProductos = productos.Inversion.Fondos.Where(c => c.ClaseCuenta == "CI" && c.EsOperable && c.Oculto == false && (c.Numero.StartsWith("41") || c.Numero.StartsWith("44"))).ToList();

                if (todosProductos != null && todosProductos.Any())
                {
                    Cuentas = MappingCuentaFondosItemViewModel(todosProductos);
                }
            }
        }

        /// <summary>
        /// Wraps each DTO in a CuentaFondoItemViewModel and keeps the input order.
        /// </summary>
        List<CuentaFondoItemViewModel> MappingCuentaFondosItemViewModel(List<PosicionGlobalCuentaFondosPerfiladaDto> todosProductos)
        {
            List<CuentaFondoItemViewModel> cuentas = new List<CuentaFondoItemViewModel>();
            foreach (var producto in todosProductos)
            {
                CuentaFondoItemViewModel cuenta = new CuentaFondoItemViewModel(producto);
                cuentas.Add(cuenta);
            }

            return cuentas;
        }

        /// <summary>
        /// Returns an empty list for null or empty input and drops every order whose
        /// PermiteAnulacion is false. For example, five orders of which two allow cancellation give
        /// two items.
        /// </summary>
        List<OrdenFondosItemViewModel> MappingOrdenes(IEnumerable<OrdenesFondosDto> ordenes)
        {
            List<OrdenFondosItemViewModel> ordenesVM = new List<OrdenFondosItemViewModel>();
            if (ordenes != null && ordenes.Any())
            {
                foreach (var item in ordenes)
                {
                    if (item.PermiteAnulacion)
                    {
                        ordenesVM.Add(MappingOrden(item));
                    }
                }
            }
            return ordenesVM;
        }

        /// <summary>
        /// Copies the DTO into the list item. The date text uses the current culture's
        /// "dd/MMM/yyyy" pattern, lowercased and with dots removed, so an abbreviated month such as
        /// "Mar." shows as "mar". A missing date becomes an empty string. The amount is converted
        /// to double for AmountViewModel.
        /// </summary>
        public OrdenFondosItemViewModel MappingOrden(OrdenesFondosDto orden)
        {
            return new OrdenFondosItemViewModel
            {
                AnulacionFinalizada = orden.AnulacionFinalizada,
                Estado = orden.Estado,
                FechaOperacion = orden.FechaOperacion,
                FechaOperacionStr = orden.FechaOperacion.HasValue ? orden.FechaOperacion.Value.ToString("dd/MMM/yyyy").ToLower().Replace(".", "") : string.Empty,
                IdOperacion = orden.IdOperacion,
                Importe = new AmountViewModel(Convert.ToDouble(orden.Importe), orden.SimboloMoneda),
                SimboloMoneda = orden.SimboloMoneda,
                Tipo = orden.Tipo,
                TipoAccion = orden.TipoAccion,
                TipoImporte = orden.TipoImporte,
                NombreFondoDestino = orden.NombreFondoDestino,
                NombreFondoOrigen = orden.NombreFondoOrigen,
                PermiteAnulacion = orden.PermiteAnulacion,
                PermiteAnulacionStr = (orden.PermiteAnulacion) ? GetLocalizedText("Anulable") : string.Empty,
                IsFirmaUsuarioPendiente = orden.IsFirmaUsuarioPendiente
            };
        }

        public List<CuentaFondoItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        public CuentaFondoItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                // Also refreshes the can-execute state of the next and cancel commands, so bound
                // buttons react as soon as the account changes.
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                AnularOrdenCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<CuentaFondoItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created lazily and cached. It can run only when the account list exists and is
                // not empty.
                return _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaFondoItemViewModel>(
                    async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                    (cuenta) => CanExecuteSeleccionarCuentaCommand()
                );
            }
        }

        /// <summary>
        /// Enforces single selection by clearing IsSelected on every account before setting it on
        /// the chosen one. It then resets the orders step, and setting OrdenSeleccionada to null
        /// also re-tracks step 2 with no product code. A null cuenta throws, and the catch routes
        /// it to the error handler without leaving the screen.
        /// </summary>
        async Task ExecuteSeleccionarCuentaCommand(CuentaFondoItemViewModel cuenta)
        {
            try
            {
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                OrdenesEnabled = false;
                OrdenSeleccionada = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Asks for page 0 of orders for only the selected account and clears NoDataOrdenes
        /// beforehand. CuentaSeleccionada must be set, otherwise reading Numero throws and the
        /// caller's catch handles it.
        /// </summary>
        async Task<GetOrdenesFondosResponse> LoadOrdenesCuentaSeleccionada()
        {
            IFondosManager fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            NoDataOrdenes = false;

            GetOrdenesFondosRequest request = new GetOrdenesFondosRequest()
            {
                Cuentas = new List<string>() { CuentaSeleccionada.Numero },
                Pagina = 0,
            };

            GetOrdenesFondosResponse response = await fondosManager.ObtenerOrdenes(request);

            return response;
        }

        /// <summary>
        /// Splits the orders by Tipo into four lists, turning each empty list into null so its
        /// section can be hidden. For example, three Venta orders and one Compra give Reembolso 3
        /// and Suscripcion 1, with both traspaso lists null and NoDataOrdenes unchanged. Only when
        /// all four end up null is the no-data message set. Orders of any other Tipo fall into none
        /// of the lists.
        /// </summary>
        void EstablecerOrdenes(List<OrdenFondosItemViewModel> ordenesMapping)
        {
            OrdenesReembolso = ordenesMapping.Where(o => o.Tipo == TipoOperacionFondos.Venta).ToList();

            OrdenesSuscripcion = ordenesMapping.Where(o => o.Tipo == TipoOperacionFondos.Compra).ToList();

            OrdenesTraspaso = ordenesMapping.Where(o => o.Tipo == TipoOperacionFondos.Traspaso).ToList();

            OrdenesTraspasoExterno = ordenesMapping.Where(o => o.Tipo == TipoOperacionFondos.TraspasoExterno).ToList();

            if (!OrdenesReembolso.Any())
                OrdenesReembolso = null;

            if (!OrdenesSuscripcion.Any())
                OrdenesSuscripcion = null;

            if (!OrdenesTraspaso.Any())
                OrdenesTraspaso = null;

            if (!OrdenesTraspasoExterno.Any())
                OrdenesTraspasoExterno = null;

            if (OrdenesReembolso == null && OrdenesSuscripcion == null && OrdenesTraspaso == null && OrdenesTraspasoExterno == null)
            {
                NoDataOrdenes = true;
                NoDataStr = GetLocalizedText("NoDataStr");
            }
        }

        bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                // Enabled only while an account is selected. The CuentaSeleccionada setter
                // re-raises its can-execute state.
                return _siguienteCuentaCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguienteCuentaCommand(),
                    CanExecuteSiguienteCuentaCommand
                );
            }
        }

        async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                IsBusy = true;
                // Enables and expands the orders section before loading. Expanding it collapses
                // the account section through the OrdenesExpanded setter.
                OrdenesEnabled = true;
                OrdenesExpanded = true;
                var response = await LoadOrdenesCuentaSeleccionada();
                if (response != null && response.OrdenesFondos != null && response.OrdenesFondos.Any())
                {
                    // When an operation id comes in, it is parsed as a Guid for each comparison,
                    // so a malformed id throws and lands in the catch. If the matching order
                    // allows cancellation, it is the only one listed; otherwise the full
                    // cancellable list is shown.
                    if (!string.IsNullOrEmpty(InputParameter?.FondoNumber))
                    {
                        var order = response.OrdenesFondos
                            .Where(o => o.IdOperacion == new Guid(InputParameter.FondoNumber))
                            .FirstOrDefault();
                        if(order != null && order.PermiteAnulacion)
                        {
                            Ordenes = MappingOrdenes(new List<OrdenesFondosDto> { order });
                        }
                        else
                        {
                            Ordenes = MappingOrdenes(response.OrdenesFondos);
                        }
                    }
                    else
                    {
                        Ordenes = MappingOrdenes(response.OrdenesFondos);
                    }

                    EstablecerOrdenes(Ordenes);
                }
                else
                {
                    // An empty or missing response still goes through EstablecerOrdenes, so all
                    // four type lists become null.
                    Ordenes = new List<OrdenFondosItemViewModel>();
                    EstablecerOrdenes(Ordenes);
                    NoDataOrdenes = true;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }

                // Clears the selection mark on every loaded order. ToList forces the lazy Select
                // to run.
                Ordenes?.Select(o => { o.Seleccionada = false; return o; }).ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        public bool CuentaEnabled
        {
            get => cuentaEnabled;
            set => SetProperty(ref cuentaEnabled, value);
        }

        public bool CuentaExpanded
        {
            get => cuentaExpanded;
            set
            {
                SetProperty(ref cuentaExpanded, value);
                if (value)
                    OrdenesExpanded = false;
            }
        }

        public bool NoDataOrdenes
        {
            get => noDataOrdenes;
            set => SetProperty(ref noDataOrdenes, value);
        }

        public List<OrdenFondosItemViewModel> OrdenesSuscripcion
        {
            get => ordenesSuscripcion;
            set => SetProperty(ref ordenesSuscripcion, value);
        }

        public List<OrdenFondosItemViewModel> OrdenesReembolso
        {
            get => ordenesReembolso;
            set => SetProperty(ref ordenesReembolso, value);
        }

        public List<OrdenFondosItemViewModel> OrdenesTraspaso
        {
            get => ordenesTraspaso;
            set => SetProperty(ref ordenesTraspaso, value);
        }

        public List<OrdenFondosItemViewModel> OrdenesTraspasoExterno
        {
            get => ordenesTraspasoExterno;
            set => SetProperty(ref ordenesTraspasoExterno, value);
        }

        // Pantalla 2: Seleccionar Orden
        private OrdenFondosItemViewModel ordenSeleccionada;
        private IMvxAsyncCommand<OrdenFondosItemViewModel> _seleccionarOrdenCommand;
        private IMvxAsyncCommand _siguienteOrdenCommand;

        public OrdenFondosItemViewModel OrdenSeleccionada
        {
            get => ordenSeleccionada;
            set
            {
                SetProperty(ref ordenSeleccionada, value);
                SiguienteOrdenCommand.RaiseCanExecuteChanged();
                AnularOrdenCommand.RaiseCanExecuteChanged();

                RegistrarOrdenSeleccionadaFlat();
            }
        }

        public IMvxAsyncCommand<OrdenFondosItemViewModel> SeleccionarOrdenCommand
        {
            get
            {
                return _seleccionarOrdenCommand ??= new MvxAsyncCommand<OrdenFondosItemViewModel>(
                    async (orden) => await ExecuteSeleccionarOrdenCommand(orden),
                    (orden) => CanExecuteSeleccionarOrdenCommand()
                );
            }
        }

        /// <summary>
        /// Fetches the detail through the call that matches the order's Tipo. The first three types
        /// look it up by the id as a string; the external transfer uses the Guid and its own
        /// mapping. Any other Tipo leaves OrdenDetalle null, which keeps AnularOrdenCommand
        /// disabled.
        /// </summary>
        async Task ExecuteSeleccionarOrdenCommand(OrdenFondosItemViewModel orden)
        {
            try
            {
                // Cleared first so that a failed fetch does not leave an earlier order's detail
                // behind for the cancel command.
                OrdenDetalle = null;
                IFondosManager manager = Mvx.IoCProvider.Resolve<IFondosManager>();
                if (orden.Tipo == TipoOperacionFondos.Compra)
                {
                    // Obtenemos los detalle de compra de fondos
                    OrdenDetalle = manager.MappingOrdenFondosDetalleItemViewModel(await manager.ObtenerDetalleCompraFondos(orden.IdOperacion.ToString()));
                }
                else if (orden.Tipo == TipoOperacionFondos.Venta)
                {
                    // Obtenemos los detalle de reembolso de fondos
                    OrdenDetalle = manager.MappingOrdenFondosDetalleItemViewModel(await manager.ObtenerDetalleVentaFondo(orden.IdOperacion.ToString()));
                }
                else if (orden.Tipo == TipoOperacionFondos.Traspaso)
                {
                    // Obtenemos los detalle de traspaso de fondos
                    OrdenDetalle = manager.MappingOrdenFondosDetalleItemViewModel(await manager.ObtenerDetalleTraspasoFondo(orden.IdOperacion.ToString()));
                }
                else if (orden.Tipo == TipoOperacionFondos.TraspasoExterno)
                {
                    // Obtenemos los detalle de traspaso externo de fondos
                    OrdenDetalle = manager.MappingOrdenFondosDetalleExternoItemViewModel(await manager.GetDetalleTraspasoExternoFondo(orden.IdOperacion));
                }

                // Marks only the orders whose IdOperacion matches. It then rebuilds the type
                // lists, and the fresh list instances passed to SetProperty make bound views
                // refresh their items.
                Ordenes.Select(o => { o.Seleccionada = false; return o; }).ToList();
                Ordenes.Where(o => o.IdOperacion == orden.IdOperacion).Select(o => { o.Seleccionada = true; return o; }).ToList();

                EstablecerOrdenes(Ordenes);

                // Set last so the command refresh and the step 2 tracking see the detail that was
                // just loaded.
                OrdenSeleccionada = orden;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        bool CanExecuteSeleccionarOrdenCommand()
        {
            // Always allows selection; the work is gated later by CanExecuteAnularOrdenCommand.
            return true;
        }

        public IMvxAsyncCommand SiguienteOrdenCommand
        {
            get
            {
                return _siguienteOrdenCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguienteOrdenCommand(),
                    CanExecuteSiguienteOrdenCommand
                );
            }
        }

        async Task ExecuteSiguienteOrdenCommand()
        {
            try
            {
                // Only collapses the orders section; the account section stays as it was.
                OrdenesExpanded = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        bool CanExecuteSiguienteOrdenCommand()
        {
            return OrdenSeleccionada != null;
        }

        public async Task LoadOrdenes(string numeroCuenta)
        {
            IFondosManager fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            GetOrdenesFondosRequest request = new GetOrdenesFondosRequest()
            {
                Cuentas = new List<string>() { numeroCuenta },
                Pagina = 0,
            };

            GetOrdenesFondosResponse response = await fondosManager.ObtenerOrdenes(request);
        }

        public bool OrdenesExpanded
        {
            get => ordenesExpanded;
            // Expanding this section collapses the account section. Setting false touches nothing
            // else, so the two setters cannot call each other in a loop.
            set
            {
                SetProperty(ref ordenesExpanded, value);
                if (value)
                    CuentaExpanded = false;
            }
        }
        bool ordenesExpanded;

        public bool OrdenesEnabled
        {
            get => ordenesEnabled;
            set => SetProperty(ref ordenesEnabled, value);
        }
        bool ordenesEnabled;

        public OrdenFondosDetalleItemViewModel OrdenDetalle
        {
            get => ordenDetalle;
            // Refreshes both command states, because cancellation needs a loaded detail.
            set
            {
                SetProperty(ref ordenDetalle, value);
                SiguienteOrdenCommand.RaiseCanExecuteChanged();
                AnularOrdenCommand.RaiseCanExecuteChanged();
            }
        }
        OrdenFondosDetalleItemViewModel ordenDetalle;

        private IMvxAsyncCommand _anularOrdenCommand;
        public IMvxAsyncCommand AnularOrdenCommand
        {
            get
            {
                return _anularOrdenCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteAnularOrdenCommand(),
                    CanExecuteAnularOrdenCommand
                );
            }
        }

        /// <summary>
        /// Builds the next screen's arguments from the selected account, the loaded detail and the
        /// selected order's Tipo. Commission and amount are converted to double with the detail's
        /// currency symbol. The transaction id is carried forward so tracking continues on the next
        /// screen.
        /// </summary>
        async Task ExecuteAnularOrdenCommand()
        {
            try
            {
                AnularOrdenFondosInversionDetalleViewModelArgs parameter = new AnularOrdenFondosInversionDetalleViewModelArgs
                {
                    IdOperacion = OrdenDetalle.IdOperacion,
                    TransactionID = _flat.TransactionId,
                    Fondo = new FondoInversionOperacionItemViewModel
                    {
                        NombreCuenta = CuentaSeleccionada.Alias,
                        NumeroCuenta = CuentaSeleccionada.Numero,
                        NombreFondo = OrdenDetalle.NombreFondo,
                        ClaveValor = OrdenDetalle.IdFondo,
                        Participaciones = OrdenDetalle.NumeroParticipaciones,
                        ISIN = OrdenDetalle.CodigoIsin,
                        Comision = new AmountViewModel(Convert.ToDouble(OrdenDetalle.Comision), OrdenDetalle.SimboloMoneda),
                        Importe = new AmountViewModel(Convert.ToDouble(OrdenDetalle.Importe), OrdenDetalle.SimboloMoneda),
                        Aplica = OrdenDetalle.FechaOperacion,
                        Orden = OrdenDetalle.FechaOperacionGestora,
                        TipoReembolso = OrdenDetalle.TipoReembolso,
                        TipoOperacion = OrdenSeleccionada.Tipo,
                        TipoTraspaso = OrdenDetalle.TipoTraspaso
                    }
                };

                await _navigationService.Navigate<AnularOrdenFondosInversionDetalleViewModel, AnularOrdenFondosInversionDetalleViewModelArgs>(parameter);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Requires an account, an order and that order's detail. A failed or unmatched detail
        /// fetch therefore keeps cancellation disabled.
        /// </summary>
        bool CanExecuteAnularOrdenCommand()
        {
            return CuentaSeleccionada != null
                && OrdenSeleccionada != null
                && OrdenDetalle != null;
        }

        /// <summary>
        /// Tracks step 1 with status "iniciado", an empty product code and event 1 under the flow's
        /// transaction id.
        /// </summary>
        private void RegistrarAnularFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("fondos", "anular orden", "1 seleccion cartera", "", "", "")
                .WithProductType("fondos")
                .WithProductCode("")
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithEvent(1, _flat.TransactionId)
                .Build());
        }

        /// <summary>
        /// Tracks step 2 each time OrdenSeleccionada is set, including resets to null. In that case
        /// the product code is null instead of the order id.
        /// </summary>
        private void RegistrarOrdenSeleccionadaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("fondos", "anular orden", "2 seleccion orden", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(OrdenSeleccionada?.IdOperacion.ToString())
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithEvent(2, _flat.TransactionId)
                .Build());
        }
    }
}
