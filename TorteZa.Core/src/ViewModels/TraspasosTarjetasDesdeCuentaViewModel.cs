/*
 * Drives a transfer from one of the customer's accounts to a card in three collapsible steps:
 * source account, destination card, then amount with a concept. Initialize loads the accounts, the
 * cards and the saved-card agenda. It then preselects whatever the input arguments name and opens
 * the first step that is still missing. A destination can be a card from the list, a typed
 * 16-digit number or an agenda entry; the last two become new prepaid card items. The last valid
 * amount is kept in _ImporteSeleccionado, and ContinuarCommand uses it, running a server
 * simulation for credit cards before opening the detail screen. Each step also updates the shared
 * PropiedadesFlat and sends an analytics state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeCuentaViewModel : BaseOperativesViewModel<TraspasosTarjetasDesdeCuentaViewModelArgs>
    {
        /// <summary>
        /// Analytics state shared by every Registrar method and handed on to the detail screen.
        /// Initialize must assign it before any account or card is selected, because the selection
        /// setters write to it without a null check.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Last amount accepted by ValidarImporte, reset to 0 whenever validation fails.
        /// ContinuarCommand and the detail arguments read this value, not the Importe text.
        /// </summary>
        private double _ImporteSeleccionado;
        private readonly IAgendaTarjetasManager _agendasTarjetasManager;
        
        public TraspasosTarjetasDesdeCuentaViewModel(IAgendaTarjetasManager agendasTarjetasManager)
        {
            _agendasTarjetasManager = agendasTarjetasManager;
        }

        /// <summary>
        /// The order matters here. Cards are preselected before the account, so that advancing from
        /// the account step can jump straight to the amount when a card is already chosen.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The counter starts from the current concept length, which is 0 when the concept
                // is null or empty.
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);

                // Without an incoming Flat a new one is created, so later analytics calls can rely
                // on a non-null instance.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

                await CargarCuentasYTarjetas();
                // With no accounts the operation cannot start, so the user is told and the screen
                // closes before any preselection runs.
                if (Cuentas == null || Cuentas?.Count == 0)
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }

                if (Tarjetas == null || !Tarjetas.Any())
                {
                    NoDataStr = "No hay productos para mostrar";
                }

                if (!string.IsNullOrEmpty(InputParameter?.NumeroTarjetaSeleccionada))
                {
                    // Matched by card number; if the number is not among the loaded cards, nothing
                    // is selected.
                    var tarjeta = Tarjetas?.Where(c => c.Numero == InputParameter?.NumeroTarjetaSeleccionada).FirstOrDefault();
                    if (tarjeta != null)
                    {
                        await SeleccionarTarjetaCommand.ExecuteAsync(tarjeta);
                    }
                }
                // The account is matched by NumCuenta. If it is found, selecting it and running
                // the account step's next action opens the card list (no card yet) or the amount
                // (card already chosen).
                var cuenta = Cuentas?.Where(c => c.NumCuenta == InputParameter?.cuentaSeleccionada?.NumCuenta).FirstOrDefault();
                if (cuenta != null)
                {
                    await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                    await SiguienteCuentaCargoCommand.ExecuteAsync(null);
                }
                else if (Cuentas.Count == 1)
                {
                    await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                    TarjetasExpanded = true;
                }
                else
                {
                    CuentasExpanded = true;
                }
                TabCuentasYTarjetas = true;

                // A saved agenda card passed in is marked as chosen and its details are copied for
                // display. The destination step is then confirmed, which turns the entry into
                // TarjetaSeleccionada and opens the amount.
                if (InputParameter?.AgendaTarjeta != null)
                {
                    AgendaTarjetaVisible = true;
                    TarjetaAgendaSeleccionada = InputParameter.AgendaTarjeta;
                    TarjetaAgendaSeleccionada.Seleccionada = true;
                    Nombre = TarjetaAgendaSeleccionada.Nombre;
                    Alias = !string.IsNullOrEmpty(TarjetaAgendaSeleccionada.Alias) ? TarjetaAgendaSeleccionada.Alias : GetLocalizedText("SinAlias");
                    NumeroTarjeta = TarjetaAgendaSeleccionada.NumeroTarjeta;
                    AgendaTarjetaSeleccionada = TarjetaAgendaSeleccionada.Seleccionada;
                    await SiguienteTarjetaDestinoCommand.ExecuteAsync(null);
                }
            }
            catch (Exception e)
            {
                // Any failure during loading or preselection goes to the shared error handler, and
                // finally still clears the busy flag.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Both fetches start before either is awaited, so they run concurrently. If either one
        /// throws, WhenAll rethrows it to Initialize's catch. Awaiting the finished tasks
        /// afterwards only reads their results.
        /// </summary>
        private async Task CargarCuentasYTarjetas()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var _cuentasTask = _cuentasManager.GetMisCuentas();
            var _tarjetasTask = _tarjetasManager.GetMisTarjetas(true);
            await Task.WhenAll(_cuentasTask, _tarjetasTask);

            var _cuentas = await _cuentasTask;
            var _tarjetas = await _tarjetasTask;

            // A null or empty result leaves Cuentas unchanged (null on first load), and Initialize
            // treats that as having no accounts.
            if (_cuentas != null && _cuentas.Any())
            {
                Cuentas = _cuentasManager.MappingCuentasCorrientesSinMeta(_cuentas.ToList());
            }

            if (_tarjetas != null && _tarjetas.Any())
            {
                Tarjetas = await _tarjetasManager.MappingTarjetasCreditoYPrepago(_tarjetas.ToList());
            }
            // The agenda is loaded after accounts and cards; it always ends up as a list, possibly
            // empty.
            await MappingAgendaTarjetas();
        }

        #region CUENTAS

        private List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        private CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            // Order of side effects: store the account, log analytics step 1, refresh both
            // commands that depend on an account, then recompute the resulting balance shown to
            // the user.
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                RegistrarCuentaOrigenFlat();
                SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
                CalculateBalanceAfterTransaction();
            }
        }
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) =>
                {
                    await ExecuteSeleccionarCuentaCommand(cuenta);
                }, (cuenta) =>
                {
                    return CanExecuteSeleccionarCuentaCommand();
                }));
            }
        }

        /// <summary>
        /// Only the account whose Iban matches the chosen one stays marked. The chosen item is
        /// marked explicitly as well, so it shows as selected even when it is not in Cuentas.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var c in this.Cuentas)
                {
                    c.IsSelected = c.Iban == cuenta.Iban;
                }
                cuenta.IsSelected = true;

                CuentaSeleccionada = cuenta;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true && Cuentas != null && Cuentas.Any();
        }

        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        public IMvxAsyncCommand SiguienteCuentaCargoCommand
        {
            get
            {
                return _siguienteCuentaCargoCommand ?? (_siguienteCuentaCargoCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteCuentaCargoCommand();
                }, () =>
                {
                    return CanExecuteSiguienteCuentaCargoCommand();
                }));
            }
        }

        /// <summary>
        /// Picks the next panel: the card list if no card is chosen yet, the amount if no amount
        /// has been confirmed, otherwise it just collapses the account panel.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                if (TarjetaSeleccionada == null)
                {
                    TarjetasExpanded = true;
                }
                else
                {
                    if (ImporteTitulo == null)
                    {
                        ImporteEnabled = true;
                        ImporteExpanded = true;
                    }
                    else
                    {
                        CuentasExpanded = false;
                    }
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }

        private bool cuentaCargoEnabled;
        public bool CuentaCargoEnabled
        {
            get => cuentaCargoEnabled;
            set => SetProperty(ref cuentaCargoEnabled, value);
        }

        #endregion

        #region GESTION TARJETAS DESTINO

        /// <summary>
        /// The two destination tabs are mutually exclusive. Turning one on turns the other off, and
        /// turning one off does not touch the other, so the setters never loop.
        /// </summary>
        private bool _TabCuentasYTarjetas;
        public bool TabCuentasYTarjetas
        {
            get => _TabCuentasYTarjetas;
            set
            {
                SetProperty(ref _TabCuentasYTarjetas, value);
                if (value)
                {
                    TabOtrasTarjetas = false;
                }
            }
        }

        private bool _TabOtrasTarjetas;
        public bool TabOtrasTarjetas
        {
            get => _TabOtrasTarjetas;
            set
            {
                SetProperty(ref _TabOtrasTarjetas, value);
                if (value)
                {
                    TabCuentasYTarjetas = false;
                }
            }
        }


        private IMvxAsyncCommand _seleccionarTabCuentasTarjetasCommand;
        public IMvxAsyncCommand SeleccionarTabCuentasTarjetasCommand
        {
            get
            {
                return _seleccionarTabCuentasTarjetasCommand ?? (_seleccionarTabCuentasTarjetasCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarTabCuentasTarjetasCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarTabCuentasTarjetasCommand();
                }));
            }
        }

        /// <summary>
        /// Going back to the own-cards tab discards any typed number; the NumeroOtraTarjeta setter
        /// also clears its error.
        /// </summary>
        private async Task ExecuteSeleccionarTabCuentasTarjetasCommand()
        {
            try
            {
                TabCuentasYTarjetas = true;
                NumeroOtraTarjeta = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTabCuentasTarjetasCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _seleccionarTabOtrasTarjetasCommand;
        public IMvxAsyncCommand SeleccionarTabOtrasTarjetasCommand
        {
            get
            {
                return _seleccionarTabOtrasTarjetasCommand ?? (_seleccionarTabOtrasTarjetasCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarTabOtrasTarjetasCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarTabOtrasTarjetasCommand();
                }));
            }
        }

        /// <summary>
        /// Switching to a typed number clears the card selection. Through the TarjetaSeleccionada
        /// setter this disables ContinuarCommand until a destination is confirmed again.
        /// </summary>
        private async Task ExecuteSeleccionarTabOtrasTarjetasCommand()
        {
            try
            {
                TabOtrasTarjetas = true;
                Tarjetas?.ForEach(t => t.Seleccionada = false);
                TarjetaSeleccionada = null;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTabOtrasTarjetasCommand()
        {
            return true;
        }

        private string _NumeroOtraTarjeta;
        public string NumeroOtraTarjeta
        {
            get => _NumeroOtraTarjeta;
            // Every edit clears the previous validation error and re-evaluates whether the
            // destination step can continue.
            set
            {
                SetProperty(ref _NumeroOtraTarjeta, value);
                OtraTarjetaError = string.Empty;
                SiguienteTarjetaDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        private string _OtraTarjetaError;
        public string OtraTarjetaError
        {
            get => _OtraTarjetaError;
            set => SetProperty(ref _OtraTarjetaError, value);
        }

        #endregion
        #region GESTION TARJETAS DESTINO PROPIAS

        private List<TarjetasItemViewModel> _tarjetas;
        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }
        private IList<AgendaTarjetasItemViewModel> _agendaTarjetas;
        public IList<AgendaTarjetasItemViewModel> AgendaTarjetas
        {
            get => _agendaTarjetas;
            set => SetProperty(ref _agendaTarjetas, value);
        }

        /// <summary>
        /// Setting a non-null card logs analytics step 2; setting null only refreshes the dependent
        /// commands.
        /// </summary>
        private TarjetasItemViewModel _tarjetaSeleccionada;
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _tarjetaSeleccionada;
            set
            {
                SetProperty(ref _tarjetaSeleccionada, value);
                RegistrarTarjetaDestinoFlat();
                SiguienteTarjetaDestinoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Holds the agenda entry currently shown. Its own Seleccionada flag, mirrored in
        /// AgendaTarjetaSeleccionada, says whether it is the active destination.
        /// </summary>
        private AgendaTarjetasItemViewModel _tarjetaAgendaSeleccionada;
        public AgendaTarjetasItemViewModel TarjetaAgendaSeleccionada
        {
            get => _tarjetaAgendaSeleccionada;
            set
            {
                SetProperty(ref _tarjetaAgendaSeleccionada, value);
                RegistrarTarjetaDestinoFlat();
                SiguienteTarjetaDestinoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand _siguienteTarjetaDestinoCommand;
        public IMvxAsyncCommand SiguienteTarjetaDestinoCommand
        {
            get
            {
                return _siguienteTarjetaDestinoCommand ?? (_siguienteTarjetaDestinoCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteTarjetaDestinoCommand();
                }, () =>
                {
                    return CanExecuteSiguienteTarjetaDestinoCommand();
                }));
            }
        }
        /// <summary>
        /// The tab branch and the agenda branch are checked separately, so with an active agenda
        /// entry the entry wins as TarjetaSeleccionada even on the own-cards tab. Typed and agenda
        /// cards become prepaid items, so ContinuarCommand skips the credit-card simulation for
        /// them.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaDestinoCommand()
        {
            try
            {
                if (TabCuentasYTarjetas)
                {
                    ImporteEnabled = true;
                    ImporteExpanded = true;
                }
                else if (TabOtrasTarjetas && !string.IsNullOrEmpty(NumeroOtraTarjeta) && ValidateCardNumberInput())
                {
                    var tarjeta = new TarjetasItemViewModel
                    {
                        Numero = NumeroOtraTarjeta,
                        Nombre = GetLocalizedText("OtraTarjeta"),
                        Tipo = TipoTarjeta.Prepago,
                        EsPrepagoPropia = false
                    };
                    TarjetaSeleccionada = tarjeta;
                    ImporteEnabled = true;
                    ImporteExpanded = true;
                }

                if (TarjetaAgendaSeleccionada != null && TarjetaAgendaSeleccionada.Seleccionada)
                {
                    var tarjeta = new TarjetasItemViewModel
                    {
                        Numero = TarjetaAgendaSeleccionada.NumeroTarjeta,
                        Nombre = TarjetaAgendaSeleccionada.Nombre,
                        Tipo = TipoTarjeta.Prepago,
                        EsPrepagoPropia = false
                    };
                    TarjetaSeleccionada = tarjeta;
                    ImporteEnabled = true;
                    ImporteExpanded = true;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Enabled by any of three sources: a typed number (validated only on execution), a
        /// selected card, or an active agenda entry.
        /// </summary>
        private bool CanExecuteSiguienteTarjetaDestinoCommand()
        {
            return !string.IsNullOrEmpty(NumeroOtraTarjeta) || TarjetaSeleccionada != null || AgendaTarjetaSeleccionada;
        }


        /// <summary>
        /// Requires exactly 16 characters, all digits. For example "1234567812345678" passes, while
        /// a 15-digit number or one with spaces fails and sets the localized error text.
        /// </summary>
        private bool ValidateCardNumberInput()
        {
            var result = NumeroOtraTarjeta.Length == 16 && Regex.IsMatch(NumeroOtraTarjeta, "^[0-9]*$");
            OtraTarjetaError = !result ? GetLocalizedText("ErrorNumeroTarjeta") : "";
            return result;
        }

        private IMvxAsyncCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                return seleccionarTarjetaCommand ?? (seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) =>
                {
                    await ExecuteSeleccionarTarjetaCommand(tarjeta);
                }, (tarjeta) =>
                {
                    return CanExecuteSeleccionarTarjetaCommand(tarjeta);
                }));
            }
        }
        /// <summary>
        /// Re-tapping the same card skips the re-marking. In both cases the amount is locked until
        /// the destination step is confirmed again.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (var t in Tarjetas)
                    {
                        // Cards are matched by number, so only one card stays marked. Choosing an
                        // own card also deactivates any agenda entry, making it the only
                        // destination.
                        t.Seleccionada = t.Numero == tarjeta.Numero;
                    }
                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;
                    if (TarjetaAgendaSeleccionada != null && TarjetaAgendaSeleccionada.Seleccionada)
                    {
                        AgendaTarjetaSeleccionada = false;
                        TarjetaAgendaSeleccionada.Seleccionada = false;
                    }
                }
                ImporteEnabled = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        private bool _agendaTarjetaVisible;
        public bool AgendaTarjetaVisible { get => _agendaTarjetaVisible; set => SetProperty(ref _agendaTarjetaVisible, value); }


        /// <summary>
        /// Mirrors whether the agenda entry is the active destination. It feeds
        /// CanExecuteSiguienteTarjetaDestinoCommand, so every change re-evaluates that command.
        /// </summary>
        private bool _agendaTarjetaSeleccionada;
        public bool AgendaTarjetaSeleccionada
        {
            get => _agendaTarjetaSeleccionada;
            set
            {
                SetProperty(ref _agendaTarjetaSeleccionada, value);
                SiguienteTarjetaDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _abrirAgendaTarjetasCommand;
        public IMvxAsyncCommand AbrirAgendaTarjetas
        {
            get
            {
                return _abrirAgendaTarjetasCommand ?? (_abrirAgendaTarjetasCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteAbrirAgendaTarjetasCommand();
                }, () =>
                {
                    return CanExecuteAbrirAgendaTarjetasCommand();
                }));
            }
        }

        /// <summary>
        /// The agenda list returns the chosen entry, or null if nothing was chosen. On null the
        /// previous own-card selection is kept and the saved-card row is hidden. On a choice all
        /// own cards are deselected and the amount is locked until the destination step is
        /// confirmed.
        /// </summary>
        private async Task ExecuteAbrirAgendaTarjetasCommand()
        {
            try
            {
                var tarjeta = await _navigationService.Navigate<AgendaTarjetasListadoViewModel, AgendaTarjetasItemViewModel>();
                TarjetaAgendaSeleccionada = tarjeta;
                if (TarjetaAgendaSeleccionada != null)
                {
                    AgendaTarjetaVisible = true;
                    Nombre = TarjetaAgendaSeleccionada.Nombre;
                    Alias = !string.IsNullOrEmpty(TarjetaAgendaSeleccionada.Alias) ? TarjetaAgendaSeleccionada.Alias : GetLocalizedText("SinAlias");
                    NumeroTarjeta = TarjetaAgendaSeleccionada.NumeroTarjeta;
                    // Takes the entry's own Seleccionada flag, so the agenda row is active only if
                    // the returned entry is already marked.
                    AgendaTarjetaSeleccionada = TarjetaAgendaSeleccionada.Seleccionada;
                    if (Tarjetas != null && Tarjetas.Any())
                    {
                        foreach (var t in Tarjetas)
                        {
                            t.Seleccionada = false;
                        }
                    }
                    TarjetaSeleccionada = null;
                    ImporteEnabled = false;
                }
                else
                {
                    AgendaTarjetaVisible = false;
                    AgendaTarjetaSeleccionada = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteAbrirAgendaTarjetasCommand()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds AgendaTarjetas from the server records and always assigns a list, empty when
        /// there are no records. A blank alias is replaced by the localized "SinAlias" text, and
        /// each row's menu starts hidden.
        /// </summary>
        private async Task MappingAgendaTarjetas()
        {
            GetAgendaTarjetasPrepagoResponse? agenda = await _agendasTarjetasManager.GetAgendaTarjetasPrepago();
            List<AgendaTarjetasItemViewModel>? tarjetasAgenda = new List<AgendaTarjetasItemViewModel>();
            if (agenda != null && agenda.Registros != null && agenda.Registros.Any())
            {
                foreach (var item in agenda.Registros)
                {
                    var tarjeta = new AgendaTarjetasItemViewModel
                    {
                        Id = item.Id,
                        Nombre = item.Nombre,
                        Alias = !string.IsNullOrEmpty(item.Alias) ? item.Alias : GetLocalizedText("SinAlias"),
                        NumeroTarjeta = item.NumeroTarjeta,
                        FechaUltimaModificacion = item.FechaUltimaModificacion,
                        MenuVisible = false
                    };
                    tarjetasAgenda.Add(tarjeta);
                }
            }
            AgendaTarjetas = tarjetasAgenda;
        }

        private IMvxAsyncCommand _seleccionarNuevaTarjetaCommand;
        public IMvxAsyncCommand SeleccionarNuevaTarjetaCommand
        {
            get
            {
                return _seleccionarNuevaTarjetaCommand ?? (_seleccionarNuevaTarjetaCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarNuevaTarjetaCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarNuevaTarjetaCommand();
                }));
            }
        }

        /// <summary>
        /// Opens the new-card screen in transfer mode with the current agenda and source account.
        /// No result is read back here.
        /// </summary>
        private async Task ExecuteSeleccionarNuevaTarjetaCommand()
        {
            try
            {
                var input = new AgendaTarjetasNuevaTarjetaViewModelArgs()
                {
                    IsTraspaso = true,
                    AgendaTarjetas = AgendaTarjetas,
                    cuentaSeleccionada = cuentaSeleccionada
                };
                await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaViewModel, AgendaTarjetasNuevaTarjetaViewModelArgs>(input);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarNuevaTarjetaCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _seleccionarAgendaTarjetasCommand;
        public IMvxAsyncCommand SeleccionarAgendaTarjetasCommand
        {
            get
            {
                return _seleccionarAgendaTarjetasCommand ?? (_seleccionarAgendaTarjetasCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarAgendaTarjetasCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarAgendaTarjetasCommand();
                }));
            }
        }

        /// <summary>
        /// Makes the shown agenda entry the destination and deselects every own card. It assumes
        /// TarjetaAgendaSeleccionada has already been set by the agenda list or by the input
        /// arguments; without one, dereferencing it throws into the error handler.
        /// </summary>
        private async Task ExecuteSeleccionarAgendaTarjetasCommand()
        {
            try
            {
                foreach (var t in Tarjetas ?? new List<TarjetasItemViewModel>())
                {
                    t.Seleccionada = false;
                }
                TarjetaAgendaSeleccionada.Seleccionada = true;
                AgendaTarjetaSeleccionada = true;
                ImporteEnabled = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarAgendaTarjetasCommand()
        {
            return true;
        }

        #endregion

        #region Importe 

        private string _nombre;
        public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }

        private string _alias;
        public string Alias { get => _alias; set => SetProperty(ref _alias, value); }

        private string _numeroTarjeta;
        public string NumeroTarjeta { get => _numeroTarjeta; set => SetProperty(ref _numeroTarjeta, value); }

        private string importe;
        /// <summary>
        /// Every edit re-runs the amount check through SiguienteImporteCommand's CanExecute and
        /// recomputes the resulting balance.
        /// </summary>
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
                SiguienteImporteCommand.RaiseCanExecuteChanged();
                CalculateBalanceAfterTransaction();
            }
        }

        private AmountViewModel importeTitulo;
        /// <summary>
        /// Set only when the amount step is confirmed. ExecuteSiguienteCuentaCargoCommand treats
        /// null as "amount not entered yet".
        /// </summary>
        public AmountViewModel ImporteTitulo
        {
            get => importeTitulo;
            set
            {
                SetProperty(ref importeTitulo, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool importeEnabled;
        public bool ImporteEnabled
        {
            get => importeEnabled;
            set => SetProperty(ref importeEnabled, value);
        }

        private string _ImporteError;
        public string ImporteError
        {
            get => _ImporteError;
            set => SetProperty(ref _ImporteError, value);
        }


        private string _Concepto;
        /// <summary>
        /// The counter text is rebuilt on every edit, and a non-empty concept is required to
        /// confirm the amount.
        /// </summary>
        public string Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value);
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);
                SiguienteImporteCommand.RaiseCanExecuteChanged();
            }
        }

        private string _ContadorConcepto;
        public string ContadorConcepto
        {
            get => _ContadorConcepto;
            set => SetProperty(ref _ContadorConcepto, value);
        }

        string _saldoFinal;
        public string SaldoFinal
        {
            get => _saldoFinal;
            set => SetProperty(ref _saldoFinal, value);
        }

        /// <summary>
        /// Parses with the Spanish culture, where the comma is the decimal separator. For example
        /// "12,5" gives 12.5; any input that does not parse yields 0, since the TryParse result is
        /// ignored.
        /// </summary>
        private double GetDoubleFromString(string input)
        {
            double.TryParse(input, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out double inputDouble);
            return inputDouble;
        }

        /// <summary>
        /// Shows the account's available balance minus the typed amount, or the unchanged available
        /// balance when the amount is empty or not positive. For example, with 500 available and
        /// "120,50" typed, 379.5 is shown in the account's currency.
        /// </summary>
        private void CalculateBalanceAfterTransaction()
        {
            if (CuentaSeleccionada != null)
            {
                if (!string.IsNullOrEmpty(Importe))
                {
                    var intValue = GetDoubleFromString(Importe);
                    if (intValue > 0)
                    {
                        var saldoResult = CuentaSeleccionada.Disponible.Amount - intValue;
                        var amountDisp = new AmountViewModel { Amount = saldoResult, Currency = CuentaSeleccionada.Disponible.Currency };
                        SaldoFinal = amountDisp.ToString();
                    }
                    else
                    {
                        var amountDisp = new AmountViewModel { Amount = CuentaSeleccionada.Disponible.Amount, Currency = CuentaSeleccionada.Disponible.Currency };
                        SaldoFinal = amountDisp.ToString();
                    }
                }
                else
                {
                    var amountDisp = new AmountViewModel { Amount = CuentaSeleccionada.Disponible.Amount, Currency = CuentaSeleccionada.Disponible.Currency };
                    SaldoFinal = amountDisp.ToString();
                }
            }
        }

        /// <summary>
        /// Dots are turned into commas first, so both "12.5" and "12,5" reach the regex and the
        /// parser as "12,5". The text must match the currency pattern (optional 3-digit grouping,
        /// up to two decimals) and also parse. Credit accounts are checked against Disponible, all
        /// others against SaldoCapital. On success the number is stored in _ImporteSeleccionado;
        /// every other path resets it to 0.
        /// </summary>
        private bool ValidarImporte(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            string formateado = value.Replace(".", ",");

            var cultura = new CultureInfo("es-ES");
            var decimalSeparator = cultura.NumberFormat.NumberDecimalSeparator;  // "," 
            var groupingSeparator = cultura.NumberFormat.NumberGroupSeparator; // "."

            Regex dineroEUR = new Regex("^\\(?\\s*\\(?(((\\d{1,3}((\\" + groupingSeparator + "\\d{3})*|\\d*))?(\\" + decimalSeparator + "\\d{1,2})?)|((\\d{1,3}((\\" + groupingSeparator + "\\d{3})*|\\d*))(\\" + decimalSeparator + "\\d{0,2})?))\\)?$");
            var valDinero = dineroEUR.Match(formateado);

            var sonDecimales = Double.TryParse(formateado, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out double numCuenta);
            if (valDinero.Success & sonDecimales)
            {
                if (CuentaSeleccionada?.EsCuentaCredito ?? false)
                {
                    // If a credit account has no Disponible, no message is set and the method
                    // still returns false.
                    if (CuentaSeleccionada?.Disponible != null)
                    {
                        if (numCuenta == 0)
                            ImporteError = $"Importe debe ser mayor que 0.";
                        else if ((numCuenta > 0) && numCuenta <= CuentaSeleccionada?.Disponible?.Amount)
                        {
                            ImporteError = string.Empty;
                            _ImporteSeleccionado = numCuenta;
                            return true;
                        }
                        else if (numCuenta <= 0)
                            ImporteError = "Importe no váldo";
                        else
                            ImporteError = "El importe supera el saldo de la cuenta";
                    }
                }
                else
                {
                    if (numCuenta == 0)
                        ImporteError = $"Importe debe ser mayor que 0.";
                    else if ((numCuenta > 0) && numCuenta <= CuentaSeleccionada?.SaldoCapital?.Amount)
                    {
                        ImporteError = string.Empty;
                        _ImporteSeleccionado = numCuenta;
                        return true;
                    }
                    else if (numCuenta <= 0)
                        ImporteError = "Importe no váldo";
                    else
                        ImporteError = "El importe supera el saldo de la cuenta";
                }
            }
            else
            {
                ImporteError = "Importe no válido";
            }
            _ImporteSeleccionado = 0;
            return false;
        }


        private IMvxAsyncCommand _siguienteImporteCommand;
        public IMvxAsyncCommand SiguienteImporteCommand
        {
            get
            {
                return _siguienteImporteCommand ?? (_siguienteImporteCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteImporteCommand();
                }, () =>
                {
                    return CanExecuteSiguienteImporteCommand();
                }));
            }
        }

        /// <summary>
        /// Stores the validated figure as a euro amount. Setting ImporteTitulo refreshes
        /// ContinuarCommand and marks the amount step as done for the account step.
        /// </summary>
        private async Task ExecuteSiguienteImporteCommand()
        {
            try
            {
                ImporteExpanded = false;
                ImporteTitulo = new AmountViewModel(_ImporteSeleccionado, "€");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validation runs on every CanExecute query, so this check also keeps _ImporteSeleccionado
        /// and ImporteError in step with the text.
        /// </summary>
        private bool CanExecuteSiguienteImporteCommand()
        {
            return !string.IsNullOrEmpty(Importe) && ValidarImporte(Importe) && !string.IsNullOrEmpty(Concepto);
        }


        /// <summary>
        /// The three step panels are mutually exclusive. Opening one closes the other two, and
        /// closing one opens nothing, so the setters do not recurse.
        /// </summary>
        private bool _CuentasExpanded;
        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                if (value)
                {
                    TarjetasExpanded = ImporteExpanded = false;
                }
            }
        }

        private bool _TarjetasExpanded;
        public bool TarjetasExpanded
        {
            get => _TarjetasExpanded;
            set
            {
                SetProperty(ref _TarjetasExpanded, value);
                if (value)
                {
                    CuentasExpanded = ImporteExpanded = false;
                }
            }
        }

        private bool _ImporteExpanded;
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                    TarjetasExpanded = CuentasExpanded = false;
                }
            }
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () =>
                {
                    return CanExecuteContinuarCommand();
                }));
            }
        }

        /// <summary>
        /// Credit cards go through a server simulation first; if it is rejected, its message is
        /// shown and the user stays on this screen. Other card types go straight to the detail
        /// screen. The finally block clears the busy flag even on that early return.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.SimularOperacionCuentaToTarjetaCreditoResponse? simulacion = null;
                if (TarjetaSeleccionada.Tipo == TipoTarjeta.Credito)
                {
                    var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.SimularOperacionCuentaToTarjetaCreditoRequest()
                    {
                        CuentaOrigen = GetCuentaOrigen(),
                        Importe = Convert.ToDecimal(_ImporteSeleccionado),
                        NombreCreador = App.Usuario.NombreCompleto,
                        TarjetaCreditoDestino = GetTarjetaCredito()
                    };
                    simulacion = await _tarjetasTraspasosManager.SimulacionOperacionCuentaToTarjetaCredito(request);
                    if (simulacion.Rejected)
                    {
                        await _navigationService.ShowAlertDialogAsync(simulacion.RejectedMessage, "", "Ok");
                        return;
                    }
                }
                var input = new TraspasosTarjetasDesdeCuentaDetalleViewModelArgs()
                {
                    CuentaSeleccionada = CuentaSeleccionada,
                    TarjetaSeleccionada = TarjetaSeleccionada,
                    Importe = new AmountViewModel(_ImporteSeleccionado, "€"),
                    Concepto = Concepto,
                    Flat = _flat
                };
                // When a simulation ran, its operation id is always passed on. The commission is
                // passed only when the simulation reports a percentage or a minimum above zero,
                // and is null otherwise.
                if (simulacion != null)
                {
                    if (simulacion.PorcentajeComision > 0 || simulacion.MinimoComision > 0)
                    {
                        input.IdOperacion = simulacion.IdOperacion;
                        input.Comision = simulacion.Comision;
                    }
                    else
                    {
                        input.IdOperacion = simulacion.IdOperacion;
                        input.Comision = null;
                    }
                }
                // Analytics step 3 is logged right before navigating, using the raw amount text.
                RegistrarImporteFlat();
                await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaDetalleViewModel, TraspasosTarjetasDesdeCuentaDetalleViewModelArgs>(input);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the simulation's destination from the selected card: its name and its number as
        /// the PAN.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaCredito GetTarjetaCredito()
        {
            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaCredito tarjetaCredito =
                new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaCredito();
            tarjetaCredito.Nombre = TarjetaSeleccionada.Nombre;
            tarjetaCredito.Pan = TarjetaSeleccionada.Numero;
            return tarjetaCredito;
        }

        /// <summary>
        /// Builds the simulation's source account from the selected account: NumCuenta as the CCC
        /// and the alias as the name.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Cuenta GetCuentaOrigen()
        {
            return new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Cuenta
            {
                Ccc = CuentaSeleccionada.NumCuenta,
                Nombre = CuentaSeleccionada.Alias
            };
        }

        /// <summary>
        /// Requires both selections and a positive validated amount. Non-empty text alone is not
        /// enough, because _ImporteSeleccionado is 0 after any failed validation.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentaSeleccionada != null && TarjetaSeleccionada != null &&
                   !string.IsNullOrEmpty(Importe) && _ImporteSeleccionado > 0;
        }

        #endregion
        #region Datalayer
        /// <summary>
        /// This screen supplies no dictionary here; its analytics are sent step by step by the
        /// Registrar methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step 1 of the funnel, status "iniciado". It records the process name and uses the
        /// account alias as the product name in the shared _flat, which later steps and the detail
        /// screen reuse.
        /// </summary>
        private void RegistrarCuentaOrigenFlat()
        {
            if (CuentaSeleccionada != null)
            {
                _flat.ProcessName = "traspaso a tarjeta";
                _flat.ProductName = CuentaSeleccionada?.Alias;
                TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", _flat?.ProcessName, "1 cuenta origen", "", "", "")
                    .WithProductName(_flat?.ProductName)
                    .WithProductType("tarjetas")
                    .WithProductArea("particulares")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(_flat?.ProcessName)
                    .WithProcessStatus("iniciado")
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(1, _flat?.TransactionId)
                    .Build());
            }
        }

        /// <summary>
        /// Step 2, status "en curso". It replaces the product name in _flat with the destination
        /// card's name, so step 3 reports the card.
        /// </summary>
        private void RegistrarTarjetaDestinoFlat()
        {
            if (TarjetaSeleccionada != null)
            {
                _flat.ProcessName = "traspaso a tarjeta";
                _flat.ProductName = TarjetaSeleccionada?.Nombre;
                TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", _flat?.ProcessName, "2 tarjeta destino", "", "", "")
                    .WithProductName(_flat?.ProductName)
                    .WithProductType("tarjetas")
                    .WithProductArea("particulares")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessStep("2")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(_flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(2, _flat?.TransactionId)
                    .Build());
            }
        }

        /// <summary>
        /// Step 3, status "en curso". It stores the typed amount text as the process quantity and
        /// keeps the process and product names set by the earlier steps.
        /// </summary>
        private void RegistrarImporteFlat()
        {
            if (Importe != null)
            {
                _flat.ProcessQuantity = Importe;
                TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", _flat?.ProcessName, "3 importe", "", "", "")
                    .WithProductName(_flat?.ProductName)
                    .WithProductType("tarjetas")
                    .WithProductArea("particulares")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessStep("3")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(_flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(3, _flat?.TransactionId)
                    .Build());
            }
        }

        #endregion
    }
}
