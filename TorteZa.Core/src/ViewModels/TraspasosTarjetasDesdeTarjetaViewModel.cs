/*
 * Runs a multi-step screen that moves money out of one of the user's cards. The user picks an
 * origin card, then a destination (an own account, another own card, or a saved card from the card
 * agenda), then an amount and concept, and continues to a detail screen. Choosing something at an
 * earlier step resets everything chosen after it. Three accordion sections (origin, destination,
 * amount) are kept so that opening one closes the other two. Steps 1 to 3 are reported to
 * analytics through one shared PropiedadesFlat object, and a credit-card-to-account transfer is
 * simulated before the detail screen opens.
 */
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The arguments can carry a preselected origin card number, a saved destination card and
    /// tracking properties. Initialize reads each of them once.
    /// </summary>
    public class TraspasosTarjetasDesdeTarjetaViewModel : BaseOperativesViewModel<TraspasosTarjetasDesdeTarjetaViewModelArgs>
    {
        #region Variables

        /// <summary>
        /// Parsed amount, written only by ValidarImporte: the parsed value when validation passes,
        /// 0 when it fails. It feeds the amount title and the simulation request, and while it is 0
        /// ContinuarCommand cannot execute.
        /// </summary>
        private double _ImporteSeleccionado;
        /// <summary>
        /// Raw, unmapped card list from the initial load, kept so the destination card list can be
        /// filtered again each time the origin step is confirmed.
        /// </summary>
        private IEnumerable<TarjetaManagerModel> _allTarjetas;

        /// <summary>
        /// Tracking properties shared by every Registrar* method. ProcessName is set at step 1 and
        /// reused later, while ProductName is overwritten at each step.
        /// </summary>
        private PropiedadesFlat _flat;

        private List<TarjetasItemViewModel> _tarjetasOrigen;
        private TarjetasItemViewModel _tarjetaOrigenSeleccionada;
        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaOrigenCommand;
        private IMvxAsyncCommand _siguienteTarjetaOrigenCommand;
        /// <summary>
        /// Together with _DestinoExpanded and _ImporteExpanded this forms the accordion; the
        /// setters let only one of the three be true after any assignment of true.
        /// </summary>
        private bool _TarjetasExpanded;

        /// <summary>
        /// Paired with _tabTarjetasSeleccionada; each setter clears the other flag when set to
        /// true, so at most one destination tab is active.
        /// </summary>
        private bool _tabCuentasSeleccionada;
        private IMvxAsyncCommand _seleccionarTabCuentasCommand;
        private List<CuentaItemViewModel> _cuentasDestino;
        private string _noDataCuentasStr;
        private CuentaItemViewModel _cuentaDestinoSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaDestinoCommand;

        private string _noDataTarjetasStr;
        private bool _tabTarjetasSeleccionada;
        private bool _otrasTarjetasVisible;
        private IMvxAsyncCommand _seleccionarTabTarjetasCommand;
        private List<TarjetasItemViewModel> _tarjetasDestino;
        private TarjetasItemViewModel _tarjetaDestinoSeleccionada;
        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaDestinoCommand;

        private IMvxAsyncCommand _nuevaTarjetaCommand;
        /// <summary>
        /// Whether the saved-card row is shown. It also decides whether
        /// SeleccionarTarjetaAgendaCommand can execute.
        /// </summary>
        private bool _agendaTarjetaVisible;
        private IMvxAsyncCommand _abrirAgendaTarjetasCommand;
        private AgendaTarjetasItemViewModel _tarjetaAgendaSeleccionada;
        private bool _seleccionadaTarjetaAgenda;
        private IMvxAsyncCommand _seleccionarTarjetaAgendaCommand;
        private string _nombreTarjetaAgenda;
        private string _aliasTarjetaAgenda;
        private string _numeroTarjetaAgenda;

        /// <summary>
        /// Summary of the chosen destination, built by SiguienteDestinoCommand and cleared whenever
        /// a destination or origin choice changes. ContinuarCommand needs it to be non-null.
        /// </summary>
        private CuentasTarjetasItemViewModel _productoDestino;
        private bool _DestinoExpanded;
        private bool _destinoEnabled;
        private IMvxAsyncCommand _siguienteDestinoCommand;

        /// <summary>
        /// Raw amount text as typed. It is validated by ValidarImporte and sent unparsed to step 3
        /// tracking.
        /// </summary>
        private string importe;
        private string _importeCabecera;
        /// <summary>
        /// Formatted amount in euros, set only after the amount step is confirmed. Setting it
        /// refreshes ContinuarCommand.
        /// </summary>
        private AmountViewModel importeTitulo;
        private bool importeEnabled;
        private string _ImporteError;
        private string _Concepto;
        private string _ContadorConcepto;

        private bool _ImporteExpanded;
        private IMvxAsyncCommand _siguienteImporteCommand;
        private IMvxAsyncCommand _continuarCommand;

        #endregion

        #region Constructors

        public TraspasosTarjetasDesdeTarjetaViewModel()
        {
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Loads accounts and cards, decides whether the origin card can be chosen automatically,
        /// and optionally preloads a saved destination card from the arguments.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in the finally block, so the early return when there are no
                // cards still releases it.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Destination and amount stay locked until the user has confirmed the previous
                // step. ExecuteSiguienteTarjetaOrigenCommand and ExecuteSiguienteDestinoCommand
                // turn them on.
                DestinoEnabled = false;
                ImporteEnabled = false;

                // Uses the same formula as the Concepto setter. An empty concept gives a count of
                // 0, and a concept of "Hola" would give 4.
                ContadorConcepto = string.Format(GetLocalizedText(nameof(ContadorConcepto)), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);

                // Without arguments a fresh tracking object is created with a fixed process
                // origin, so the Registrar* methods can write to _flat without a null check.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

                #region Cuentas-Tarjetas

                // Must finish before the checks below, because TarjetasOrigen is only filled
                // inside this call.
                await CargarCuentasYTarjetas();

                // A null or empty origin list shows an alert and closes the screen. Nothing
                // further in Initialize runs.
                if (TarjetasOrigen == null || !TarjetasOrigen.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de tarjetas para realizar esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }

                // When a card number arrives in the arguments and matches an origin card by
                // Numero, that card is selected and confirmed. When it does not match, the origin
                // list is opened for a manual choice.
                if (!string.IsNullOrEmpty(InputParameter?.NumeroTarjetaSeleccionada))
                {
                    var tarjeta = TarjetasOrigen?.Where(c => c.Numero == InputParameter?.NumeroTarjetaSeleccionada)?.FirstOrDefault();

                    if (tarjeta != null)
                    {
                        // Select first, then confirm. The confirm step reads
                        // TarjetaOrigenSeleccionada to filter destinations and would fail to build
                        // the list without it.
                        await SeleccionarTarjetaOrigenCommand.ExecuteAsync(tarjeta);
                        await SiguienteTarjetaOrigenCommand.ExecuteAsync(null);
                    }
                    else
                    {
                        TarjetasExpanded = true;
                    }
                }
                else
                {
                    // A single origin card is chosen and confirmed automatically. With two or more
                    // cards the origin section opens instead.
                    if (TarjetasOrigen?.Count == 1)
                    {
                        await SeleccionarTarjetaOrigenCommand.ExecuteAsync(TarjetasOrigen[0]);
                        await SiguienteTarjetaOrigenCommand.ExecuteAsync(null);
                    }
                    else
                    {
                        TarjetasExpanded = true;
                    }
                }

                // Accounts are the default destination tab. The setter clears the cards tab flag.
                TabCuentasSeleccionada = true;

                #endregion

                #region Agenda de tarjetas

                // A saved card passed in from outside becomes the destination. The cards tab is
                // opened, the saved-card row is filled in and the destination step is confirmed at
                // once.
                if (InputParameter?.TarjetaAgenda != null)
                {
                    TabTarjetasSeleccionada = true;

                    // Opening the destination section collapses the origin section even if it was
                    // expanded just above.
                    DestinoExpanded = true;

                    AgendaTarjetaVisible = true;
                    TarjetaAgendaSeleccionada = InputParameter.TarjetaAgenda;
                    // The flag is set on the argument object itself, and the next lines copy its
                    // fields into the bound properties.
                    TarjetaAgendaSeleccionada.Seleccionada = true;
                    NombreTarjetaAgenda = TarjetaAgendaSeleccionada.Nombre;
                    // An empty alias is replaced by the localized "no alias" text, which matches
                    // how ObtenerAgendaTarjetas builds list items.
                    AliasTarjetaAgenda = !string.IsNullOrEmpty(TarjetaAgendaSeleccionada.Alias) ? TarjetaAgendaSeleccionada.Alias : GetLocalizedText("SinAlias");
                    NumeroTarjetaAgenda = TarjetaAgendaSeleccionada.NumeroTarjeta;
                    SeleccionadaTarjetaAgenda = TarjetaAgendaSeleccionada.Seleccionada;

                    // The confirm step just cleared the account and list card destinations, so
                    // ExecuteSiguienteDestinoCommand takes its saved-card branch and builds
                    // ProductoDestino from this card.
                    await SiguienteDestinoCommand.ExecuteAsync(null);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Initialize passes true as the second argument to the shared error handler, while
                // every command in this class passes false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the user's accounts and cards, maps accounts into CuentasDestino and
        /// credit/prepaid cards into TarjetasOrigen, and keeps the raw card list.
        /// </summary>
        private async Task CargarCuentasYTarjetas()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _tarjetasManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetaManager>();

            // Both requests are started before anything is awaited, so they run at the same time.
            var _cuentasTask = _cuentasManager.GetMisCuentas();
            var _tarjetasTask = _tarjetasManager.GetMisTarjetas(true);

            await Task.WhenAll(_cuentasTask, _tarjetasTask);

            // These awaits only read results from tasks that have already completed; a failed task
            // rethrows here or at WhenAll.
            var _cuentas = await _cuentasTask;
            var _tarjetas = await _tarjetasTask;

            #region Cuentas

            // With no accounts CuentasDestino stays null and the accounts tab shows the empty
            // message instead.
            if (_cuentas != null && _cuentas.Any())
            {
                CuentasDestino = _cuentasManager.MappingCuentasCorrientesSinMeta(_cuentas.ToList());
            }
            else
            {
                NoDataCuentasStr = "No hay productos para mostrar";
            }

            #endregion

            // Stored before mapping, so later destination filtering works on the full list and not
            // only on mapped origin cards.
            _allTarjetas = _tarjetas;

            #region Tarjetas

            // With no cards TarjetasOrigen stays null, which Initialize treats the same as an
            // empty list.
            if (_tarjetas != null && _tarjetas.Any())
            {
                TarjetasOrigen = await _tarjetasManager.MappingTarjetasCreditoYPrepago(_tarjetas.ToList());
            }

            #endregion
        }

        #endregion

        #region Tarjetas origen

        public List<TarjetasItemViewModel> TarjetasOrigen
        {
            get => _tarjetasOrigen;
            set => SetProperty(ref _tarjetasOrigen, value);
        }

        /// <summary>
        /// Changing the origin refreshes both the origin "next" command and ContinuarCommand, since
        /// both depend on it.
        /// </summary>
        public TarjetasItemViewModel TarjetaOrigenSeleccionada
        {
            get => _tarjetaOrigenSeleccionada;
            set
            {
                SetProperty(ref _tarjetaOrigenSeleccionada, value);
                SiguienteTarjetaOrigenCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaOrigenCommand =>
            _seleccionarTarjetaOrigenCommand ?? (_seleccionarTarjetaOrigenCommand =
                new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) =>
                {
                    await ExecuteSeleccionarTarjetaOrigenCommand(tarjeta);
                }, (tarjeta) =>
                {
                    return CanExecuteSeleccionarTarjetaOrigenCommand(tarjeta);
                }));
        /// <summary>
        /// Selecting the same instance again does nothing. A different card is marked in the list
        /// by Numero, and every later choice (destination, saved card, amount, concept) is wiped
        /// because the destination list depends on the origin.
        /// </summary>
        async Task ExecuteSeleccionarTarjetaOrigenCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaOrigenSeleccionada != tarjeta)
                {
                    foreach (var item in TarjetasOrigen)
                    {
                        // Items are compared by Numero, so exactly the matching items end up
                        // marked and all others are unmarked.
                        item.Seleccionada = item.Numero == tarjeta.Numero;
                    }

                    tarjeta.Seleccionada = true;
                    TarjetaOrigenSeleccionada = tarjeta;

                    // The destination list itself is not rebuilt here. That waits for
                    // SiguienteTarjetaOrigenCommand, which also re-enables the destination
                    // section.
                    TarjetaDestinoSeleccionada = null;
                    CuentaDestinoSeleccionada = null;
                    ProductoDestino = null;
                    DestinoEnabled = false;

                    TarjetaAgendaSeleccionada = null;
                    AgendaTarjetaVisible = false;
                    NombreTarjetaAgenda = string.Empty;
                    NumeroTarjetaAgenda = string.Empty;
                    AliasTarjetaAgenda = string.Empty;

                    ImporteTitulo = null;
                    Importe = string.Empty;
                    Concepto = string.Empty;
                    ImporteCabecera = string.Empty;
                    ImporteEnabled = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        bool CanExecuteSeleccionarTarjetaOrigenCommand(TarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        public IMvxAsyncCommand SiguienteTarjetaOrigenCommand =>
            _siguienteTarjetaOrigenCommand ?? (_siguienteTarjetaOrigenCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteTarjetaOrigenCommand();
                }, () =>
                {
                    return CanExecuteSiguienteTarjetaOrigenCommand();
                }));
        /// <summary>
        /// Confirms the origin: opens and enables the destination section, clears any previous
        /// destination and amount, rebuilds the destination card list and records tracking step 1.
        /// </summary>
        async Task ExecuteSiguienteTarjetaOrigenCommand()
        {
            try
            {
                IsBusy = true;
                DestinoExpanded = true;
                DestinoEnabled = true;

                TarjetaDestinoSeleccionada = null;
                CuentaDestinoSeleccionada = null;
                ProductoDestino = null;

                TarjetaAgendaSeleccionada = null;
                AgendaTarjetaVisible = false;
                NombreTarjetaAgenda = string.Empty;
                NumeroTarjetaAgenda = string.Empty;
                AliasTarjetaAgenda = string.Empty;

                ImporteTitulo = null;
                Importe = string.Empty;
                Concepto = string.Empty;
                ImporteCabecera = string.Empty;

                var gestor = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetaManager>();
                // Drops cards with the origin's number and cards of the origin's type. With a
                // credit origin X and cards [credit X, prepaid Y, credit Z], only prepaid Y
                // remains.
                TarjetasDestino = await gestor.MappingTarjetasCreditoYPrepago(_allTarjetas.Where(t => t.Numero != TarjetaOrigenSeleccionada.Numero && t.Tipo != TarjetaOrigenSeleccionada.Tipo).ToList());

                // The option to pay to other cards is offered only when the origin is a credit
                // card.
                OtrasTarjetasVisible = TarjetaOrigenSeleccionada.Tipo == TipoTarjeta.Credito;
                // The "no cards" message appears only when the other-cards option is hidden and
                // the filtered list is null or empty. A credit origin never shows it.
                NoDataTarjetasStr = !OtrasTarjetasVisible && (TarjetasDestino == null || !TarjetasDestino.Any()) ? "No tiene tarjetas disponibles" : null;

                // Runs last, after the origin is known, so the tracked product name is the origin
                // card's name.
                RegistrarTarjetaOrigenFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        bool CanExecuteSiguienteTarjetaOrigenCommand()
        {
            return TarjetaOrigenSeleccionada != null;
        }

        /// <summary>
        /// Accordion rule: opening the origin section closes destination and amount. Setting it to
        /// false leaves the others untouched.
        /// </summary>
        public bool TarjetasExpanded
        {
            get => _TarjetasExpanded;
            set
            {
                SetProperty(ref _TarjetasExpanded, value);
                if (value)
                {
                    // The chained assignment sets ImporteExpanded, then DestinoExpanded, to false.
                    // Their setters only cascade on true, so there is no loop.
                    DestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        public bool TabCuentasSeleccionada
        {
            get => _tabCuentasSeleccionada;
            set
            {
                SetProperty(ref _tabCuentasSeleccionada, value);
                if (value)
                {
                    TabTarjetasSeleccionada = false;
                }
            }
        }

        public IMvxAsyncCommand SeleccionarTabCuentasCommand =>
            _seleccionarTabCuentasCommand ?? (_seleccionarTabCuentasCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarTabCuentasCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarTabCuentasCommand();
                }));
        /// <summary>
        /// Switching to the accounts tab unmarks list cards and clears any card or saved-card
        /// destination and the amount. A previously chosen account stays selected.
        /// </summary>
        async Task ExecuteSeleccionarTabCuentasCommand()
        {
            try
            {
                TabCuentasSeleccionada = true;
                if (TarjetasDestino != null && TarjetasDestino.Any())
                {
                    foreach (var item in TarjetasDestino)
                    {
                        item.Seleccionada = false;
                    }
                }
                ProductoDestino = null;
                TarjetaDestinoSeleccionada = null;

                TarjetaAgendaSeleccionada = null;
                AgendaTarjetaVisible = false;
                NombreTarjetaAgenda = string.Empty;
                NumeroTarjetaAgenda = string.Empty;
                AliasTarjetaAgenda = string.Empty;

                ImporteEnabled = false;
                ImporteTitulo = null;
                Importe = string.Empty;
                Concepto = string.Empty;
                ImporteCabecera = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        bool CanExecuteSeleccionarTabCuentasCommand()
        {
            return true;
        }

        public List<CuentaItemViewModel> CuentasDestino
        {
            get => _cuentasDestino;
            set => SetProperty(ref _cuentasDestino, value);
        }

        public string NoDataCuentasStr
        {
            get => _noDataCuentasStr;
            set => SetProperty(ref _noDataCuentasStr, value);
        }

        /// <summary>
        /// The tracking call runs first and reports only for a non-null account. A non-null account
        /// then clears the destination card; that setter sees a null value and does not clear the
        /// account back.
        /// </summary>
        public CuentaItemViewModel CuentaDestinoSeleccionada
        {
            get => _cuentaDestinoSeleccionada;
            set
            {
                SetProperty(ref _cuentaDestinoSeleccionada, value);
                RegistrarCuentaDestinoFlat();
                if (value != null)
                {
                    TarjetaDestinoSeleccionada = null;
                }
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaDestinoCommand =>
            _seleccionarCuentaDestinoCommand ?? (_seleccionarCuentaDestinoCommand =
                new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) =>
                {
                    await ExecuteSeleccionarCuentaDestinoCommand(cuenta);
                }, (cuenta) =>
                {
                    return CanExecuteSeleccionarCuentaDestinoCommand(cuenta);
                }));
        /// <summary>
        /// Re-selecting the current account does nothing. A new account is marked by Iban, and the
        /// destination summary and amount are reset, so Continuar stays off until the destination
        /// step is confirmed again.
        /// </summary>
        async Task ExecuteSeleccionarCuentaDestinoCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                if (CuentaDestinoSeleccionada != cuenta)
                {
                    foreach (var item in CuentasDestino)
                    {
                        item.IsSelected = item.Iban == cuenta.Iban;
                    }

                    cuenta.IsSelected = true;
                    CuentaDestinoSeleccionada = cuenta;
                    // ProductoDestino is cleared because it still describes the previous
                    // destination until SiguienteDestinoCommand rebuilds it.
                    ProductoDestino = null;

                    SeleccionadaTarjetaAgenda = false;

                    ImporteEnabled = false;
                    ImporteTitulo = null;
                    Importe = string.Empty;
                    Concepto = string.Empty;
                    ImporteCabecera = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        bool CanExecuteSeleccionarCuentaDestinoCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        public string NoDataTarjetasStr
        {
            get => _noDataTarjetasStr;
            set => SetProperty(ref _noDataTarjetasStr, value);
        }

        /// <summary>
        /// Mirror of TabCuentasSeleccionada: setting it to true clears the accounts tab flag.
        /// </summary>
        public bool TabTarjetasSeleccionada
        {
            get => _tabTarjetasSeleccionada;
            set
            {
                SetProperty(ref _tabTarjetasSeleccionada, value);
                if (value)
                {
                    TabCuentasSeleccionada = false;
                }
            }
        }

        public bool OtrasTarjetasVisible
        {
            get => _otrasTarjetasVisible;
            set => SetProperty(ref _otrasTarjetasVisible, value);
        }

        public IMvxAsyncCommand SeleccionarTabTarjetasCommand =>
            _seleccionarTabTarjetasCommand ?? (_seleccionarTabTarjetasCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarTabTarjetasCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarTabTarjetasCommand();
                }));
        /// <summary>
        /// Switching to the cards tab clears the chosen account and unmarks every account, then
        /// resets the amount. A saved-card choice is kept.
        /// </summary>
        async Task ExecuteSeleccionarTabTarjetasCommand()
        {
            try
            {
                TabTarjetasSeleccionada = true;
                CuentaDestinoSeleccionada = null;
                ProductoDestino = null;

                if (CuentasDestino != null && CuentasDestino.Any())
                {
                    foreach (var item in CuentasDestino)
                    {
                        item.IsSelected = false;
                    }
                }

                ImporteEnabled = false;
                ImporteTitulo = null;
                Importe = string.Empty;
                Concepto = string.Empty;
                ImporteCabecera = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        bool CanExecuteSeleccionarTabTarjetasCommand()
        {
            return true;
        }

        public List<TarjetasItemViewModel> TarjetasDestino
        {
            get => _tarjetasDestino;
            set => SetProperty(ref _tarjetasDestino, value);
        }

        /// <summary>
        /// Mirror of CuentaDestinoSeleccionada: tracking step 2 is reported for a non-null card,
        /// and the chosen account is then cleared so only one destination kind is set.
        /// </summary>
        public TarjetasItemViewModel TarjetaDestinoSeleccionada
        {
            get => _tarjetaDestinoSeleccionada;
            set
            {
                SetProperty(ref _tarjetaDestinoSeleccionada, value);
                RegistrarTarjetaDestinoFlat();
                if (value != null)
                {
                    CuentaDestinoSeleccionada = null;
                }
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaDestinoCommand =>
            _seleccionarTarjetaDestinoCommand ?? (_seleccionarTarjetaDestinoCommand =
                new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) =>
                {
                    await ExecuteSeleccionarTarjetaDestinoCommand(tarjeta);
                }, (tarjeta) =>
                {
                    return CanExecuteSeleccionarTarjetaDestinoCommand(tarjeta);
                }));
        /// <summary>
        /// Marks the chosen card in the destination list by Numero, clears the saved-card flag and
        /// resets the destination summary and amount, so the destination step has to be confirmed
        /// again.
        /// </summary>
        async Task ExecuteSeleccionarTarjetaDestinoCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaOrigenSeleccionada != tarjeta)
                {
                    foreach (var item in TarjetasDestino)
                    {
                        item.Seleccionada = item.Numero == tarjeta.Numero;
                    }

                    tarjeta.Seleccionada = true;
                    SeleccionadaTarjetaAgenda = false;

                    TarjetaDestinoSeleccionada = tarjeta;
                    ProductoDestino = null;
                    SeleccionadaTarjetaAgenda = false;

                    ImporteEnabled = false;
                    ImporteTitulo = null;
                    Importe = string.Empty;
                    Concepto = string.Empty;
                    ImporteCabecera = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        bool CanExecuteSeleccionarTarjetaDestinoCommand(TarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        public IMvxAsyncCommand NuevaTarjetaCommand =>
            _nuevaTarjetaCommand ?? (_nuevaTarjetaCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteNuevaTarjetaCommand();
                }, () =>
                {
                    return CanExecuteNuevaTarjetaCommand();
                }));
        /// <summary>
        /// Loads the saved-card agenda and opens the new-card screen with it, in transfer mode and
        /// with the current origin card. The agenda is fetched again on every run.
        /// </summary>
        async Task ExecuteNuevaTarjetaCommand()
        {
            try
            {
                IsBusy = true;

                var args = new AgendaTarjetasNuevaTarjetaViewModelArgs
                {
                    AgendaTarjetas = await ObtenerAgendaTarjetas(),
                    IsTraspaso = true,
                    TarjetaSeleccionada = TarjetaOrigenSeleccionada
                };

                await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaViewModel, AgendaTarjetasNuevaTarjetaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        bool CanExecuteNuevaTarjetaCommand()
        {
            return true;
        }

        /// <summary>
        /// Maps the saved prepaid cards into list items with their menu hidden. It returns an empty
        /// list, not null, when the response or its records are missing or empty.
        /// </summary>
        async Task<List<AgendaTarjetasItemViewModel>> ObtenerAgendaTarjetas()
        {
            var gestor = Mvx.IoCProvider.Resolve<IAgendaTarjetasManager>();
            var agendaTarjetas = await gestor.GetAgendaTarjetasPrepago();

            var agendaTarjetasItemViewModels = new List<AgendaTarjetasItemViewModel>();

            if (agendaTarjetas != null && agendaTarjetas.Registros != null && agendaTarjetas.Registros.Any())
            {
                foreach (var item in agendaTarjetas.Registros)
                {
                    var itemViewModel = new AgendaTarjetasItemViewModel
                    {
                        Id = item.Id,
                        Nombre = item.Nombre,
                        Alias = !string.IsNullOrEmpty(item.Alias) ? item.Alias : GetLocalizedText("SinAlias"),
                        NumeroTarjeta = item.NumeroTarjeta,
                        FechaUltimaModificacion = item.FechaUltimaModificacion,
                        MenuVisible = false
                    };

                    agendaTarjetasItemViewModels.Add(itemViewModel);
                }
            }

            return agendaTarjetasItemViewModels;
        }

        /// <summary>
        /// Refreshes SeleccionarTarjetaAgendaCommand, whose can-execute reads this flag.
        /// </summary>
        public bool AgendaTarjetaVisible
        {
            get => _agendaTarjetaVisible;
            set
            {
                SetProperty(ref _agendaTarjetaVisible, value);
                SeleccionarTarjetaAgendaCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AbrirAgendaTarjetasCommand =>
            _abrirAgendaTarjetasCommand ?? (_abrirAgendaTarjetasCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteAbrirAgendaTarjetasCommand();
                }, () =>
                {
                    return CanExecuteAbrirAgendaTarjetasCommand();
                }));
        /// <summary>
        /// Opens the saved-card picker and waits for its result. A chosen card becomes the
        /// destination in place of any list card, and the amount is reset.
        /// </summary>
        async Task ExecuteAbrirAgendaTarjetasCommand()
        {
            try
            {
                // Null means the picker closed without a choice. In that case the saved-card
                // selection is cleared and its row is hidden.
                var tarjeta = await _navigationService.Navigate<AgendaTarjetasListadoViewModel, AgendaTarjetasItemViewModel>();

                // The setter also refreshes the destination "next" command and ContinuarCommand,
                // so this assignment happens before the branch.
                TarjetaAgendaSeleccionada = tarjeta;

                if (TarjetaAgendaSeleccionada != null)
                {
                    // Only the list card is cleared here. ExecuteSiguienteDestinoCommand checks an
                    // account before a saved card, so an account still selected at that point
                    // would take precedence.
                    TarjetaDestinoSeleccionada = null;
                    ProductoDestino = null;

                    ImporteEnabled = false;
                    ImporteTitulo = null;
                    Importe = string.Empty;
                    Concepto = string.Empty;
                    ImporteCabecera = string.Empty;

                    AgendaTarjetaVisible = true;
                    NombreTarjetaAgenda = TarjetaAgendaSeleccionada.Nombre;
                    AliasTarjetaAgenda = !string.IsNullOrEmpty(TarjetaAgendaSeleccionada.Alias) ? TarjetaAgendaSeleccionada.Alias : GetLocalizedText("SinAlias");
                    NumeroTarjetaAgenda = TarjetaAgendaSeleccionada.NumeroTarjeta;
                    SeleccionadaTarjetaAgenda = TarjetaAgendaSeleccionada.Seleccionada;

                    // List cards are unmarked so the saved card is the only one shown as chosen.
                    if (TarjetasDestino != null && TarjetasDestino.Any())
                    {
                        foreach (var item in TarjetasDestino)
                        {
                            item.Seleccionada = false;
                        }
                    }
                }
                else
                {
                    AgendaTarjetaVisible = false;
                    SeleccionadaTarjetaAgenda = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        bool CanExecuteAbrirAgendaTarjetasCommand()
        {
            return true;
        }

        /// <summary>
        /// Every assignment reports tracking step 2, but that method only sends data when a list
        /// card is selected. The destination and Continuar commands are then refreshed, since a
        /// saved card is a valid destination.
        /// </summary>
        public AgendaTarjetasItemViewModel TarjetaAgendaSeleccionada
        {
            get => _tarjetaAgendaSeleccionada;
            set
            {
                SetProperty(ref _tarjetaAgendaSeleccionada, value);
                RegistrarTarjetaDestinoFlat();
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool SeleccionadaTarjetaAgenda
        {
            get => _seleccionadaTarjetaAgenda;
            set
            {
                SetProperty(ref _seleccionadaTarjetaAgenda, value);
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarTarjetaAgendaCommand =>
            _seleccionarTarjetaAgendaCommand ?? (_seleccionarTarjetaAgendaCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarTarjetaAgendaCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarTarjetaAgendaCommand();
                }));
        /// <summary>
        /// Makes the visible saved card the chosen destination: list cards are unmarked, the card
        /// and flag are marked, and the list card destination and summary are cleared.
        /// </summary>
        async Task ExecuteSeleccionarTarjetaAgendaCommand()
        {
            try
            {
                if (TarjetasDestino != null && TarjetasDestino.Any())
                {
                    foreach (var item in TarjetasDestino)
                    {
                        item.Seleccionada = false;
                    }
                }

                TarjetaAgendaSeleccionada.Seleccionada = true;
                SeleccionadaTarjetaAgenda = true;
                TarjetaDestinoSeleccionada = null;
                ProductoDestino = null;
                // Only the amount section is locked here; the amount text and concept keep their
                // values.
                ImporteEnabled = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        /// <summary>
        /// The saved-card row can be tapped only while it is shown.
        /// </summary>
        bool CanExecuteSeleccionarTarjetaAgendaCommand()
        {
            return AgendaTarjetaVisible;
        }

        public string NombreTarjetaAgenda
        {
            get => _nombreTarjetaAgenda;
            set => SetProperty(ref _nombreTarjetaAgenda, value);
        }

        public string AliasTarjetaAgenda
        {
            get => _aliasTarjetaAgenda;
            set => SetProperty(ref _aliasTarjetaAgenda, value);
        }

        public string NumeroTarjetaAgenda
        {
            get => _numeroTarjetaAgenda;
            set => SetProperty(ref _numeroTarjetaAgenda, value);
        }

        /// <summary>
        /// Refreshes ContinuarCommand, which requires a non-null destination summary.
        /// </summary>
        public CuentasTarjetasItemViewModel ProductoDestino
        {
            get => _productoDestino;
            set
            {
                SetProperty(ref _productoDestino, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Accordion rule: opening the destination section closes origin and amount.
        /// </summary>
        public bool DestinoExpanded
        {
            get => _DestinoExpanded;
            set
            {
                SetProperty(ref _DestinoExpanded, value);
                if (value)
                {
                    TarjetasExpanded = ImporteExpanded = false;
                }
            }
        }

        public bool DestinoEnabled
        {
            get => _destinoEnabled;
            set => SetProperty(ref _destinoEnabled, value);
        }

        public IMvxAsyncCommand SiguienteDestinoCommand =>
            _siguienteDestinoCommand ?? (_siguienteDestinoCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteDestinoCommand();
                }, () =>
                {
                    return CanExecuteSiguienteDestinoCommand();
                }));
        /// <summary>
        /// Builds the destination summary from the current choice and opens the amount section. An
        /// account wins when no list card is set, then a list card when no account is set, then a
        /// saved card.
        /// </summary>
        async Task ExecuteSiguienteDestinoCommand()
        {
            try
            {
                IsBusy = true;

                // The branches also check that the other kind is null, but the setters of these
                // two properties already keep at most one of them non-null.
                if (CuentaDestinoSeleccionada != null && TarjetaDestinoSeleccionada == null)
                {
                    ProductoDestino = new CuentasTarjetasItemViewModel
                    {
                        Nombre = CuentaDestinoSeleccionada.Alias,
                        DisplayNumber = CuentaDestinoSeleccionada.Iban,
                        NumCuenta = CuentaDestinoSeleccionada.NumCuenta,
                        TipoProducto = TipoProducto.CUENTA
                    };
                }
                else if (TarjetaDestinoSeleccionada != null && CuentaDestinoSeleccionada == null)
                {
                    ProductoDestino = new CuentasTarjetasItemViewModel
                    {
                        Nombre = TarjetaDestinoSeleccionada.Nombre,
                        DisplayNumber = TarjetaDestinoSeleccionada.Numero,
                        TipoProducto = TipoProducto.TARJETA
                    };
                }
                else if (TarjetaAgendaSeleccionada != null)
                {
                    ProductoDestino = new CuentasTarjetasItemViewModel
                    {
                        Nombre = TarjetaAgendaSeleccionada.Nombre,
                        DisplayNumber = TarjetaAgendaSeleccionada.NumeroTarjeta,
                        TipoProducto = TipoProducto.TARJETA
                    };
                }

                // Opening the amount section closes the other two through the ImporteExpanded
                // setter.
                ImporteExpanded = true;
                ImporteEnabled = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// The destination step can be confirmed with any one of the three kinds of destination.
        /// </summary>
        bool CanExecuteSiguienteDestinoCommand()
        {
            return TarjetaDestinoSeleccionada != null || CuentaDestinoSeleccionada != null || TarjetaAgendaSeleccionada != null;
        }

        /// <summary>
        /// A new value first clears the error. Refreshing the command makes bound controls query
        /// CanExecuteSiguienteImporteCommand, which re-runs ValidarImporte and may write a new
        /// error.
        /// </summary>
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
                ImporteError = string.Empty;
                SiguienteImporteCommand.RaiseCanExecuteChanged();
            }
        }

        public string ImporteCabecera
        {
            get => _importeCabecera;
            set => SetProperty(ref _importeCabecera, value);
        }

        public AmountViewModel ImporteTitulo
        {
            get => importeTitulo;
            set
            {
                SetProperty(ref importeTitulo, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ImporteEnabled
        {
            get => importeEnabled;
            set => SetProperty(ref importeEnabled, value);
        }

        public string ImporteError
        {
            get => _ImporteError;
            set => SetProperty(ref _ImporteError, value);
        }

        /// <summary>
        /// Each change recomputes the character counter and refreshes the amount command, since a
        /// concept is required.
        /// </summary>
        public string Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value);
                ContadorConcepto = string.Format(GetLocalizedText(nameof(ContadorConcepto)), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);
                SiguienteImporteCommand.RaiseCanExecuteChanged();
            }
        }

        public string ContadorConcepto
        {
            get => _ContadorConcepto;
            set => SetProperty(ref _ContadorConcepto, value);
        }

        /// <summary>
        /// Accordion rule: opening the amount section closes origin and destination.
        /// </summary>
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                    TarjetasExpanded = DestinoExpanded = false;
                }
            }
        }

        /// <summary>
        /// Checks the amount text against a format pattern and a numeric parse, then against the
        /// range from just above zero up to the origin card's available balance. It sets
        /// ImporteError and _ImporteSeleccionado as side effects.
        /// </summary>
        bool ValidarImporte(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            // Dots become commas first, so "12.5" is checked as "12,5", which parses as 12.5 under
            // es-ES.
            var valor = value.Replace(".", ",");

            // The separators are read from the es-ES culture and inserted into the pattern with a
            // leading backslash, so they match literally.
            CultureInfo culture = new CultureInfo("es-ES");
            string decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = culture.NumberFormat.NumberGroupSeparator;

            // Accepts optional opening and closing parentheses, an integer part written either as
            // digits or as 1-3 digits with 3-digit groups, and at most two decimals.
            var expresionRegular = @"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$";
            var regex = new Regex(expresionRegular);
            var match = regex.Match(valor);
            // AllowDecimalPoint allows only digits and the decimal separator, so "(12,5)" matches
            // the pattern but fails the parse. Both checks must succeed.
            var autorizado = double.TryParse(valor, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out var resultado);

            if (match.Success & autorizado)
            {
                // With an available balance of 300, "150,75" passes and stores 150.75. When the
                // origin card or its balance is null, the lifted comparison is false and the
                // amount is rejected.
                if (resultado > 0 && resultado <= TarjetaOrigenSeleccionada?.Disponible?.Amount)
                {
                    ImporteError = string.Empty;
                    _ImporteSeleccionado = resultado;
                    return true;
                }

                // This message is also set for zero or negative values, because only the range
                // check failed.
                ImporteError = "El importe supera el saldo de la tarjeta";
            }
            else
            {
                ImporteError = "Importe no válido";
            }
            // Every failing path ends here and resets the stored amount to 0, which keeps
            // ContinuarCommand disabled.
            _ImporteSeleccionado = 0;
            return false;
        }

        public IMvxAsyncCommand SiguienteImporteCommand =>
            _siguienteImporteCommand ?? (_siguienteImporteCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteImporteCommand();
                }, () =>
                {
                    return CanExecuteSiguienteImporteCommand();
                }));
        /// <summary>
        /// Collapses the amount section and builds the euro title from the validated amount. The
        /// header is the localized format filled with that title and the concept.
        /// </summary>
        async Task ExecuteSiguienteImporteCommand()
        {
            try
            {
                ImporteExpanded = false;
                ImporteTitulo = new AmountViewModel(_ImporteSeleccionado, "€");
                ImporteCabecera = string.Format(GetLocalizedText("ImporteCabecera"), ImporteTitulo.ToString(), Concepto);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        /// <summary>
        /// The checks short-circuit left to right. ValidarImporte runs only for non-empty text, and
        /// its error message is written before the concept is checked, so it can appear even while
        /// the concept is empty.
        /// </summary>
        bool CanExecuteSiguienteImporteCommand()
        {
            return !string.IsNullOrEmpty(Importe) && ValidarImporte(Importe) && !string.IsNullOrEmpty(Concepto);
        }

        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ?? (_continuarCommand =
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () =>
                {
                    return CanExecuteContinuarCommand();
                }));
        /// <summary>
        /// Checks a credit-card-to-account transfer with the back end when that applies, then opens
        /// the detail screen with the origin, destination, amount, concept, tracking data and any
        /// simulation result.
        /// </summary>
        async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                var tarjetasManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetasTraspasosManager>();

                SimularOperacionTarjetaCreditoToCuentaResponse simulacion = null;

                // Only a credit-card origin with an account destination is simulated. Card and
                // saved-card destinations skip straight to the detail screen with no operation id.
                if (TarjetaOrigenSeleccionada.Tipo == TipoTarjeta.Credito && CuentaDestinoSeleccionada != null)
                {
                    var simulacionBody = new SimularOperacionTarjetaCreditoToCuentaRequest()
                    {
                        CuentaDestino = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Cuenta()
                        {
                            Ccc = CuentaDestinoSeleccionada.NumCuenta,
                            Nombre = CuentaDestinoSeleccionada.Alias
                        },
                        Importe = Convert.ToDecimal(_ImporteSeleccionado),
                        NombreCreador = App.Usuario.NombreCompleto,
                        TarjetaCreditoOrigen = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaCredito()
                        {
                            Nombre = TarjetaOrigenSeleccionada.Nombre,
                            Pan = TarjetaOrigenSeleccionada.Numero
                        }
                    };

                    simulacion = await tarjetasManager.SimularTraspasoTarjetaCreditoToCuenta(simulacionBody);

                    // A rejected simulation shows its message and stops before tracking and
                    // navigation. The finally block still clears IsBusy.
                    if (simulacion.Rejected)
                    {
                        await _navigationService.ShowAlertDialogAsync(simulacion.RejectedMessage, "", "Ok");
                        return;
                    }
                }

                TraspasosTarjetasDesdeTarjetaDetalleViewModelArgs args = new TraspasosTarjetasDesdeTarjetaDetalleViewModelArgs
                {
                    Importe = new AmountViewModel(_ImporteSeleccionado, "€"),
                    ProductoOrigen = TarjetaOrigenSeleccionada,
                    ProductoDestino = ProductoDestino,
                    Concepto = Concepto,
                    Flat = _flat
                };

                // A commission is passed only when the simulation reports a positive percentage or
                // a positive minimum. A percentage of 0 with a minimum of 1.5 still passes it.
                if (simulacion != null && ((simulacion.PorcentajeComision.HasValue && simulacion.PorcentajeComision > 0) || (simulacion.MinimoComision.HasValue && simulacion.MinimoComision > 0)))
                {
                    args.IdOperacion = simulacion.IdOperacion;
                    args.Comision = simulacion.Comision;
                }
                else
                {
                    // Otherwise the operation id is still passed (null when nothing was simulated)
                    // and the commission is left null.
                    args.IdOperacion = simulacion?.IdOperacion;
                    args.Comision = null;
                }

                // Step 3 is tracked only once the simulation, if any, has gone through, just
                // before navigating.
                RegistrarImporteFlat();

                await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaDetalleViewModel, TraspasosTarjetasDesdeTarjetaDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// The amount must be non-empty, free of errors and parsed to a positive value, a concept
        /// must be present and a destination summary must exist.
        /// </summary>
        bool CanExecuteContinuarCommand()
        {
            return ProductoDestino != null && !string.IsNullOrEmpty(Importe) && string.IsNullOrEmpty(ImporteError) && !string.IsNullOrEmpty(Concepto) && _ImporteSeleccionado > 0;
        }
        #endregion

        #region INavBarInfo

        /// <summary>
        /// This screen returns no page-level data layer; its tracking happens through the
        /// Registrar* methods.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// Tracking step 1 for the confirmed origin. It also sets ProcessName, which steps 2 and 3
        /// reuse.
        /// </summary>
        private void RegistrarTarjetaOrigenFlat()
        {
            if (TarjetaOrigenSeleccionada != null)
            {
                _flat.ProcessName = "traspaso desde tarjetas";
                _flat.ProductName = TarjetaOrigenSeleccionada?.Nombre;

                TrackState(new AdobeAnalyticsService.DataLayerBuilder().
                    WithSubsections("tarjetas", _flat?.ProcessName, "1 cuenta origen").
                    WithProductName(_flat?.ProductName).
                    WithProductType("tarjetas").
                    WithProductArea("particulares").
                    WithTransactionID(_flat?.TransactionId).
                    WithProcessStep("1").
                    WithProcessType("operativa cliente").
                    WithProcessName(_flat?.ProcessName).
                    WithProcessStatus("iniciado").
                    WithProcessOrigin(_flat?.ProcessOrigin).
                    WithEvent(1, _flat?.TransactionId).
                    Build());
            }
        }

        /// <summary>
        /// Tracking step 2 for a destination card from the list. It does nothing while no list card
        /// is selected, including when the caller is the saved-card setter.
        /// </summary>
        private void RegistrarTarjetaDestinoFlat()
        {
            if (TarjetaDestinoSeleccionada != null)
            {
                _flat.ProductName = TarjetaDestinoSeleccionada?.Nombre;

                TrackState(new AdobeAnalyticsService.DataLayerBuilder().
                    WithSubsections("tarjetas", _flat?.ProcessName, "2 tarjeta destino").
                    WithProductName(_flat?.ProductName).
                    WithProductType("tarjetas").
                    WithProductArea("particulares").
                    WithTransactionID(_flat?.TransactionId).
                    WithProcessStep("2").
                    WithProcessType("operativa cliente").
                    WithProcessName(_flat?.ProcessName).
                    WithProcessStatus("en curso").
                    WithProcessOrigin(_flat?.ProcessOrigin).
                    WithEvent(2, _flat?.TransactionId).
                    Build());
            }
        }

        /// <summary>
        /// An account destination is reported with the same step 2 labels as a card, using the
        /// account alias as the product name.
        /// </summary>
        private void RegistrarCuentaDestinoFlat()
        {
            if (CuentaDestinoSeleccionada != null)
            {
                _flat.ProductName = CuentaDestinoSeleccionada?.Alias;

                TrackState(new AdobeAnalyticsService.DataLayerBuilder().
                    WithSubsections("tarjetas", _flat?.ProcessName, "2 tarjeta destino").
                    WithProductName(_flat?.ProductName).
                    WithProductType("tarjetas").
                    WithProductArea("particulares").
                    WithTransactionID(_flat?.TransactionId).
                    WithProcessStep("2").
                    WithProcessType("operativa cliente").
                    WithProcessName(_flat?.ProcessName).
                    WithProcessStatus("en curso").
                    WithProcessOrigin(_flat?.ProcessOrigin).
                    WithEvent(2, _flat?.TransactionId).
                    Build());
            }
        }

        /// <summary>
        /// Tracking step 3. ProcessQuantity receives the amount text as typed, not the parsed
        /// number.
        /// </summary>
        private void RegistrarImporteFlat()
        {
            if (Importe != null)
            {
                _flat.ProcessQuantity = Importe;

                TrackState(new AdobeAnalyticsService.DataLayerBuilder().
                    WithSubsections("tarjetas", _flat?.ProcessName, "3 importe").
                    WithProductName(_flat?.ProductName).
                    WithProductType("tarjetas").
                    WithProductArea("particulares").
                    WithTransactionID(_flat?.TransactionId).
                    WithProcessStep("3").
                    WithProcessType("operativa cliente").
                    WithProcessName(_flat?.ProcessName).
                    WithProcessStatus("en curso").
                    WithProcessOrigin(_flat?.ProcessOrigin).
                    WithEvent(3, _flat?.TransactionId).
                    Build());
            }
        }

        #endregion
    }
}
