/*
 * Drives a wizard step where the user picks a card and switches its operation channels (internet
 * commerce, other internet, in-person, ATM) on or off before moving to a detail step. Initialize
 * loads the cards, preselects the one whose number arrived in the input arguments and starts the
 * analytics flow. Selecting a card copies its current settings into four boolean properties and
 * snapshots them in the *Origen fields. ValidarOperaciones compares the live flags with that
 * snapshot, and ContinuarCommand is enabled only when a card is selected and something differs.
 * Setters cascade into each other and raise CanExecuteChanged so bound buttons follow the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ApagarEncenderTarjetaViewModel : BaseWizardViewModel<ApagarEncenderTarjetaViewModelArgs>
    {
        /// <summary>
        /// Analytics context for this flow, either received in InputParameter or created in
        /// IniciarFlat; its TransactionId and ProcessOrigin are attached to every tracked state.
        /// </summary>
        PropiedadesFlat _flat;
        private List<TarjetasItemViewModel> _tarjetas;
        private TarjetasItemViewModel _TarjetaSeleccionada;
        private bool _TarjetaExpanded;
        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaCommand;
        private IMvxAsyncCommand _siguienteTarjetaCommand;
        private IMvxAsyncCommand _seleccionarOperacionesInternetComercioCommand;
        private IMvxAsyncCommand _seleccionarRestoOperacionesCommand;
        private IMvxAsyncCommand _seleccionarOperacionesPresencialesCommand;
        private IMvxAsyncCommand _seleccionarOperacionesCajeroCommand;
        private IMvxAsyncCommand _seleccionarApagarTarjetaCommand;
        private bool _CheckTodasOperaciones;
        private bool _OperacionesInternetComercioElectronico;
        private bool _RestoOperacionesInternet;
        private bool _OperacionesPresenciales;
        /// <summary>
        /// Snapshot of the selected card's settings taken at the end of
        /// ActualizarOperatoriasTarjeta; null means there is no baseline yet, which makes
        /// ValidarOperaciones return false.
        /// </summary>
        private bool? _operacionesInternetComercioElectronicoOrigen;
        private bool? _restoOperacionesInternetOrigen;
        private bool? _operacionesPresencialesOrigen;
        private bool? _operacionesCajerosOrigen;
        private bool? _checkTodasOperacionesOrigen;
        /// <summary>
        /// Holds the last ValidarOperaciones result for binding.
        /// </summary>
        private bool _validado;
        private bool _OperacionesCajeros;
        private bool _OperacionesPermitidasExpanded;
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// True only while ExecuteSeleccionarTarjetaCommand applies a card's stored settings, so
        /// that setting CheckTodasOperaciones to true there keeps the loaded flags instead of
        /// switching all of them on.
        /// </summary>
        private bool _ignoreFirstTime;

        public ApagarEncenderTarjetaViewModel()
        {
        }

        /// <summary>
        /// Order matters: cards are loaded and one may be preselected before IniciarFlat runs, so
        /// the start event can carry the selected card's name; expanding the card section also
        /// collapses the operations section. Any failure is reported through HandleTalvotixError
        /// and an error analytics state, and IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText("Title");

                await LoadTarjetas();
                TarjetaExpanded = true;
                this.IniciarFlat();

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
            catch(Exception e)
            {
                // The true argument is passed only here, where initialization of the whole screen
                // failed.
                await this.HandleTalvotixError(e, true);
                this.ModificarOperativasError(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the user's cards, maps them to item view models and, when InputParameter carries
        /// a matching Numero, runs SeleccionarTarjetaCommand for it so the flags start with that
        /// card's settings. If no cards result, whether the service returned none or mapping
        /// yielded none, the user gets an alert and the presentation returns to the root.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            // Resolved from the IoC container on each load rather than held in a field.
            var response = await _tarjetasManager.GetMisTarjetas(true);
            if (response != null && response.Any())
            {
                var tarjetas = await _tarjetasManager.MappingTarjetas(response.ToList());
                if (tarjetas != null && tarjetas.Any())
                {
                    this.Tarjetas = tarjetas;

                    // A missing InputParameter or an unmatched number leaves no card selected; the
                    // user must pick one before SiguienteTarjetaCommand and ContinuarCommand
                    // become available.
                    var selectedCard = tarjetas.Where(t => t.Numero == this.InputParameter?.NumeroTarjeta)?.FirstOrDefault();
                    if (selectedCard != null)
                    {
                        await this.SeleccionarTarjetaCommand.ExecuteAsync(selectedCard);
                    }
                }
            }

            if (this.Tarjetas == null || !this.Tarjetas.Any())
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }

        }

        #region properties

        public List<TarjetasItemViewModel> Tarjetas
        {
            get { return _tarjetas; }
            set { SetProperty(ref _tarjetas, value); }
        }
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get { return _TarjetaSeleccionada; }
            set
            {
                // Both dependent commands test TarjetaSeleccionada in their CanExecute, so they
                // are re-queried after every change.
                SetProperty(ref _TarjetaSeleccionada, value);
                (SiguienteTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// TarjetaExpanded and OperacionesPermitidasExpanded act as an accordion: setting either to
        /// true sets the other to false. Setting one to false leaves the other unchanged, so the
        /// two setters do not call each other back and forth.
        /// </summary>
        public bool TarjetaExpanded
        {
            get { return _TarjetaExpanded; }
            set
            {
                this.SetProperty(ref _TarjetaExpanded, value);
                if(value)
                {
                    OperacionesPermitidasExpanded = false;
                }
            }
        }

        #endregion

        #region commands
        //seleccionarTarjetaCommand
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                // Created lazily and cached, so bindings and internal callers such as LoadTarjetas
                // share one instance.
                _seleccionarTarjetaCommand = _seleccionarTarjetaCommand ?? new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) =>
                {
                    await ExecuteSeleccionarTarjetaCommand(tarjeta);
                });
                return _seleccionarTarjetaCommand;
            }
        }

        /// <summary>
        /// Does nothing when the same card is chosen again, so its flags and snapshot are not
        /// reset.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    // Set before ActualizarOperatoriasTarjeta writes CheckTodasOperaciones, and
                    // cleared once it has finished.
                    _ignoreFirstTime = true;
                    // Marks only the items whose Numero matches the chosen card; matching is by
                    // number, not by reference.
                    foreach (var item in this.Tarjetas)
                    {
                        if (item.Numero == tarjeta.Numero)
                        {
                            item.Seleccionada = true;
                        }
                        else
                        {
                            item.Seleccionada = false;
                        }

                    }

                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;
                    ActualizarOperatoriasTarjeta();
                    _ignoreFirstTime = false;
                }
            }
            catch (Exception e)
            {
                await this.HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Maps the card's service enums to the toggles. Example: OperatoriaInternet
        /// SoloComercioSeguro, OperatoriaComercio Activado and OperatoriaCajero not Activado give
        /// internet commerce on, rest of internet off, in-person on, ATM off and
        /// CheckTodasOperaciones on.
        /// </summary>
        private void ActualizarOperatoriasTarjeta()
        {
            // Clearing the snapshot first makes ValidarOperaciones return false while the setters
            // below raise ContinuarCommand's CanExecuteChanged, so the button stays disabled
            // during the update.
            _operacionesInternetComercioElectronicoOrigen = null;
            _restoOperacionesInternetOrigen = null;
            _operacionesPresencialesOrigen = null;
            _operacionesCajerosOrigen = null;
            _checkTodasOperacionesOrigen = null;

            // Any value other than NoAdmitido and SoloComercioSeguro, including a missing
            // InformacionGeneral, falls through to enabling both internet flags.
            if (TarjetaSeleccionada?.InformacionGeneral?.OperatoriaInternet == EnumOperatoriaInternetServiceResponse.NoAdmitido)
            {
                this.OperacionesInternetComercioElectronico = false;
                this.RestoOperacionesInternet = false;
            }
            else if (TarjetaSeleccionada?.InformacionGeneral?.OperatoriaInternet == EnumOperatoriaInternetServiceResponse.SoloComercioSeguro)
            {
                this.OperacionesInternetComercioElectronico = true;
                this.RestoOperacionesInternet = false;
            }
            else
            {
                this.OperacionesInternetComercioElectronico = true;
                this.RestoOperacionesInternet = true;
            }

            // True only for Activado; any other value or a null InformacionGeneral gives false.
            this.OperacionesPresenciales = TarjetaSeleccionada?.InformacionGeneral?.OperatoriaComercio == EnumOperatoriaComercioServiceResponse.Activado;
            this.OperacionesCajeros = TarjetaSeleccionada?.InformacionGeneral?.OperatoriaCajero == EnumOperatoriaCajeroServiceResponse.Activado;
            // RestoOperacionesInternet does not count here. With _ignoreFirstTime set during card
            // selection, a true value keeps the flags just loaded, while a false value clears
            // flags that are already false.
            this.CheckTodasOperaciones = this.OperacionesInternetComercioElectronico || this.OperacionesPresenciales || this.OperacionesCajeros;

            // The snapshot is taken after all setters have run, so it reflects their cascades,
            // such as the internet commerce setter clearing RestoOperacionesInternet.
            _operacionesInternetComercioElectronicoOrigen = this.OperacionesInternetComercioElectronico;
            _restoOperacionesInternetOrigen = this.RestoOperacionesInternet;
            _operacionesPresencialesOrigen = this.OperacionesPresenciales;
            _operacionesCajerosOrigen = this.OperacionesCajeros;
            _checkTodasOperacionesOrigen = this.CheckTodasOperaciones;
        }

        //siguienteTarjetaCommand
        public IMvxAsyncCommand SiguienteTarjetaCommand
        {
            get
            {
                _siguienteTarjetaCommand = _siguienteTarjetaCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteSiguienteTarjetaCommand();
                }, () =>
                {
                    return this.CanExecuteSiguienteTarjetaCommand();
                });
                return _siguienteTarjetaCommand;
            }
        }

        /// <summary>
        /// Moves the wizard to the operations section; the accordion setters collapse the card
        /// list.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                OperacionesPermitidasExpanded = true;
            }
            catch (Exception e)
            {
                await this.HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSiguienteTarjetaCommand()
        {
            return TarjetaSeleccionada != null;
        }

        //seleccionarOperacionesInternetComercioCommand
        public IMvxAsyncCommand SeleccionarOperacionesInternetComercioCommand
        {
            get
            {
                _seleccionarOperacionesInternetComercioCommand = _seleccionarOperacionesInternetComercioCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteSeleccionarOperacionesInternetComercioCommand();
                }, () =>
                {
                    return this.CanExecuteSeleccionarOperacionesInternetComercioCommand();
                });
                return _seleccionarOperacionesInternetComercioCommand;
            }
        }

        /// <summary>
        /// Each channel toggle follows the same pattern: flip the flag, let the setters cascade and
        /// refresh commands, update Validado through ValidarOperaciones, then track a completed
        /// step in analytics. A failure tracks an error state instead.
        /// </summary>
        private async Task ExecuteSeleccionarOperacionesInternetComercioCommand()
        {
            try
            {
                // Turning this off also turns RestoOperacionesInternet off through the setter.
                this.OperacionesInternetComercioElectronico = !this.OperacionesInternetComercioElectronico;
                ValidarOperaciones();
                this.ModificarOperativas();
            }
            catch(Exception ex)
            {
                await this.HandleTalvotixError(ex);
                this.ModificarOperativasError(ex);
            }
        }

        private bool CanExecuteSeleccionarOperacionesInternetComercioCommand()
        {
            return true;
        }

        //seleccionarRestoOperacionesCommand
        public IMvxAsyncCommand SeleccionarRestoOperacionesCommand
        {
            get
            {
                _seleccionarRestoOperacionesCommand = _seleccionarRestoOperacionesCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteSeleccionarRestoOperacionesCommand();
                }, () =>
                {
                    return this.CanExecuteSeleccionarRestoOperacionesCommand();
                });
                return _seleccionarRestoOperacionesCommand;
            }
        }

        /// <summary>
        /// Runs only while OperacionesInternetComercioElectronico is true, per
        /// CanExecuteSeleccionarRestoOperacionesCommand.
        /// </summary>
        private async Task ExecuteSeleccionarRestoOperacionesCommand()
        {
            try
            {
                this.RestoOperacionesInternet = !this.RestoOperacionesInternet;
                ValidarOperaciones();
                this.ModificarOperativas();
            }
            catch(Exception ex)
            {
                await this.HandleTalvotixError(ex);
                this.ModificarOperativasError(ex);
            }
        }

        /// <summary>
        /// Re-queried whenever either internet flag changes, since both setters raise its
        /// CanExecuteChanged.
        /// </summary>
        private bool CanExecuteSeleccionarRestoOperacionesCommand()
        {
            return OperacionesInternetComercioElectronico;
        }

        //seleccionarOperacionesPresencialesCommand
        public IMvxAsyncCommand SeleccionarOperacionesPresencialesCommand
        {
            get
            {
                _seleccionarOperacionesPresencialesCommand = _seleccionarOperacionesPresencialesCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteSeleccionarOperacionesPresencialesCommand();
                }, () =>
                {
                    return this.CanExecuteSeleccionarOperacionesPresencialesCommand();
                });
                return _seleccionarOperacionesPresencialesCommand;
            }
        }

        /// <summary>
        /// This flag is passed on as OperarEnComerciosElectronicos in ExecuteContinuarCommand.
        /// </summary>
        private async Task ExecuteSeleccionarOperacionesPresencialesCommand()
        {
            try
            {
                this.OperacionesPresenciales = !this.OperacionesPresenciales;
                ValidarOperaciones();
                this.ModificarOperativas();
            }
            catch(Exception ex)
            {
                await this.HandleTalvotixError(ex);
                this.ModificarOperativasError(ex);
            }
        }

        private bool CanExecuteSeleccionarOperacionesPresencialesCommand()
        {
            return true;
        }

        //seleccionarOperacionesCajeroCommand
        public IMvxAsyncCommand SeleccionarOperacionesCajeroCommand
        {
            get
            {
                _seleccionarOperacionesCajeroCommand = _seleccionarOperacionesCajeroCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteSeleccionarOperacionesCajeroCommand();
                }, () =>
                {
                    return this.CanExecuteSeleccionarOperacionesCajeroCommand();
                });
                return _seleccionarOperacionesCajeroCommand;
            }
        }

        private async Task ExecuteSeleccionarOperacionesCajeroCommand()
        {
            try
            {
                this.OperacionesCajeros = !this.OperacionesCajeros;
                ValidarOperaciones();
                this.ModificarOperativas();
            }
            catch(Exception ex)
            {
                await this.HandleTalvotixError(ex);
                this.ModificarOperativasError(ex);
            }
        }

        private bool CanExecuteSeleccionarOperacionesCajeroCommand()
        {
            return true;
        }

        /// <summary>
        /// Inverse of the mapping in ActualizarOperatoriasTarjeta. Example: internet commerce on
        /// and rest off gives SoloComercioSeguro; internet commerce off gives NoAdmitido whatever
        /// RestoOperacionesInternet holds.
        /// </summary>
        public EnumOperatoriaInternetServiceResponse GetTipoOperarInternet()
        {
            if(!OperacionesInternetComercioElectronico)
            {
                return EnumOperatoriaInternetServiceResponse.NoAdmitido;
            }

            if(!RestoOperacionesInternet)
            {
                return EnumOperatoriaInternetServiceResponse.SoloComercioSeguro;
            }

            return EnumOperatoriaInternetServiceResponse.SinRestricciones;
        }

        //seleccionarApagarTarjetaCommand
        public IMvxAsyncCommand SeleccionarApagarTarjetaCommand
        {
            get
            {
                _seleccionarApagarTarjetaCommand = _seleccionarApagarTarjetaCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteSeleccionarApagarTarjetaCommand();
                }, () =>
                {
                    return this.CanExecuteSeleccionarApagarTarjetaCommand();
                });
                return _seleccionarApagarTarjetaCommand;
            }
        }

        /// <summary>
        /// Acts as the master switch. The CheckTodasOperaciones setter does the cascading, and
        /// ValidarOperaciones then runs through ContinuarCommand's CanExecute.
        /// </summary>
        private async Task ExecuteSeleccionarApagarTarjetaCommand()
        {
            try
            {
                this.CheckTodasOperaciones = !this.CheckTodasOperaciones;
            }
            catch(Exception e)
            {
                await this.HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarApagarTarjetaCommand()
        {
            return true;
        }

        /// <summary>
        /// Setting false turns the internet commerce, in-person and ATM flags off, and the internet
        /// commerce setter also clears the rest-of-internet flag. Setting true turns all four on,
        /// except while _ignoreFirstTime is set during card selection.
        /// </summary>
        public bool CheckTodasOperaciones
        {
            get { return _CheckTodasOperaciones; }
            set
            {
                SetProperty(ref _CheckTodasOperaciones, value);
                if(!value)
                {
                    this.OperacionesInternetComercioElectronico = false;
                    this.OperacionesPresenciales = false;
                    this.OperacionesCajeros = false;
                }
                else if(!_ignoreFirstTime)
                {
                    this.OperacionesInternetComercioElectronico = true;
                    this.RestoOperacionesInternet = true;
                    this.OperacionesPresenciales = true;
                    this.OperacionesCajeros = true;
                }

                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public bool OperacionesInternetComercioElectronico
        {
            get { return _OperacionesInternetComercioElectronico; }
            set
            {
                SetProperty(ref _OperacionesInternetComercioElectronico, value);
                // Clearing the internet commerce flag also clears RestoOperacionesInternet.
                if(!value)
                {
                    this.RestoOperacionesInternet = false;
                }
                (SeleccionarRestoOperacionesCommand as IMvxCommand).RaiseCanExecuteChanged();
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public bool RestoOperacionesInternet
        {
            get { return _RestoOperacionesInternet; }
            set
            {
                SetProperty(ref _RestoOperacionesInternet, value);
                (SeleccionarRestoOperacionesCommand as IMvxCommand).RaiseCanExecuteChanged();
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public bool OperacionesPresenciales
        {
            get { return _OperacionesPresenciales; }
            set
            {
                SetProperty(ref _OperacionesPresenciales, value);
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Written by ValidarOperaciones, including when it runs as ContinuarCommand's CanExecute.
        /// </summary>
        public bool Validado
        {
            get { return _validado; }
            set { SetProperty(ref _validado, value); }
        }

        public bool OperacionesCajeros
        {
            get { return _OperacionesCajeros; }
            set
            {
                SetProperty(ref _OperacionesCajeros, value);
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public bool OperacionesPermitidasExpanded
        {
            get { return _OperacionesPermitidasExpanded; }
            set
            {
                this.SetProperty(ref _OperacionesPermitidasExpanded, value);
                if(value)
                {
                    TarjetaExpanded = false;
                }
            }
        }

        //continuarCommand
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await this.ExecuteContinuarCommand();
                }, () =>
                {
                    return this.CanExecuteContinuarCommand();
                });
                return _continuarCommand;
            }
        }

        /// <summary>
        /// Converts the toggles back to service enums for the detail step: the ATM and in-person
        /// flags map to Activado or NingunEntorno, and internet goes through GetTipoOperarInternet.
        /// The Flat passed on is the one from InputParameter, not _flat, so it is null when none
        /// was received. The completion state is tracked after navigation returns.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var navigationArgs = new ApagarEncenderTarjetaDetalleViewModelArgs
                {
                    TarjetaSeleccionada = this.TarjetaSeleccionada,
                    Flat = InputParameter?.Flat,
                    OperarEnCajeros = this.OperacionesCajeros ? EnumOperatoriaCajeroServiceResponse.Activado : EnumOperatoriaCajeroServiceResponse.NingunEntorno,
                    OperarEnInternet = this.GetTipoOperarInternet(),
                    OperarEnComerciosElectronicos = this.OperacionesPresenciales ? EnumOperatoriaComercioServiceResponse.Activado : EnumOperatoriaComercioServiceResponse.NingunEntorno
                };
                await this._navigationService.Navigate<ApagarEncenderTarjetaDetalleViewModel, ApagarEncenderTarjetaDetalleViewModelArgs>(navigationArgs);

                this.ModificarOperativas();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
                this.ModificarOperativasError(ex);
            }
        }

        /// <summary>
        /// Example: with a snapshot of all four flags on, turning ATM off makes ValidarOperaciones
        /// true and enables the button; turning ATM back on disables it again.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return TarjetaSeleccionada != null && ValidarOperaciones();
        }

        /// <summary>
        /// True only when a snapshot exists and at least one of the four flags differs from it;
        /// CheckTodasOperaciones is not compared. The result is also stored in Validado.
        /// </summary>
        private bool ValidarOperaciones()
        {
            bool result = false;
            if (_operacionesInternetComercioElectronicoOrigen != null && 
                _restoOperacionesInternetOrigen != null && 
                _operacionesPresencialesOrigen != null && 
                _operacionesCajerosOrigen != null)
            {
                result = !(
                    _operacionesInternetComercioElectronicoOrigen == this.OperacionesInternetComercioElectronico &&
                    _restoOperacionesInternetOrigen == this.RestoOperacionesInternet &&
                    _operacionesPresencialesOrigen == this.OperacionesPresenciales &&
                    _operacionesCajerosOrigen == this.OperacionesCajeros);
            }

            Validado = result;

            return result;
        }

        #endregion

        #region flat
        /// <summary>
        /// When no Flat arrives, a new one is created with ProcessOrigin "menu operativas" and the
        /// step 1 "iniciado" state is tracked. A received Flat is reused and no start state is
        /// sent.
        /// </summary>
        private void IniciarFlat()
        {

            if (InputParameter?.Flat == null)
            {
                this._flat = new PropiedadesFlat
                {
                    ProcessOrigin = "menu operativas"
                };
                this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("tarjetas", "apagar encender tarjeta", "1 modificar limites", "", "", "")
                    .WithProductType("tarjetas")
                    .WithProductName(this.TarjetaSeleccionada?.Nombre ?? "")
                    .WithProductCode("")
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("apagar encender tarjeta")
                    .WithProcessStatus("iniciado")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(1, _flat?.TransactionId)
                    .Build());
            }
            else
                this._flat = InputParameter?.Flat;
        }

        /// <summary>
        /// Tracks step 2 with status "completado" and event 13. Called after every channel toggle
        /// and after navigating to the detail step.
        /// </summary>
        private void ModificarOperativas()
        {
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("tarjetas", "apagar encender tarjeta", "2 operación ok", "", "", "")
                    .WithProductType("tarjetas")
                    .WithProductName(this.TarjetaSeleccionada.Nombre)
                    .WithProductCode("")
                    .WithProcessStep("2")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("apagar encender tarjeta")
                    .WithProcessStatus("completado")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(13, _flat?.TransactionId)
                    .Build());
        }

        /// <summary>
        /// Error state tagged with the exception type name and message. Unlike the other tracking
        /// calls, it sets no step, status or event, and it tolerates a missing selected card.
        /// </summary>
        private void ModificarOperativasError(Exception ex)
        {
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                                .WithPageContentType($"error:{ex.GetType().Name}")
                                .WithSubsections("tarjetas", "apagar encender tarjeta", "error", ex.Message ?? "", "", "")
                                .WithProductType("tarjetas")
                                .WithProductName(this.TarjetaSeleccionada?.Nombre ?? "")
                                .WithProductCode("")
                                .WithProcessType("operativa cliente")
                                .WithProcessName("apagar encender tarjeta")
                                .WithTransactionID(_flat?.TransactionId)
                                .WithProcessOrigin(_flat?.ProcessOrigin)
                                .Build());
        }
        #endregion
    }
}
