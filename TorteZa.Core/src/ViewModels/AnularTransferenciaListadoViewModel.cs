/*
 * Drives the first step of cancelling a transfer: the user picks one of their own accounts, the
 * view model loads that account's cancellable movements page by page, and picking a movement
 * fetches its detail and navigates to the cancellation screen with it. Initialize loads currencies
 * before accounts because building each account row looks up the currency ISO code in the loaded
 * currency list. Selecting an account resets the page counter and replaces the movement list,
 * while the load-more command appends the next page to the same raw list and regroups it. One
 * transaction ID created at start is sent with both analytics steps and passed on to the next
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Core;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;

namespace TorteZa.Core.ViewModels
{
    public class AnularTransferenciaListadoViewModel : BaseReturnableWizardViewModel<AnularTransferenciaListadoViewModelArgs>
    {
        private ITransferenciasManager _transferenciasManager;
        /// <summary>
        /// Last page already loaded for the selected account. It starts at 1, goes back to 1 on
        /// every account change, and is incremented only after a load-more request has returned.
        /// </summary>
        private int countPages = 1;
        private IEnumerable<MonedaDto> _monedas;
        /// <summary>
        /// Latest page response. The count of its movements, compared with MaxElementosPagina,
        /// decides whether another page may exist.
        /// </summary>
        private GetMovimientosResponse getMovimientosResponse;
        /// <summary>
        /// Raw, ungrouped movements accumulated across pages. The first page replaces it and each
        /// further page is appended, then the whole list is re-sorted and regrouped.
        /// </summary>
        private List<OperacionMovimientoListadoDto> listadoMovimientoTemp;
        /// <summary>
        /// Shared by both analytics steps and handed to the cancellation screen, so every event of
        /// one run carries the same ID.
        /// </summary>
        private String _transactionID;
        protected override bool IsNonReturnableCheckpoint => true;
        private IMvxAsyncCommand _siguienteCuentaCommand;

        public override bool UsarAspaParaCancelar => true;
        public AnularTransferenciaListadoViewModel()
        {
            _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Takes the first 20 characters of the hyphenated GUID text. Hyphens sit at
                // positions 8, 13 and 18, so the ID holds 17 hex digits and three hyphens.
                _transactionID = Guid.NewGuid().ToString().Substring(0, 20);
                // Must be set before SeleccionCuentaFlat on the next lines, because that analytics
                // event includes the origin.
                _processOrigin = InputParameter != null && !string.IsNullOrEmpty(InputParameter.ProceesOrigin) ? InputParameter.ProceesOrigin : "detalle transferencia";

                _transferenciasManager.Reset();
                SeleccionCuentaFlat();
                // Currencies must be loaded first, because GetMonedaCargo reads _monedas while
                // LoadCuentas builds the rows. If this load fails, the error is handled without
                // rethrowing and every account gets a null MonedaCargo.
                await InitMonedas();
                await LoadCuentas();
                // Cuentas stays null when loading failed or returned nothing, and becomes an empty
                // list when no account passes the filter. In either case the user is alerted and
                // sent back to the root, and finally still clears IsBusy.
                if (Cuentas == null || (Cuentas != null && Cuentas.Count() == 0))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint());
                    return;
                }
                // Preselects the account passed in by the caller. Spaces are stripped before
                // comparing, so "ES12 3456" matches a Number of "ES123456". The next command then
                // expands the movements panel. With no match, the user chooses manually.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.CuentaSeleccionada))
                {
                    var cuenta = Cuentas.FirstOrDefault(x => x.Number == InputParameter.CuentaSeleccionada.Replace(" ", "").Trim());
                    if (cuenta != null)
                    {
                        await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                        await SiguienteCuentaCommand.ExecuteAsync();
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in the sequence above ends up here; the later steps are skipped.
                await base.HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private async Task InitMonedas()
        {
            try
            {
                _monedas = await Mvx.IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
        }
        private async Task LoadCuentas()
        {
            try
            {
                var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
                // Only accounts that are both operable and consultable are offered.
                var cuentasOperablesConsultable = cuentas.Where(x => x.EsOperable && x.EsConsultable).ToList();
                // The check is on the unfiltered result, so Cuentas can be set to an empty list
                // when accounts exist but none pass the filter.
                if (cuentas != null && cuentas.Any())
                {
                    Cuentas = GetProductoTransferencia(cuentasOperablesConsultable);
                }
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Maps each account model to a row for the selection list. Capital balance becomes a
        /// double inside an AmountViewModel, and available balance is copied as is. A null or empty
        /// input returns an empty list, never null.
        /// </summary>
        private List<ProductoTransferencia> GetProductoTransferencia(List<CuentaManagerModel> productos)
        {
            List<ProductoTransferencia> transferenciaCuentas = new List<ProductoTransferencia>();
            if (productos != null && productos.Count > 0)
            {
                foreach (var prod in productos)
                {
                    var productoT = new ProductoTransferencia
                    {
                        Id = prod.IdInternoCuenta,
                        DisplayNumber = prod.Numero,
                        Number = prod.Numero,
                        Name = prod.Alias,
                        Saldo = new AmountViewModel(Convert.ToDouble(prod.SaldoCapital), prod.SimboloMoneda),
                        Tipo = TipoProducto.CUENTA,
                        IBAN = prod.Iban,
                        SaldoDisponible = prod.Disponible,
                        MonedaCargo = GetMonedaCargo(prod.SimboloMoneda)
                    };

                    transferenciaCuentas.Add(productoT);
                }
            }

            return transferenciaCuentas;
        }

        /// <summary>
        /// Maps a currency symbol to its ISO code using the first currency with that symbol. An
        /// empty symbol gives "", while no match or unloaded currencies give null.
        /// </summary>
        private string GetMonedaCargo(string moneda)
        {
            if (string.IsNullOrEmpty(moneda)) return "";
            var currency = _monedas?.Where(m => m.Simbolo == moneda)
                                    .FirstOrDefault();
            return currency?.CodigoIso;
        }

        private async Task LoadMovimientos()
        {
            try
            {
                IsBusy = true;
                GetMovimientosAnulablesRequest request = new GetMovimientosAnulablesRequest
                {
                    CuentasOrigen = new[] { CuentaSeleccionada.IBAN.Trim().Replace(" ", "") },
                    Pagina = countPages
                };
                this.getMovimientosResponse = await _transferenciasManager.GetMovimientosAnulables(request);

                this.listadoMovimientoTemp = this.getMovimientosResponse.Movimientos.ToList();
                // Movements are sorted newest first by creation date before the manager groups
                // them by date.
                this.Movimientos = await _transferenciasManager.GetMovimientosAgrupadosFecha(this.listadoMovimientoTemp.OrderByDescending(m => m.FechaCreacion));
                // A full page means more may follow. With MaxElementosPagina 20, a page of 20
                // enables loading more and a page of 13 disables it. A null movement list compares
                // null to an int and gives false.
                this.PermitirPaginacion = (this.getMovimientosResponse?.Movimientos?.Count() == this.getMovimientosResponse.MaxElementosPagina);

            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                // Created once on first access. The false argument disallows concurrent runs, so
                // repeated taps while it runs are ignored.
                _siguienteCuentaCommand = _siguienteCuentaCommand ?? new MvxAsyncCommand(ExecuteSiguienteCuentaCommand, CanExecuteSiguienteCuentaCommand, false);
                return _siguienteCuentaCommand;
            }
        }

        /// <summary>
        /// Only expands the movements panel; that setter in turn collapses the accounts panel.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                MovimientosExpanded = true;
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguienteCuentaCommand()
        {
            return (CuentaSeleccionada != null);
        }

        private List<ProductoTransferencia> _cuentas;
        public List<ProductoTransferencia> Cuentas
        {
            get => _cuentas;
            private set => SetProperty(ref _cuentas, value);
        }

        private ProductoTransferencia _cuentaSeleccionada;
        public ProductoTransferencia CuentaSeleccionada
        {
            get => _cuentaSeleccionada;
            set
            {
                SetProperty(ref _cuentaSeleccionada, value);
                // Re-evaluates SiguienteCuentaCommand so it becomes enabled as soon as an account
                // is chosen.
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _cuentasExpanded = false;
        public bool CuentasExpanded
        {
            get => _cuentasExpanded;
            set
            {
                SetProperty(ref _cuentasExpanded, value);
                // Expanding one panel collapses the other. Collapsing does not expand the other
                // panel, so the two setters cannot call each other in a loop.
                if (value)
                {
                    MovimientosExpanded = false;
                }
            }
        }

        private IMvxAsyncCommand<ProductoTransferencia> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<ProductoTransferencia> SeleccionarCuentaCommand
        {
            get
            {
                // Created once. The can-execute check rejects a null account, and concurrent runs
                // are disallowed.
                _seleccionarCuentaCommand = _seleccionarCuentaCommand ?? new MvxAsyncCommand<ProductoTransferencia>(async (ProductoTransferencia cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (ProductoTransferencia cuenta) => CanExecuteSeleccionarCuentaCommand(cuenta), false);
                return _seleccionarCuentaCommand;
            }
        }
        private async Task ExecuteSeleccionarCuentaCommand(ProductoTransferencia cuenta)
        {
            try
            {
                // Reference comparison: selecting the already selected instance again does nothing
                // and triggers no reload.
                if (CuentaSeleccionada != cuenta)
                {
                    IsBusy = true;
                    foreach (var item in Cuentas)
                    {
                        // Rows are matched by IBAN, so exactly the rows sharing the chosen IBAN
                        // are flagged. The next step also flags the passed instance in case it is
                        // not one of the listed rows.
                        if (item.IBAN == cuenta.IBAN)
                        {
                            item.IsSelected = true;
                        }
                        else
                        {
                            item.IsSelected = false;
                        }
                    }

                    cuenta.IsSelected = true;
                    CuentaSeleccionada = cuenta;

                    // Resets paging before loading, so the list restarts at page 1 for the new
                    // account.
                    countPages = 1;
                    await LoadMovimientos();
                }
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteSeleccionarCuentaCommand(ProductoTransferencia cuenta)
        {
            return (cuenta != null);
        }

        private IList<MovimientoTransferenciaGroup> _movimientos;
        public IList<MovimientoTransferenciaGroup> Movimientos
        {
            get => _movimientos;
            set
            {
                // SetProperty returns true only when the reference changed, so the empty-state
                // text is refreshed only on a real change.
                if (SetProperty(ref _movimientos, value))
                {
                    OnMovimientosChanged();
                }
            }
        }

        private void OnMovimientosChanged()
        {
            // A null or empty list shows the localized no-data text; any content clears it.
            if (Movimientos == null || !Movimientos.Any())
            {
                NoDataStr = GetLocalizedText(nameof(NoDataStr));
                return;
            }

            NoDataStr = null;
        }

        private IMvxAsyncCommand<object> _seleccionarMovimientoCommand;
        public IMvxAsyncCommand<object> SeleccionarMovimientoCommand
        {
            get
            {
                // Takes object because the bound item arrives untyped. Anything other than a
                // ConsultaTransferenciasMovimientoViewModel is ignored. There is no can-execute
                // check.
                _seleccionarMovimientoCommand = _seleccionarMovimientoCommand ?? (new MvxAsyncCommand<object>(async (object movimiento) =>
                {
                    if (movimiento is ConsultaTransferenciasMovimientoViewModel)
                    {
                        ConsultaTransferenciasMovimientoViewModel mov = (ConsultaTransferenciasMovimientoViewModel)movimiento;
                        await ExecuteSeleccionarMovimientoCommand(mov);
                    }
                }));
                return _seleccionarMovimientoCommand;
            }
        }
        private async Task ExecuteSeleccionarMovimientoCommand(ConsultaTransferenciasMovimientoViewModel movimiento)
        {
            try
            {
                IsBusy = true;
                // The step-2 analytics event is sent before the detail is fetched, so it is
                // recorded even if the fetch fails.
                this.SeleccionTransferenciaFlat();
                var detalle = await _transferenciasManager.GetDetalleMovimientoTransferencia(movimiento.NumeroOperacion);
                // Every detail field is null-guarded, so a missing detail gives null fields rather
                // than an exception. Importe, TipoOperacion and FechaOperacion come from the list
                // item, not the detail. When the commission is missing, Convert.ToDecimal receives
                // null and yields 0.
                AnularTransferenciaViewModelArgs model = new AnularTransferenciaViewModelArgs
                {
                    DatosOperacionTransferencia = new DatosOperacionTransferencia
                    {
                        Alias = CuentaSeleccionada?.Name,
                        CuentaCargo = detalle?.Ordenante?.Iban,
                        Beneficiario = detalle?.Beneficiario?.Nombre,
                        CuentaAbono = detalle?.Beneficiario?.Iban,
                        Concepto = detalle?.Operacion?.Concepto,
                        Importe = movimiento.Importe,
                        NumeroOrden = detalle?.Operacion?.NumeroReferencia,
                        Comision = Convert.ToDecimal(detalle?.Operacion?.Comision),
                        TipoOperacion = movimiento.TipoTransferenciaString,
                        FechaOperacion = movimiento.FechaOperacion,
                        FechaValor = detalle?.Operacion?.FechaEjecucion,
                        IdTransferencia = detalle?.Operacion?.Id,
                        NombreCreador = App.Usuario?.NombreCorto,
                    },
                    TransactionID = _transactionID,
                    ProcessOrigin = _processOrigin,
                };
                // Navigates to the cancellation screen with the built arguments. Any failure while
                // fetching or navigating goes to the base handler without rethrowing.
                await _navigationService.Navigate<AnularTransferenciaViewModel, AnularTransferenciaViewModelArgs>(model);
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool _MovimientosExpanded = false;
        public bool MovimientosExpanded
        {
            get => _MovimientosExpanded;
            set
            {
                SetProperty(ref _MovimientosExpanded, value);
                if (value)
                {
                    CuentasExpanded = false;
                }
            }
        }

        private IMvxAsyncCommand _cargarMasMovimientosCommand;
        public IMvxAsyncCommand CargarMasMovimientosCommand
        {
            get
            {
                // Its availability follows PermitirPaginacion, which is refreshed after every page
                // load.
                _cargarMasMovimientosCommand = _cargarMasMovimientosCommand ?? (new MvxAsyncCommand(ExecuteCargarMasMovimientosCommand, CanExecuteCargarMasMovimientosCommand, false));
                return _cargarMasMovimientosCommand;
            }
        }

        private async Task ExecuteCargarMasMovimientosCommand()
        {
            try
            {
                // Uses its own busy flag, so loading more does not set the general IsBusy.
                IsBusyCargarMas = true;
                // Requests the page after the last one loaded. The counter is only advanced after
                // the call returns, so a failed request leaves it unchanged and the next attempt
                // asks for the same page.
                GetMovimientosAnulablesRequest request = new GetMovimientosAnulablesRequest
                {
                    CuentasOrigen = new[] { CuentaSeleccionada.IBAN.Trim().Replace(" ", "") },
                    Pagina = this.countPages + 1
                };
                this.getMovimientosResponse = await _transferenciasManager.GetMovimientosAnulables(request);
                this.countPages++;

                // The new page is appended to the accumulated list, and the whole list is
                // re-sorted and regrouped. This keeps date groups from different pages merged.
                this.listadoMovimientoTemp.AddRange(this.getMovimientosResponse.Movimientos.ToList());
                this.Movimientos = await _transferenciasManager.GetMovimientosAgrupadosFecha(this.listadoMovimientoTemp.OrderByDescending(m => m.FechaCreacion));
                this.PermitirPaginacion = (this.getMovimientosResponse?.Movimientos?.Count() == this.getMovimientosResponse.MaxElementosPagina);
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyCargarMas = false;
            }
        }

        private bool CanExecuteCargarMasMovimientosCommand()
        {
            return PermitirPaginacion;
        }

        private bool _isBusyCargarMas;
        public bool IsBusyCargarMas
        {
            get => _isBusyCargarMas;
            set => SetProperty(ref _isBusyCargarMas, value);
        }

        private bool _permitirPaginacion;
        public bool PermitirPaginacion
        {
            get => _permitirPaginacion;
            set
            {
                SetProperty(ref _permitirPaginacion, value);
                // Re-evaluates the load-more command whenever the flag is set.
                CargarMasMovimientosCommand.RaiseCanExecuteChanged();
            }
        }

        private string _processOrigin = string.Empty;
        /// <summary>
        /// Sends the step-1 analytics event with status "iniciado" and event 1, tagged with this
        /// run's transaction ID and origin.
        /// </summary>
        public void SeleccionCuentaFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                                                .WithSubsections("anular transferencia", "1 seleccion cuenta", "", "", "", "")
                                                .WithTransactionID(_transactionID)
                                                .WithProcessStep("1")
                                                .WithProcessType("operativa cliente")
                                                .WithProcessName("anular transferencia")
                                                .WithProcessStatus("iniciado")
                                                .WithProcessOrigin(_processOrigin)
                                                .WithEvent(1, _transactionID)
                                                .Build());
        }
        /// <summary>
        /// Sends the step-2 analytics event with status "en curso" and event 2, using the same
        /// transaction ID as step 1.
        /// </summary>
        public void SeleccionTransferenciaFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                                                .WithSubsections("anular transferencia", "2 seleccion transferencia", "", "", "", "")
                                                .WithTransactionID(_transactionID)
                                                .WithProcessStep("2")
                                                .WithProcessType("operativa cliente")
                                                .WithProcessName("anular transferencia")
                                                .WithProcessStatus("en curso")
                                                .WithProcessOrigin(_processOrigin)
                                                .WithEvent(2, _transactionID)
                                                .Build());
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
