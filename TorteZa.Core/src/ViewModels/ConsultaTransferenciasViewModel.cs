/*
 * Drives a screen that lists the finished movements sent from one of the user's accounts, grouped
 * by date, with removable filter chips, page-by-page loading and navigation to a movement's detail
 * or cancellation screen. Initialize loads the filter chips from the shared
 * ITransferenciasManager, then the currencies, then the accounts that are both operable and
 * consultable, and then selects an account, which fetches page 1 of its movements. The manager
 * supplies and stores the applied filters. After the filters screen reports a change, or a chip is
 * removed, LoadFiltros or the chip list is updated first and LoadMovimientos refetches. The raw
 * movements of every page loaded are kept in one list that is re-sorted and regrouped after each
 * fetch. The two expanded flags keep at most one of the account list and the movement list open.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Lists the transfers sent from the selected account and lets the user filter them.
    /// </summary>
    public class ConsultaTransferenciasViewModel : BaseViewModel<ConsultaTransferenciasViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor. It serves every movement query and reads and stores
        /// the applied filters through GetFiltrosAplicados and GuardarFiltro.
        /// </summary>
        private ITransferenciasManager _transferenciasManager;
        private string transactionId;

        private IEnumerable<MonedaDto>? _monedas;

        /// <summary>
        /// Last page response. Its movement count, compared with MaxElementosPagina, decides
        /// PermitirPaginacion.
        /// </summary>
        private GetMovimientosResponse getMovimientosResponse = null;
        /// <summary>
        /// Raw movements of every page loaded so far for the selected account. LoadMovimientos
        /// replaces it and ExecuteCargarMasMovimientosCommand appends to it; both then regroup the
        /// whole list.
        /// </summary>
        private List<OperacionMovimientoListadoDto> listadoMovimientoTemp = null;

        /// <summary>
        /// Accounts that are both operable and consultable, or null when the accounts call returns
        /// null.
        /// </summary>
        private IList<CuentaManagerModel>? _allAccounts;
        /// <summary>
        /// Flat handed on to the detail screen. It is the incoming one when given, otherwise a new
        /// one with the menu ProcessOrigin.
        /// </summary>
        private PropiedadesFlat _flat;

        /// <summary>
        /// Number of the last page fetched for the current account. It is reset to 1 by each new
        /// query and only incremented after a successful extra-page request.
        /// </summary>
        private int countPages = 1;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ConsultaTransferenciasViewModel()
        {
            // Resolve throws when no implementation is registered in the MvvmCross container, so
            // the view model cannot be built without one.
            _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
        }


        public override void Prepare(ConsultaTransferenciasViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// ViewModel initialization
        /// </summary>
        /// <returns></returns>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Taken from the incoming Flat when it carries one, otherwise generated.
                transactionId = InputParameter?.Flat?.TransactionId ?? PropiedadesFlat.GenerarTransactionIdAdobe();
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Reset runs before LoadFiltros reads the applied filters from the manager, so the
                // chips reflect the manager's state after it.
                _transferenciasManager.Reset();
                _flat = InputParameter?.Flat ?? new PropiedadesFlat()
                {
                    ProcessOrigin = "menu operativas"
                };
                // The chips must exist before any account is selected. Selecting an account loads
                // movements, and the empty-state text chosen then depends on FiltrosAplicados.
                LoadFiltros();
                await InitMonedas();

                await LoadCuentas();

                // LoadCuentas already selects the requested account by exact IBAN. This lookup
                // strips spaces from the requested value, so an IBAN passed with spaces still
                // matches an item of Cuentas. Selecting the object that is already
                // CuentaSeleccionada does nothing, so no second load happens in that case.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.CuentaSeleccionada))
                {
                    var cuenta = this.Cuentas.FirstOrDefault(x => x.Iban == InputParameter.CuentaSeleccionada.Replace(" ", "").Trim());
                    if (cuenta != null)
                    {
                        await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure during loading goes to HandleTalvotixError, and IsBusy is cleared
                // either way.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }


        #region Filtros

        private void LoadFiltros()
        {
            // Each filter set in the manager becomes one chip, in this fixed order. Each chip's
            // Tipo lets EliminarFiltroCommand clear the matching field later.
            FiltroConsultaTransferencias filtrosAplicados = _transferenciasManager.GetFiltrosAplicados();
            List<ConsultaTransferenciasFiltroItemViewModel> consultaTransferenciasFiltroItemViewModels = new();
            // Dates are written as a two-digit day, two-digit month and four-digit year into the
            // localized format text.
            if (filtrosAplicados.FechaDesde != null)
            {
                consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                {
                    Tipo = ConsultaTransferenciasFiltroTipo.FechaDesde,
                    Texto = string.Format(GetLocalizedText("Desde"), filtrosAplicados.FechaDesde.Value.ToString("dd/MM/yyyy"))
                });
            }
            if (filtrosAplicados.FechaHasta != null)
            {
                consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                {
                    Tipo = ConsultaTransferenciasFiltroTipo.FechaHasta,
                    Texto = string.Format(GetLocalizedText("Hasta"), filtrosAplicados.FechaHasta.Value.ToString("dd/MM/yyyy"))
                });
            }
            // Amounts are stored as strings and inserted unchanged. An empty string counts as not
            // set.
            if (!string.IsNullOrEmpty(filtrosAplicados.ImporteDesde))
            {
                consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                {
                    Tipo = ConsultaTransferenciasFiltroTipo.ImporteDesde,
                    Texto = string.Format(GetLocalizedText("ImporteSuperiorA"), filtrosAplicados.ImporteDesde)
                });
            }
            if (!string.IsNullOrEmpty(filtrosAplicados.ImporteHasta))
            {
                consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                {
                    Tipo = ConsultaTransferenciasFiltroTipo.ImporteHasta,
                    Texto = string.Format(GetLocalizedText("ImporteInferiorA"), filtrosAplicados.ImporteHasta)
                });
            }
            if (!string.IsNullOrEmpty(filtrosAplicados.ConceptoTransferencia))
            {
                consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                {
                    Tipo = ConsultaTransferenciasFiltroTipo.ConceptoTransferencia,
                    Texto = filtrosAplicados.ConceptoTransferencia
                });
            }
            // The three type toggles make a chip only when true. False and null both leave it out,
            // which is why EliminarFiltroCommand can clear them to false.
            if (filtrosAplicados.TraspasosSeleccionado != null)
            {
                if (filtrosAplicados.TraspasosSeleccionado.Value)
                {
                    consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                    {
                        Tipo = ConsultaTransferenciasFiltroTipo.Traspasos,
                        Texto = GetLocalizedText("Traspasos")
                    });
                }
            }
            if (filtrosAplicados.TransferenciasSeleccionado != null)
            {
                if (filtrosAplicados.TransferenciasSeleccionado.Value)
                {
                    consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                    {
                        Tipo = ConsultaTransferenciasFiltroTipo.Transferencias,
                        Texto = GetLocalizedText("Transferencias")
                    });
                }
            }
            if (filtrosAplicados.TransferenciasInmediatasSeleccionado != null)
            {
                if (filtrosAplicados.TransferenciasInmediatasSeleccionado.Value)
                {
                    consultaTransferenciasFiltroItemViewModels.Add(new ConsultaTransferenciasFiltroItemViewModel
                    {
                        Tipo = ConsultaTransferenciasFiltroTipo.TransferenciasInmediatas,
                        Texto = GetLocalizedText("TransferenciasInmediatas")
                    });
                }
            }
            // The list is assigned once at the end, so bindings see a single change.
            FiltrosAplicados = consultaTransferenciasFiltroItemViewModels;
        }
        #endregion


        /// <summary>
        /// Gets the available currencies.
        /// </summary>
        /// <returns></returns>
        private async Task InitMonedas()
        {
            try
            {
                // A failure here is reported and swallowed, so Initialize still goes on to load
                // the accounts.
                IUtilsManager utilsManager = Mvx.IoCProvider.Resolve<IUtilsManager>();
                _monedas = await utilsManager.ObtenerMonedas();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Gets all accounts for the current user.
        /// </summary>
        /// <returns></returns>
        private async Task LoadCuentas()
        {
            ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            IEnumerable<CuentaManagerModel>? misCuentas = await cuentasManager.GetMisCuentas();
            // Only accounts that are both operable and consultable are offered. A null result
            // keeps _allAccounts null rather than empty.
            _allAccounts = misCuentas != null ? misCuentas.Where(c => c.EsOperable && c.EsConsultable).ToList() : null;
            

            // Cuentas is mapped only from a non-empty list. Otherwise it keeps its earlier value,
            // which is null on first load.
            if (_allAccounts != null && _allAccounts.Any())
            {
                Cuentas = cuentasManager.MappingCuentas(_allAccounts?.ToList());
            }

            // With no usable account, the user is alerted and the screen closes. The return skips
            // the selection below.
            if (Cuentas == null || (Cuentas != null && Cuentas.Count() == 0))
            {
                
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "", GetLocalizedSharedText("Ok"));
                await _navigationService.Close(this);
                return;
            }

            // With no requested account, a single account is selected at once, which loads its
            // movements. With several accounts, the account list opens for the user to choose.
            if (string.IsNullOrEmpty(InputParameter.CuentaSeleccionada))
            {
                if (Cuentas != null && Cuentas.Count == 1)
                {
                    await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                }
                else
                {
                    CuentaExpanded = true;
                }
              
            }
            else
            {
                // The accounts are mapped again and matched to the requested IBAN exactly as
                // given, spaces included. FirstOrDefault yields null when no account has that
                // IBAN.
                var cuenta = cuentasManager.MappingCuentas(_allAccounts?.ToList())
                ?.Where(c => c.Iban == InputParameter.CuentaSeleccionada)
                .FirstOrDefault();

                await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
            }

        }

        private async Task LoadMovimientos()
        {
            try
            {
                IsBusy = true;
                // A new query always restarts at page 1. ExecuteCargarMasMovimientosCommand
                // asks for the next page, so its first call asks for page 2.
                countPages = 1;

                // Only finished movements of every type sent from the selected account are
                // requested, with the spaces removed from its IBAN.
                GetMovimientosRequest request = new GetMovimientosRequest()
                {
                    CuentasOrigen = new[] { CuentaSeleccionada.Iban.Trim().Replace(" ", "") },
                    Estado = new[] { EstadoOperacionMovimiento.Finalizada },
                    TipoMovimiento = TipoMovimientoDto.Todo,
                    Page = countPages

                };
                getMovimientosResponse = await _transferenciasManager.GetMovimientos(request);
                // Keeps the raw page so that later pages can be appended to it before regrouping.
                listadoMovimientoTemp = getMovimientosResponse.Movimientos.ToList();
                // Sorted newest first by creation date before the manager groups them by date.
                // Assigning Movimientos then recomputes NoDataStr.
                var listado = await _transferenciasManager.GetMovimientosAgrupadosFecha(listadoMovimientoTemp.OrderByDescending(m => m.FechaCreacion));
                Movimientos = listado.ToList();


                // The filter bar is hidden only when there are no movements and no chips. With
                // chips it stays, so the user can still remove them.
                if (!Movimientos.Any())
                {
                    if (FiltrosAplicados == null || !FiltrosAplicados.Any())
                    {
                        FiltrosVisible = false;
                    }
                    else
                    {
                        FiltrosVisible = true;
                    }
                }
                else
                {
                    FiltrosVisible = true;
                }



                // A full page means more may follow. With MaxElementosPagina 20, 20 movements
                // enable loading more and 13 disable it. A null movement list makes the comparison
                // false.
                PermitirPaginacion = getMovimientosResponse?.Movimientos?.Count() == getMovimientosResponse.MaxElementosPagina;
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

        #region Cuentas

        /// <summary>
        /// List of accounts/bank cards available of the logged user
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get => _cuentas;
            private set => SetProperty(ref _cuentas, value, nameof(Cuentas));
        }
        private List<CuentaItemViewModel> _cuentas;



        /// <summary>
        /// Selected account.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => _cuentaSeleccionada;
            set
            {
                // The next-step command needs a selected account, so its CanExecute is re-queried
                // on every set.
                SetProperty(ref _cuentaSeleccionada, value, nameof(CuentaSeleccionada));
                SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
            }
        }
        private CuentaItemViewModel _cuentaSeleccionada;

        /// <summary>
        /// True if the accounts should be expanded; false to show only the selected.
        /// </summary>
        public bool CuentaExpanded
        {
            get => _cuentasExpanded;
            set
            {
                // Opening the account list closes the movement list, and MovimientoExpanded does
                // the reverse. Setting either to false leaves the other untouched.
                SetProperty(ref _cuentasExpanded, value, nameof(CuentaExpanded));
                if (value)
                {
                    MovimientoExpanded = false;
                }
            }
        }
        private bool _cuentasExpanded;

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Built once on first access. A null account cannot execute.
                return _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => { await ExecuteSeleccionarCuentaCommand(cuenta); }, (cuenta) => { return CanExecuteSeleccionarCuentaCommand(cuenta); });
            }
        }
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;

        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Choosing the account that is already selected (the same reference) does nothing,
                // so no reload happens.
                if (CuentaSeleccionada != cuenta)
                {
                    IsBusy = true;
                    // Selection is marked by IBAN, so the chosen item may come from a separately
                    // mapped list and the matching entry of Cuentas is still highlighted. The
                    // chosen object itself is marked below.
                    foreach (CuentaItemViewModel cuentaPadre in Cuentas)
                    {

                        if (cuentaPadre.Iban == cuenta.Iban)
                        {
                            cuentaPadre.IsSelected = true;
                        }
                        else
                        {
                            cuentaPadre.IsSelected = false;
                        }

                    }
                    cuenta.IsSelected = true;
                    CuentaSeleccionada = cuenta;

                    // LoadMovimientos resets paging and fetches page 1. Its own finally clears
                    // IsBusy before this one does.
                    await LoadMovimientos();
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        public IMvxAsyncCommand SiguienteCuentaCargoCommand
        {
            get
            {
                return _siguienteCuentaCargoCommand ??= new MvxAsyncCommand(async () => { await ExecuteSiguienteCuentaCargoCommand(); }, () => { return CanExecuteSiguienteCuentaCargoCommand(); });
            }
        }
        private IMvxAsyncCommand _siguienteCuentaCargoCommand;

        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                // Only opens the movement list, which also collapses the account list through the
                // MovimientoExpanded setter.
                MovimientoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }
        #endregion

        #region Movimientos
        public IList<MovimientoTransferenciaGroup> Movimientos
        {
            get => _movimientos;
            set
            {
                // SetProperty reports a change only when the reference differs. Each load assigns
                // a new list, so the empty-state text is recomputed after every fetch.
                if (SetProperty(ref _movimientos, value, nameof(Movimientos)))
                {
                    OnMovimientosChanged();
                }
            }
        }
        private IList<MovimientoTransferenciaGroup> _movimientos;

        private void OnMovimientosChanged()
        {
            // The text for an empty result with chips differs from the one without chips, so
            // FiltrosAplicados must be updated before Movimientos is assigned. NoDataStr is null
            // when there is something to show.
            if (Movimientos == null || !Movimientos.Any())
            {
                if (FiltrosAplicados == null || !FiltrosAplicados.Any())
                {
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
                else
                {
                    NoDataStr = GetLocalizedText("NoDataFiltradoStr");
                }

            }
            else
            {
                NoDataStr = null;
            }
        }


        public IMvxAsyncCommand<object> SeleccionarMovimientoCommand
        {
            get
            {
                // The parameter arrives as object. Anything that is not a
                // ConsultaTransferenciasMovimientoViewModel, null included, is ignored.
                return _seleccionarMovimientoCommand ??= new MvxAsyncCommand<object>(async (movimiento) => {
                    if (movimiento is ConsultaTransferenciasMovimientoViewModel)
                    {
                        ConsultaTransferenciasMovimientoViewModel vv = (ConsultaTransferenciasMovimientoViewModel)movimiento;
                        await ExecuteSeleccionarMovimientoCommand(vv);
                    }                    
                });
            }
        }
        private IMvxAsyncCommand<object> _seleccionarMovimientoCommand;

        private async Task ExecuteSeleccionarMovimientoCommand(ConsultaTransferenciasMovimientoViewModel movimiento)
        {
            try
            {
                // Reselecting the same movement does nothing.
                if (MovimientoSeleccionado != movimiento)
                {
                    // The explicit loop type casts each group, so every group must be a List of
                    // ConsultaTransferenciasMovimientoViewModel or the cast throws into the catch
                    // below. Exactly the chosen movement, compared by reference, ends up selected.
                    foreach (List<ConsultaTransferenciasMovimientoViewModel> movimientosGropupCollection in Movimientos)
                    {
                        foreach (ConsultaTransferenciasMovimientoViewModel p in movimientosGropupCollection)
                        {
                            if (p == movimiento)
                            {
                                p.IsSelected = true;
                            }
                            else
                            {
                                p.IsSelected = false;
                            }

                        }
                    }
                    MovimientoSeleccionado = movimiento;
                    // Choosing a movement collapses the movement list without opening the account
                    // list.
                    MovimientoExpanded = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// True if the list of movements is visible
        /// </summary>
        public bool MovimientoExpanded
        {
            get => _MovimientoExpanded;
            set
            {
                SetProperty(ref _MovimientoExpanded, value, nameof(MovimientoExpanded));
                if (value)
                {
                    CuentaExpanded = false;
                }
            }
        }
        private bool _MovimientoExpanded;

        public ConsultaTransferenciasMovimientoViewModel MovimientoSeleccionado
        {
            get => _MovimientoSeleccionado;
            set
            {
                SetProperty(ref _MovimientoSeleccionado, value, nameof(MovimientoSeleccionado));
                // RepetirTransferenciaCommand needs a selected movement, so its CanExecute is
                // re-queried on every set.
                RepetirTransferenciaCommand.RaiseCanExecuteChanged();
            }
        }
        private ConsultaTransferenciasMovimientoViewModel _MovimientoSeleccionado;
        public IMvxAsyncCommand RepetirTransferenciaCommand
        {
            get
            {
                return _repetirTransferenciaCommand ??= new MvxAsyncCommand(async () => { await ExecuteRepetirTransferenciaCommand(); }, () => { return CanExecuteRepetirTransferenciaCommand(); });
            }
        }
        private IMvxAsyncCommand _repetirTransferenciaCommand;

        private async Task ExecuteRepetirTransferenciaCommand()
        {
            try
            {

                // A standard transfer marked Anulacion opens the cancellation screen, which receives
                // only its operation number. Every other movement opens the detail screen with the
                // movement, the account and the Flat.
                if (MovimientoSeleccionado.TipoOperacionMovimiento == TipoOperacionMovimiento.Anulacion && MovimientoSeleccionado.TipoTransferencia == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoMovimiento.TransferenciaSepa.ToString())
                {
                    // Reached only when TipoTransferencia, a string, equals the name of the
                    // TransferenciaSepa enum member exactly and the operation is an Anulacion.
                    ConsultaTransferenciasDetalleAnularViewModelArgs anularArgs = new ConsultaTransferenciasDetalleAnularViewModelArgs() {
                        NumeroOperacion = MovimientoSeleccionado.NumeroOperacion                        
                    };
                    await _navigationService.Navigate<ConsultaTransferenciasDetalleAnularViewModel, ConsultaTransferenciasDetalleAnularViewModelArgs>(anularArgs);
                }
                else
                {
                    // _flat is the one set in Initialize, so the detail screen keeps the incoming
                    // Flat or the one created with the menu origin.
                    ConsultaTransferenciasDetalleViewModelArgs args = new ConsultaTransferenciasDetalleViewModelArgs()
                    {
                        Movimiento = this.MovimientoSeleccionado,
                        CuentaMovimiento = this.CuentaSeleccionada,
                        Flat = this._flat
                    };


                    await _navigationService.Navigate<ConsultaTransferenciasDetalleViewModel, ConsultaTransferenciasDetalleViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            
        }

        private bool CanExecuteRepetirTransferenciaCommand()
        {
            return MovimientoSeleccionado != null;
        }
        #endregion

        #region Filtros

        /// <summary>
        /// Gets or sets the filtros aplicados.
        /// </summary>
        public IEnumerable<ConsultaTransferenciasFiltroItemViewModel> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set
            {
                // SetProperty already raises the change notification when the reference differs. A
                // new list instance always counts as different, even with equal content.
                if(SetProperty(ref _filtrosAplicados, value, nameof(FiltrosAplicados)))
                {
                    RaisePropertyChanged(nameof(FiltrosAplicados));
                }
            }
        }
        private IEnumerable<ConsultaTransferenciasFiltroItemViewModel> _filtrosAplicados;

        

        /// <summary>
        /// Gets or sets a value indicating whether [filtros visible].
        /// </summary>
        public bool FiltrosVisible
        {
            get => _filtrosVisible;
            set
            {
                SetProperty(ref _filtrosVisible, value, nameof(FiltrosVisible));
            }
        }
        private bool _filtrosVisible;

       

        #region Cargar Mas
        public IMvxAsyncCommand CargarMasMovimientosCommand
        {
            get
            {
                // CanExecute follows PermitirPaginacion, whose setter re-queries it.
                return _cargarMasMovimientosCommand ??= new MvxAsyncCommand(async () => { await ExecuteCargarMasMovimientosCommand(); }, () => { return CanExecuteCargarMasMovimientosCommand(); });
            }
        }
        private IMvxAsyncCommand _cargarMasMovimientosCommand;

        private async Task ExecuteCargarMasMovimientosCommand()
        {
            // Uses its own busy flag rather than IsBusy, so loading more pages never toggles
            // IsBusy.
            IsBusyCargarMas = true;
            try
            {
                // Asks for the page after the last one loaded; with countPages 1, this is page 2.
                // The request is otherwise the same as in LoadMovimientos.
                GetMovimientosRequest request = new GetMovimientosRequest()
                {
                    CuentasOrigen = new[] { CuentaSeleccionada.Iban.Trim().Replace(" ", "") },
                    Estado = new[] { EstadoOperacionMovimiento.Finalizada },
                    TipoMovimiento = TipoMovimientoDto.Todo,
                    Page = countPages + 1
                };
                getMovimientosResponse = await _transferenciasManager.GetMovimientos(request);
                // countPages moves forward only after the call returns. A failed request leaves it
                // unchanged, so the same page is asked for next time.
                countPages++;
                // Relies on listadoMovimientoTemp having been set by LoadMovimientos, which
                // happens before PermitirPaginacion can become true. The whole accumulated list is
                // re-sorted and regrouped, so a movement from a later page still lands in its date
                // group.
                listadoMovimientoTemp.AddRange(getMovimientosResponse.Movimientos.ToList());
                var listado = await _transferenciasManager.GetMovimientosAgrupadosFecha(listadoMovimientoTemp.OrderByDescending(m => m.FechaCreacion));
                Movimientos = listado.ToList();

                // Recomputed from this page alone, so a short page ends paging.
                PermitirPaginacion = getMovimientosResponse?.Movimientos?.Count() == getMovimientosResponse.MaxElementosPagina;
            }
            catch (Exception ex)
            {

                await HandleTalvotixError(ex, false);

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
        public bool IsBusyCargarMas
        {
            get => _isBusyCargarMas;
            set => SetProperty(ref _isBusyCargarMas, value, nameof(IsBusyCargarMas));
        }
        private bool _isBusyCargarMas;

        public bool PermitirPaginacion
        {
            get => _permitirPaginacion;
            set
            {
                SetProperty(ref _permitirPaginacion, value, nameof(PermitirPaginacion));
                // Re-queries CargarMasMovimientosCommand so that its enabled state follows this
                // flag.
                CargarMasMovimientosCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _permitirPaginacion;
        #endregion
        public IMvxAsyncCommand AñadirFiltrosCommand
        {
            get
            {
                return _añadirFiltrosCommand ??= new MvxAsyncCommand(async () => { await ExecuteAñadirFiltrosCommand(); }, () => { return CanExecuteAñadirFiltrosCommand(); });
            }
        }
        private IMvxAsyncCommand _añadirFiltrosCommand;

        private async Task ExecuteAñadirFiltrosCommand()
        {
            try
            {
                IsBusy = true;

                // The filters screen gets empty arguments and returns a BoolViewModelResult.
                ConsultaTransferenciasFiltrosViewModelArgs args = new ConsultaTransferenciasFiltrosViewModelArgs()
                {

                };
                BoolViewModelResult vm = await _navigationService.Navigate<ConsultaTransferenciasFiltrosViewModel, ConsultaTransferenciasFiltrosViewModelArgs, BoolViewModelResult>(args);
                // Only a non-null true result leads to a reload. The chips are rebuilt from the
                // manager first so that LoadMovimientos picks the right empty-state text.
                // Cancelling leaves the list as it is.
                if (vm != null && vm.Result)
                {
                    IsBusy = true;
                    LoadFiltros();
                    await LoadMovimientos();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteAñadirFiltrosCommand()
        {
            return true;
        }





        public IMvxAsyncCommand<ConsultaTransferenciasFiltroItemViewModel> EliminarFiltroCommand
        {
            get
            {
                // Has no CanExecute, so it always runs. A null chip does nothing but toggle
                // IsBusy.
                return _eliminarFiltroCommand ??= new MvxAsyncCommand<ConsultaTransferenciasFiltroItemViewModel>(async (ConsultaTransferenciasFiltroItemViewModel filtro) => { await ExecuteEliminarFiltroCommand(filtro); });
            }
        }
        private IMvxAsyncCommand<ConsultaTransferenciasFiltroItemViewModel> _eliminarFiltroCommand;

        private async Task ExecuteEliminarFiltroCommand(ConsultaTransferenciasFiltroItemViewModel filtroSeleccionado)
        {
            try
            {
                IsBusy = true;

                // The stored filter is edited and then saved back, so the manager and the chips
                // agree.
                FiltroConsultaTransferencias filtro = _transferenciasManager.GetFiltrosAplicados();

                if (filtroSeleccionado != null)
                {
                    // One field is cleared, chosen by the chip's Tipo. Values go to null and the
                    // three type toggles go to false, which LoadFiltros also treats as no chip.
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.FechaDesde)
                    {
                        filtro.FechaDesde = null;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.FechaHasta)
                    {
                        filtro.FechaHasta = null;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.ImporteDesde)
                    {
                        filtro.ImporteDesde = null;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.ImporteHasta)
                    {
                        filtro.ImporteHasta = null;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.ConceptoTransferencia)
                    {
                        filtro.ConceptoTransferencia = null;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.Traspasos)
                    {
                        filtro.TraspasosSeleccionado = false;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.Transferencias)
                    {
                        filtro.TransferenciasSeleccionado = false;
                    }
                    if (filtroSeleccionado.Tipo == ConsultaTransferenciasFiltroTipo.TransferenciasInmediatas)
                    {
                        filtro.TransferenciasInmediatasSeleccionado = false;
                    }


                    // A new list is built so that the setter sees a new reference. Remove drops
                    // the first chip equal to the one tapped.
                    var filtrosAplicadosFinales = FiltrosAplicados.ToList();
                    filtrosAplicadosFinales.Remove(filtroSeleccionado);
                    FiltrosAplicados = filtrosAplicadosFinales;
                    _transferenciasManager.GuardarFiltro(filtro);
                    // The chips are updated before the reload, so the empty-state text reflects
                    // only the remaining filters.
                    await LoadMovimientos();
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }

        }

        #endregion
    }

}
