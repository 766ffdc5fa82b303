/*
 * Guides the user through picking one of their accounts, paging through the domiciliaciones loaded
 * for it, selecting some, and then either moving them to another of their accounts or cancelling
 * them. The choice is handed to DomiciliacionesDetalleViewModel. The required order is: select an
 * account, run SiguienteCuentaCommand to load page one, toggle orders, run
 * HabilitarModificarDomiciliacionesCommand, pick a destination, then run
 * ModificarDomiciliacionesCommand. CancelarDomiciliacionCommand needs only the account and
 * selected orders. CuentaSeleccionada, _domiciliacionesSeleccionadas and CuentaDestinoSeleccionada
 * hold the shared state. Changes to them re-raise CanExecuteChanged, so the buttons follow these
 * rules. Each step also sends an analytics state built from flat.
 */
namespace TorteZa.Core.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using TorteZa.Core.JaltatixManagers;
    using TorteZa.Core.JaltatixManagers.Domiciliaciones;
    using TorteZa.Core.Models;
    using TorteZa.Core.Presenters;
    using TorteZa.Core.Services;
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
    using MvvmCross;
    using MvvmCross.Commands;
    using MvvmCross.ViewModels;

    public class DomiciliacionesViewModel : BaseReturnableWizardViewModel<DomiciliacionesViewModelArgs>
    {
        /// <summary>
        /// Holds the filtered account query built in LoadCuentas. LoadCuentasDestino enumerates it
        /// again later to build the destination list.
        /// </summary>
        IEnumerable<CuentaManagerModel> cuentasModel;
        /// <summary>
        /// Orders currently selected, kept across every page loaded by VerMasCommand. It is null
        /// until the first account selection, which is why the CanExecute checks test for null.
        /// </summary>
        List<DomiciliacionInfoViewModel> _domiciliacionesSeleccionadas;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Analytics properties shared by the three tracking methods and forwarded to the detail
        /// screen. Initialize assigns it, so the tracking methods depend on Initialize having run.
        /// </summary>
        PropiedadesFlat flat;

        public DomiciliacionesViewModel()
        {

        }

        /// <summary>
        /// Runs base initialisation first, then loads accounts. When no account survives the filter
        /// it shows an alert and closes the screen. Any exception goes to HandleTalvotixError with
        /// true as the second argument.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Falls back to a fresh PropiedadesFlat when the caller passed none, so the later
                // flat.ProcessName and flat.ProductName assignments have an object to write to.
                flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
                // Setting this true also collapses the order and destination sections through its
                // setter, so the screen opens with only the account list expanded.
                CuentasExpanded = true;
                // LoadCuentas may already select an account and load its orders before the empty
                // check below runs.
                await LoadCuentas();
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(
                        "No dispone de cuentas para esta operación",
                        "",
                        "Ok");
                    await _navigationService.Close(this);
                    return;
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
        /// Loads the user's accounts, keeps the allowed ones and maps them into Cuentas. If the
        /// service returns null or nothing, Cuentas keeps its previous value, which is null on
        /// first load. Initialize then treats that as no accounts.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            cuentasModel = await cuentasManager.GetMisCuentas();
            if (cuentasModel != null && cuentasModel.Any())
            {
                // Keeps only accounts whose IBAN has one of the listed two-character codes at
                // positions 14 and 15, zero-based; for example, with the substring "03" the
                // account stays. Every IBAN reaching this filter must be at least 16 characters
                // long, or Substring throws and Initialize reports the error through
                // HandleTalvotixError. The query is deferred and reruns on each later enumeration,
                // including in LoadCuentasDestino.
                cuentasModel = cuentasModel.Where(c => new string[] { "01", "03", "06", "93", "94" }.Contains(c.Iban.Substring(14, 2)));
                Cuentas = cuentasManager.MappingSoloCuentasCorrientes(cuentasModel?.ToList());
            }
            // With exactly one account the user has nothing to choose, so it is selected and its
            // first page of orders is loaded straight away. Selection must run first because
            // SiguienteCuentaCommand reads CuentaSeleccionada.Iban.
            if (Cuentas?.Count == 1)
            {
                await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                await SiguienteCuentaCommand.ExecuteAsync(null);
            }
            else if (!string.IsNullOrEmpty(InputParameter?.Cuenta))
            {
                // The preselected account must match an IBAN exactly. When nothing matches, no
                // account is selected and the user picks one by hand.
                var cuenta = Cuentas?.Where(c => c.Iban == InputParameter.Cuenta).FirstOrDefault();
                if (cuenta != null)
                {
                    await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                    await SiguienteCuentaCommand.ExecuteAsync(null);
                }
            }
        }
        List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; } set { SetProperty(ref cuentas, value); }
        }
        CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                // Commands whose CanExecute reads CuentaSeleccionada are told to re-evaluate, so
                // bound buttons enable or disable as soon as the account changes.
                SetProperty(ref cuentaSeleccionada, value);
                ((IMvxCommand)SiguienteCuentaCommand).RaiseCanExecuteChanged();
                
                ((IMvxCommand)ModificarDomiciliacionesCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)HabilitarModificarDomiciliacionesCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)CancelarDomiciliacionCommand).RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Creates the command lazily on first read and caches it, so every binding shares
                // one instance. The other command properties below follow the same pattern.
                return _seleccionarCuentaCommand ??
                       (_seleccionarCuentaCommand =
                           new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                                         (cuenta) => CanExecuteSeleccionarCuentaCommand()));
            }
        }

        /// <summary>
        /// Marks the tapped account as the single selected item and resets everything that depended
        /// on the previous account. It does not load orders; that is SiguienteCuentaCommand's job.
        /// A null argument or a null Cuentas throws and is passed to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var item in Cuentas)
                {
                    item.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                TituloDomiciliaciones = string.Empty;
                DescripcionDomiciliaciones = string.Empty;
                DomiciliacionesEnabled = false;
                Domiciliaciones = null;
                // A new empty list replaces the previous selection. The two RaiseCanExecuteChanged
                // calls after it re-evaluate commands that the CuentaSeleccionada setter already
                // raised while the old list was still in place.
                _domiciliacionesSeleccionadas = new List<DomiciliacionInfoViewModel>();
                CuentasDestinoVisible = false;
                // Clearing the destination through its setter also re-raises
                // ModificarDomiciliacionesCommand, now against the emptied selection list.
                CuentaDestinoSeleccionada = null;
                CuentasDestino = null;
                NoDataStr = string.Empty;
                ((IMvxCommand)HabilitarModificarDomiciliacionesCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)CancelarDomiciliacionCommand).RaiseCanExecuteChanged();
                RegistrarSeleccionDeOrigen();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }
        
        private IMvxAsyncCommand _siguienteCuentaCommand;

        /// <summary>
        /// Current page of the order query. SiguienteCuentaCommand resets it to 1 and VerMasCommand
        /// increments it.
        /// </summary>
        private int _pagina = 1;

        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                return _siguienteCuentaCommand ??
                       (_siguienteCuentaCommand =
                           new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(),
                                         () => CanExecuteSiguienteCuentaCommand()));
            }
        }

        /// <summary>
        /// Loads page 1 of the selected account's orders, ten per page. It replaces Domiciliaciones
        /// with a new collection and clears the selection. The outer finally always clears IsBusy,
        /// even when the inner catch handles an error.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                try
                {
                    IsBusy = true;
                    // Enables order selection; CanExecuteSeleccionarDomiciliacionCommand reads
                    // this flag.
                    DomiciliacionesEnabled = true;
                    DomiciliacionesExpanded = true;
                    _pagina = 1;
                    _domiciliacionesSeleccionadas = new List<DomiciliacionInfoViewModel>();
                    var domiciliacionesManager = Mvx.IoCProvider.Resolve<IDomiciliacionesConsultaManager>();
                    var request = new GetDomiciliacionesRequest
                    {
                        Cuenta = CuentaSeleccionada.Iban,
                        Pagina = _pagina,
                        RegistrosPagina = 10
                    };
                    var response = await domiciliacionesManager.GetDomiciliaciones(request);
                    // Updating VerMas through its setter also refreshes whether VerMasCommand can
                    // run.
                    VerMas = response.VerMas;
                    if (response != null && response.Domiciliaciones != null && response.Domiciliaciones.Any())
                    {
                        // A fresh ObservableCollection is built here so that ExecuteVerMasCommand
                        // can later append to it in place.
                        var domiciliaciones = new ObservableCollection<DomiciliacionInfoViewModel>();
                        foreach (var domi in response.Domiciliaciones)
                        {
                            var vm = new DomiciliacionInfoViewModel(domi);
                            domiciliaciones.Add(vm);
                        }
                        Domiciliaciones = domiciliaciones;
                        // The destination list is built only when the account has orders;
                        // otherwise it is cleared below.
                        LoadCuentasDestino();
                        NoDataStr = string.Empty;
                    }
                    else
                    {
                        Domiciliaciones = null;
                        CuentasDestino = null;
                        // The empty-state text is looked up with the key "NoDataStr", taken from
                        // the property name.
                        NoDataStr = GetLocalizedText(nameof(NoDataStr));
                    }

                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }

        }

        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }


        /// <summary>
        /// Builds the destination choices from the same filtered accounts, minus the origin
        /// account. For example, with filtered accounts A, B and C and origin B, the list holds A
        /// and C. If the query yields nothing, CuentasDestino keeps its previous value.
        /// </summary>
        void LoadCuentasDestino()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            if (cuentasModel != null && cuentasModel.Any())
            {
                CuentasDestino = cuentasManager.MappingSoloCuentasCorrientes(cuentasModel.Where(c => c.Iban != CuentaSeleccionada.Iban).ToList());
            }
        }

        private bool _VerMas;
        public bool VerMas
        {
            get { return _VerMas; }
            // Raising CanExecuteChanged here keeps the load-more button enabled only while the
            // last response reported more pages.
            set { SetProperty(ref _VerMas, value);
                ((IMvxCommand)VerMasCommand).RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand _verMasCommand;

        public IMvxAsyncCommand VerMasCommand
        {
            get
            {
                return _verMasCommand ??
                       (_verMasCommand =
                           new MvxAsyncCommand(async () => await ExecuteVerMasCommand(),
                                         () => CanExecuteVerMasCommand()));
            }
        }

        /// <summary>
        /// Appends the next page of orders to the existing collection, so selections made on
        /// earlier pages remain. The page number is incremented before the request: after the first
        /// load at page 1, the first tap requests page 2 with ten records.
        /// </summary>
        private async Task ExecuteVerMasCommand()
        {
            try
            {
                IsBusy = true;
                var domiciliacionesManager = Mvx.IoCProvider.Resolve<IDomiciliacionesConsultaManager>();
                _pagina++;
                var request = new GetDomiciliacionesRequest
                {
                    Cuenta = CuentaSeleccionada.Iban,
                    Pagina = _pagina,
                    RegistrosPagina = 10
                };
                var response = await domiciliacionesManager.GetDomiciliaciones(request);
                VerMas = response.VerMas;
                if (response != null && response.Domiciliaciones != null && response.Domiciliaciones.Any())
                {
                    foreach (var domi in response.Domiciliaciones)
                    {
                        var vm = new DomiciliacionInfoViewModel(domi);
                        Domiciliaciones.Add(vm);
                    }
                    // Adds to an ObservableCollection already raise collection notifications. This
                    // extra PropertyChanged also updates bindings that only watch the property
                    // itself.
                    await RaisePropertyChanged(() => Domiciliaciones);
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

        private bool CanExecuteVerMasCommand()
        {
            return VerMas;
        }

        private string _TituloDomiciliaciones;
        /// <summary>
        /// Shows the Ordenante of the first selected order; it is emptied when the account changes
        /// or the selection becomes empty.
        /// </summary>
        public string TituloDomiciliaciones
        {
            get { return _TituloDomiciliaciones; }
            set { SetProperty(ref _TituloDomiciliaciones, value); }
        }

        private string _DescripcionDomiciliaciones;
        /// <summary>
        /// Shows the Titular of the first selected order, cleared in the same cases as the title.
        /// </summary>
        public string DescripcionDomiciliaciones
        {
            get { return _DescripcionDomiciliaciones; }
            set { SetProperty(ref _DescripcionDomiciliaciones, value); }
        }

        private ObservableCollection<DomiciliacionInfoViewModel> _domiciliaciones;
        public ObservableCollection<DomiciliacionInfoViewModel> Domiciliaciones
        {
            get { return _domiciliaciones; }
            set { SetProperty(ref _domiciliaciones, value); }
        }
        bool _domiciliacionesEnabled;
        public bool DomiciliacionesEnabled
        {
            get { return _domiciliacionesEnabled; }
            set { SetProperty(ref _domiciliacionesEnabled, value); }
        }
        private IMvxAsyncCommand<DomiciliacionInfoViewModel> _seleccionarDomiciliacionCommand;

        public IMvxAsyncCommand<DomiciliacionInfoViewModel> SeleccionarDomiciliacionCommand
        {
            get
            {
                return _seleccionarDomiciliacionCommand ??
                       (_seleccionarDomiciliacionCommand =
                           new MvxAsyncCommand<DomiciliacionInfoViewModel>(async (domiciliacion) => await ExecuteSeleccionarDomiciliacionCommand(domiciliacion),
                                         (domiciliacion) => CanExecuteSeleccionarDomiciliacionCommand()));
            }
        }

        /// <summary>
        /// Toggles one order in or out of the selection. Any tap first clears and hides the
        /// destination choice, so changing the set of orders forces the destination to be picked
        /// again.
        /// </summary>
        private async Task ExecuteSeleccionarDomiciliacionCommand(DomiciliacionInfoViewModel domiciliacion)
        {
            try
            {
                CuentaDestinoSeleccionada = null;
                CuentasDestinoVisible = false;
                CuentasDestinoExpanded = false;
                domiciliacion.EstaSeleccionado = !domiciliacion.EstaSeleccionado;
                // Membership is tested with ==. A tapped order not yet in the list is added. One
                // already in the list is removed only when the toggle has just unselected it.
                if (_domiciliacionesSeleccionadas.FirstOrDefault(x => x == domiciliacion) == null)
                {
                    _domiciliacionesSeleccionadas.Add(domiciliacion);
                    // Title and description come from the first selected order, so adding a second
                    // order leaves them unchanged. In this method they are cleared only when the
                    // list becomes empty.
                    TituloDomiciliaciones = _domiciliacionesSeleccionadas.FirstOrDefault().Ordenante;
                    DescripcionDomiciliaciones = _domiciliacionesSeleccionadas.FirstOrDefault().Titular;
                }
                else
                {
                    if (!domiciliacion.EstaSeleccionado)
                    {
                        _domiciliacionesSeleccionadas.Remove(domiciliacion);
                        if (!_domiciliacionesSeleccionadas.Any())
                        {
                            TituloDomiciliaciones = string.Empty;
                            DescripcionDomiciliaciones = string.Empty;
                        }
                    }
                }
                ((IMvxCommand)HabilitarModificarDomiciliacionesCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ModificarDomiciliacionesCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)CancelarDomiciliacionCommand).RaiseCanExecuteChanged();
                // Step 2 analytics is sent on every tap, including taps that unselect an order.
                RegistrarSeleccionDeOrden();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarDomiciliacionCommand()
        {
            // Orders can be tapped only after an account is chosen and SiguienteCuentaCommand has
            // enabled the section.
            return CuentaSeleccionada != null && DomiciliacionesEnabled;
        }
        List<CuentaItemViewModel> _cuentasDestino;
        public List<CuentaItemViewModel> CuentasDestino
        {
            get { return _cuentasDestino; }
            set { SetProperty(ref _cuentasDestino, value); }
        }

        CuentaItemViewModel _cuentaDestinoSeleccionada;
        public CuentaItemViewModel CuentaDestinoSeleccionada
        {
            get { return _cuentaDestinoSeleccionada; }
            set
            {
                // Only ModificarDomiciliacionesCommand depends on the destination, so it is the
                // one command refreshed here.
                SetProperty(ref _cuentaDestinoSeleccionada, value);
                ((IMvxCommand)ModificarDomiciliacionesCommand).RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaDestinoCommand;

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaDestinoCommand
        {
            get
            {
                return _seleccionarCuentaDestinoCommand ??
                       (_seleccionarCuentaDestinoCommand =
                           new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaDestinoCommand(cuenta),
                                         (cuenta) => CanExecuteSeleccionarCuentaDestinoCommand()));
            }
        }

        /// <summary>
        /// Makes the tapped destination the single selected item, collapses the destination list
        /// and sends step 3 analytics. A null argument or a null CuentasDestino throws and goes to
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaDestinoCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var item in CuentasDestino)
                {
                    item.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaDestinoSeleccionada = cuenta;
                CuentasDestinoExpanded = false;
                RegistroSeleccionNuevaCuenta();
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

        private bool CanExecuteSeleccionarCuentaDestinoCommand()
        {
            // A destination can be chosen only while the list is visible and at least one order is
            // selected.
            return CuentaSeleccionada != null 
                && _domiciliacionesSeleccionadas != null && _domiciliacionesSeleccionadas.Any()
                && CuentasDestinoVisible;
        }
        bool _cuentasExpanded;
        public bool CuentasExpanded
        {
            get { return _cuentasExpanded; }
            // This setter and the two expansion setters below form an accordion. Setting any one
            // to true sets the other two to false. Setting false touches nothing else, so the
            // chained false assignments do not recurse.
            set {
                SetProperty(ref _cuentasExpanded, value);
                if (value)
                    DomiciliacionesExpanded = CuentasDestinoExpanded = false;
            }
        }


        bool _domiciliacionesExpanded;
        public bool DomiciliacionesExpanded
        {
            get { return _domiciliacionesExpanded; }
            set { SetProperty(ref _domiciliacionesExpanded, value);
                if (value)
                    CuentasExpanded = CuentasDestinoExpanded = false;
            }
        }

        bool _cuentasDestinoVisible;
        /// <summary>
        /// Becomes true only through HabilitarModificarDomiciliacionesCommand. Account selection
        /// and order taps set it back to false.
        /// </summary>
        public bool CuentasDestinoVisible
        {
            get { return _cuentasDestinoVisible; }
            set { SetProperty(ref _cuentasDestinoVisible, value); }
        }

        bool _cuentasDestinoExpanded;
        public bool CuentasDestinoExpanded
        {
            get { return _cuentasDestinoExpanded; }
            set { SetProperty(ref _cuentasDestinoExpanded, value);
                if (value)
                    DomiciliacionesExpanded = CuentasExpanded = false;
            }
        }


        private IMvxAsyncCommand _habilitarModificarDomiciliacionesCommand;

        public IMvxAsyncCommand HabilitarModificarDomiciliacionesCommand
        {
            get
            {
                return _habilitarModificarDomiciliacionesCommand ??
                       (_habilitarModificarDomiciliacionesCommand =
                           new MvxAsyncCommand(async () => await ExecuteHabilitarModificarDomiciliacionesCommand(),
                                         () => CanExecuteHabilitarModificarDomiciliacionesCommand()));
            }
        }

        /// <summary>
        /// Reveals and expands the destination accounts so the user can pick where the selected
        /// orders move.
        /// </summary>
        private async Task ExecuteHabilitarModificarDomiciliacionesCommand()
        {
            try
            {
                CuentasDestinoVisible = true;
                CuentasDestinoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteHabilitarModificarDomiciliacionesCommand()
        {
            // Every selected order must allow modification. For example, with two orders selected
            // and one having PermiteModificacion false, the command stays disabled.
            return CuentaSeleccionada != null 
                && _domiciliacionesSeleccionadas != null && _domiciliacionesSeleccionadas.Any()
                && _domiciliacionesSeleccionadas.All(d => d.PermiteModificacion);
        }
        private IMvxAsyncCommand _modificarDomiciliacionesCommand;

        public IMvxAsyncCommand ModificarDomiciliacionesCommand
        {
            get
            {
                return _modificarDomiciliacionesCommand ??
                       (_modificarDomiciliacionesCommand =
                           new MvxAsyncCommand(async () => await ExecuteModificarDomiciliacionesCommand(),
                                         () => CanExecuteModificarDomiciliacionesCommand()));
            }
        }

        /// <summary>
        /// Packages the origin account, destination account, selected orders and their count as a
        /// Modificar request. It then navigates to the detail screen with the shared analytics
        /// properties.
        /// </summary>
        private async Task ExecuteModificarDomiciliacionesCommand()
        {
            try
            {
                var modificacion = new DomiciliacionesActualizarViewModel()
                {
                    CuentaOrigen = CuentaSeleccionada,
                    CuentaDestino = CuentaDestinoSeleccionada,
                    Domiciliaciones = _domiciliacionesSeleccionadas,
                    TipoModificacion = DomiciliacionTipoModificacion.Modificar,
                    NumeroTotalDomiciliaciones = _domiciliacionesSeleccionadas.Count()
                };
                var viewModel = new DomiciliacionesDetalleViewModelArgs
                {
                    Modificacion = modificacion,
                    Flat = flat
                };
                await _navigationService.Navigate<DomiciliacionesDetalleViewModel, DomiciliacionesDetalleViewModelArgs>(viewModel);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteModificarDomiciliacionesCommand()
        {
            // Requires an account, a non-empty selection where every order allows modification, a
            // visible destination list and a chosen destination.
            return CuentaSeleccionada != null 
                && (_domiciliacionesSeleccionadas?.Any() ?? false) && _domiciliacionesSeleccionadas.All(d => d.PermiteModificacion)
                && CuentasDestinoVisible 
                && CuentaDestinoSeleccionada != null;
        }
        private IMvxAsyncCommand _cancelarDomiciliacionCommand;

        public IMvxAsyncCommand CancelarDomiciliacionCommand
        {
            get
            {
                return _cancelarDomiciliacionCommand ??
                       (_cancelarDomiciliacionCommand =
                           new MvxAsyncCommand(async () => await ExecuteCancelarDomiciliacionCommand(),
                                         () => CanExecuteCancelarDomiciliacionCommand()));
            }
        }

        /// <summary>
        /// Builds the same request as a modification but with no destination account and the
        /// Cancelar type, then navigates to the detail screen.
        /// </summary>
        private async Task ExecuteCancelarDomiciliacionCommand()
        {
            try
            {
                var modificacion = new DomiciliacionesActualizarViewModel()
                {
                    CuentaOrigen = CuentaSeleccionada,
                    Domiciliaciones = _domiciliacionesSeleccionadas,
                    TipoModificacion = DomiciliacionTipoModificacion.Cancelar,
                    NumeroTotalDomiciliaciones = _domiciliacionesSeleccionadas.Count()
                };
                var viewModel = new DomiciliacionesDetalleViewModelArgs
                {
                    Modificacion = modificacion,
                    Flat = flat
                };
                await _navigationService.Navigate<DomiciliacionesDetalleViewModel, DomiciliacionesDetalleViewModelArgs>(viewModel);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCancelarDomiciliacionCommand()
        {
            // Cancellation ignores the destination state and needs only an account and a non-empty
            // selection where every order has PermiteCancelacion.
            return CuentaSeleccionada != null 
                && (_domiciliacionesSeleccionadas?.Any() ?? false) && _domiciliacionesSeleccionadas.All(d => d.PermiteCancelacion);
        }
        public override async Task<bool> OnCancelRequested()
        {
            // The && short-circuits, so the wizard is closed only after the user confirms. The
            // result is true only when both the confirmation and the presentation change return
            // true.
            return
                await _navigationService.ShowConfirmationCustomDialogAsync(
                    GetLocalizedSharedText("RecibosCancelProcessMessage"),
                    GetLocalizedSharedText("RecibosCancelProcessTitle"),
                    GetLocalizedSharedText("Si"),
                    GetLocalizedSharedText("No")) &&
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        /// <summary>
        /// Returns null; analytics for this screen are sent by the three TrackState methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends step 1 analytics with status "iniciado" and event 1. It first stores the process
        /// name and the origin account's alias in flat, and later steps reuse both values.
        /// </summary>
        void RegistrarSeleccionDeOrigen()
        {
            flat.ProcessName = "domiciliaciones";
            flat.ProductName = CuentaSeleccionada?.Alias;
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("cuentas", "domiciliaciones", "1 seleccion cuenta", "", "", "")
            .WithProductType("cuentas")
            .WithProductCode("")
            .WithProductName(flat?.ProductName)
            .WithTransactionID(flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName(flat?.ProcessName)
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(flat?.ProcessOrigin)
            .WithEvent(1, flat?.TransactionId)
            .Build());
        }
        /// <summary>
        /// Sends step 2 analytics with status "en curso" and event 2, reusing the values stored in
        /// flat by step 1 without changing them.
        /// </summary>
        void RegistrarSeleccionDeOrden()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("cuentas", "domiciliaciones", "2 seleccion orden", "", "", "")
            .WithProductType("cuentas")
            .WithProductCode("")
            .WithProductName(flat?.ProductName)
            .WithTransactionID(flat?.TransactionId)
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName(flat?.ProcessName)
            .WithProcessStatus("en curso")
            .WithProcessOrigin(flat?.ProcessOrigin)
            .WithEvent(2, flat?.TransactionId)
            .Build());
        }
        /// <summary>
        /// Sends step 3 analytics with event 2's status but event 3. ProductName is refreshed from
        /// the origin account's alias, not from the destination just chosen.
        /// </summary>
        void RegistroSeleccionNuevaCuenta()
        {
            flat.ProductName = CuentaSeleccionada?.Alias;
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("cuentas", "domiciliaciones", "3 seleccion nueva cuenta", "", "", "")
            .WithProductType("cuentas")
            .WithProductName(flat?.ProductName)
            .WithProductCode("")
            .WithTransactionID(flat?.TransactionId)
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessName(flat?.ProcessName)
            .WithProcessStatus("en curso")
            .WithProcessOrigin(flat?.ProcessOrigin)
            .WithEvent(3, flat?.TransactionId)
            .Build());
        }
    }
}
