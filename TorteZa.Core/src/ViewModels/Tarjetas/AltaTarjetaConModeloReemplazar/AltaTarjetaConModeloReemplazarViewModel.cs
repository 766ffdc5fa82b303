/*
 * Runs a three-step wizard that requests a replacement for one of the user's cards. The user picks
 * a card, then a reason (deterioration or malfunction), then a delivery destination, which is
 * either a home address or the branch. The request is then simulated and the flow moves to a
 * detail screen, or to an error screen when the simulation is rejected. Initialize loads and
 * filters the cards and adds their plastic data, and it may auto-select and advance when a card
 * number was passed in or only one card exists. Each step's "next" command sets that step's title,
 * opens the next section and sends an analytics state. The final command becomes executable only
 * once both the reason and address titles are set.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using Oficina = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion.Oficina;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    /// <summary>
    /// Wizard view model whose three accordion sections (card, reason, address) share state.
    /// Setting any expanded flag to true collapses the other two, and each selection clears the
    /// titles of later steps.
    /// </summary>
    public class AltaTarjetaConModeloReemplazarViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloReemplazarViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AltaTarjetaConModeloReemplazarViewModel() { }

        #region CONFIGURACIÓN VIEWMODEL

        /// <summary>
        /// Runs the base initialization first, then loads cards under IsBusy. Errors are passed to
        /// HandleTalvotixError with true, unlike the command handlers, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The default PropiedadesFlat guarantees the analytics methods below have an
                // object to write ProductName and ProcessDetail into when no flat was passed in.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
                TarjetaExpanded = true;
                // The address step starts labelled as step three because the reason step is
                // visible. Choosing a cancelled card later relabels it as step two and hides the
                // reason step.
                PasoDireccionEnvio = GetLocalizedText("Tres");
                PasoMotivoSolicitudVisible = true;
                await LoadTarjetas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the cards with GetMisTarjetas(true) and filters them through MappingTarjetas.
        /// With no usable card it shows an alert and returns to the root presentation. With a
        /// preselected card number or exactly one card, it selects that card and runs the card
        /// step's next command straight away. Otherwise it leaves the choice to the user.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var result = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(true);
            if (result != null && result.Any())
            {
                Tarjetas = await MappingTarjetas(result.ToList());
            }

            // Tarjetas stays null both when the manager returns nothing and when MappingTarjetas
            // filters every card out, so both cases reach this alert.
            if ((Tarjetas == null || !Tarjetas.Any()))
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            else if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.NumeroTarjetaSeleccionada))
            {
                // If the passed number matches no filtered card, nothing is selected. Because of
                // the else-if chain, the single-card shortcut is not tried either, so the user
                // must choose.
                TarjetasItemViewModel tarjeta = Tarjetas.FirstOrDefault(t => t.Numero == InputParameter.NumeroTarjetaSeleccionada);
                if (tarjeta != null)
                {
                    // Selection runs first because the next command reads TarjetaSeleccionada (its
                    // EsAnulada flag and associated account).
                    await SeleccionarTarjetaCommand.ExecuteAsync(tarjeta);
                    await SiguienteTarjetaCommand.ExecuteAsync();
                }
            }
            else if (Tarjetas.Count == 1)
            {
                TarjetasItemViewModel tarjeta = Tarjetas.FirstOrDefault();
                if (tarjeta != null)
                {
                    await SeleccionarTarjetaCommand.ExecuteAsync(tarjeta);
                    await SiguienteTarjetaCommand.ExecuteAsync();
                }
            }
        }
        /// <summary>
        /// Keeps only operable cards that are not pending activation and whose situation,
        /// lowercased, contains neither "caducada" nor "activar duplicado". It then fills each kept
        /// card's plastic image and BIN. It returns null, not an empty list, when the input is null
        /// or no card survives. Example: three cards, one expired and one pending activation, give
        /// a one-item list and a single plastic lookup.
        /// </summary>
        public async Task<List<TarjetasItemViewModel>> MappingTarjetas(List<TarjetaManagerModel> tarjetaManagerModels)
        {
            List<TarjetasItemViewModel> tarjetas = null;
            ITarjetaManager _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            // The situation test is a lowercase substring match, so any situation text that
            // contains either phrase anywhere is excluded.
            var tarjetasTemp = tarjetaManagerModels?.Where(t => t.EsOperable && !t.InformacionGeneral.PendienteActivar && !t.InformacionGeneral.Situacion.ToLower().Contains("caducada") && !t.InformacionGeneral.Situacion.ToLower().Contains("activar duplicado"))
                .Select(t => new TarjetasItemViewModel(t))
                .ToList();
            if (tarjetasTemp != null && tarjetasTemp.Any())
            {
                tarjetas = new List<TarjetasItemViewModel>();
                // Plastic lookups are awaited one after another, so N cards cost N sequential
                // calls. An exception from any of them propagates to the caller's catch.
                foreach (var item in tarjetasTemp)
                {
                    var resultBin = await _tarjetasManager.GetPlasticoTarjeta(item.Numero);
                    item.Plastico = resultBin.Plastico.Imagen;
                    item.Bin = resultBin.Bin;
                }
                tarjetas = tarjetasTemp;
            }
            return tarjetas;
        }
        #endregion
        #region SECCIÓN TARJETA

        /// <summary>
        /// Branch data from the card master data. Its correspondence-window address, address then
        /// postal code then locality, is the destination text whenever office delivery is chosen.
        /// </summary>
        private Oficina _oficinaBancaria;

        /// <summary>
        /// Holds the managing office value from the master data. It is sent as OficinaDestino only
        /// when office delivery is chosen.
        /// </summary>
        private string _domicilioGestora;

        /// <summary>
        /// The user account whose number equals the selected card's associated account. It only
        /// feeds the account fields of the operation summary.
        /// </summary>
        private CuentaManagerModel _cuentaSeleccionada;
        /// <summary>
        /// Analytics properties shared by the three tracking methods and passed on to the error and
        /// detail screens.
        /// </summary>
        private PropiedadesFlat _flat;
        private List<TarjetasItemViewModel> _tarjetas;
        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }

        private TarjetasItemViewModel _TarjetaSeleccionada;
        /// <summary>
        /// Changing the card re-evaluates both the card step's next command and the final contract
        /// command.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _TarjetaSeleccionada;
            set
            {
                SetProperty(ref _TarjetaSeleccionada, value);
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _TarjetaExpanded;
        /// <summary>
        /// Opening the card section collapses the reason and address sections.
        /// </summary>
        public bool TarjetaExpanded
        {
            get => _TarjetaExpanded;
            set
            {
                SetProperty(ref _TarjetaExpanded, value);
                if (value == true)
                {
                    DireccionEnvioExpanded = MotivoSolicitudExpanded = false;
                }
            }
        }

        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaCommand;
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => _seleccionarTarjetaCommand ??= new MvxAsyncCommand<TarjetasItemViewModel>(async (TarjetasItemViewModel tarjeta) =>
        {
            await ExecuteSeleccionarTarjetaCommand(tarjeta);
        });

        /// <summary>
        /// When a different card is chosen, every card is unmarked first so exactly one is flagged.
        /// A cancelled card (EsAnulada) hides the reason step and renumbers the address step. In
        /// every case, including re-tapping the same card, the reason and address steps are
        /// disabled and their titles cleared.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (var item in Tarjetas)
                    {
                        item.Seleccionada = false;
                    }
                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;

                    if (TarjetaSeleccionada.EsAnulada)
                    {
                        PasoDireccionEnvio = GetLocalizedText("Dos");
                        PasoMotivoSolicitudVisible = false;
                    }
                    else
                    {
                        PasoDireccionEnvio = GetLocalizedText("Tres");
                        PasoMotivoSolicitudVisible = true;
                    }
                }
                // Clearing both titles makes CanExecuteContratarTarjetaCommand false until the
                // reason and address steps are confirmed again.
                MotivoSolicitudEnabled = DireccionEnvioEnabled = false;
                MotivoSolicitudTitulo = TituloDireccionEnvioSeleccionada = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }

        private IMvxAsyncCommand _siguienteTarjetaCommand;
        public IMvxAsyncCommand SiguienteTarjetaCommand => _siguienteTarjetaCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteSiguienteTarjetaCommand();
        }, () => CanExecuteSiguienteTarjetaCommand());

        /// <summary>
        /// A cancelled card skips the rest of the wizard and goes to the notice screen with motive
        /// Invalido, and no master data is loaded. Otherwise it loads branch and address data and
        /// the associated account, opens the reason section and records analytics step 1.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                if (TarjetaSeleccionada.EsAnulada)
                {
                    AltaTarjetaConModeloAvisoViewModelArgs param = new AltaTarjetaConModeloAvisoViewModelArgs
                    {
                        TarjetaSeleccionada = TarjetaSeleccionada,
                        Motivo = MotivoSolicitudTarjetaDto.Invalido
                    };
                    await _navigationService.Navigate<AltaTarjetaConModeloAvisoViewModel, AltaTarjetaConModeloAvisoViewModelArgs>(param);
                    return;
                }

                // Runs on every confirmation of the card step, replacing DireccionesEnvio with
                // freshly built, unselected entries.
                await LoadOficinas();
                await LoadCuentas();

                // Expanding the reason section through its setter also collapses the card and
                // address sections.
                MotivoSolicitudEnabled = MotivoSolicitudExpanded = true;
                SeleccionTarjetaFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteSiguienteTarjetaCommand()
        {
            return TarjetaSeleccionada != null;
        }

        /// <summary>
        /// Picks the account whose Numero equals the card's associated account, or null if none
        /// matches. When the manager returns null or no accounts, _cuentaSeleccionada keeps
        /// whatever value it already had.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            if (cuentas != null && cuentas.Any())
            {
                _cuentaSeleccionada = cuentas.FirstOrDefault(item => item.Numero == TarjetaSeleccionada.InformacionGeneral.CuentaAsociada);
            }
        }

        /// <summary>
        /// Copies every master-data address into a DireccionEnvio with Seleccionada false, so the
        /// list shows no prior choice. It also stores the branch and managing office used for
        /// office delivery.
        /// </summary>
        private async Task LoadOficinas()
        {
            var result = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().GetDatosMaestrosTarjetas();
            var domicilios = new List<DireccionEnvio>();
            foreach (var item in result.Domicilios)
            {
                var domicilio = new DireccionEnvio
                {
                    CodigoPostal = item.CodigoPostal,
                    Direccion = item.Direccion,
                    Escalera = item.Escalera,
                    EsDomicilioPrincipal = item.EsDomicilioPrincipal,
                    IndiceDomicilio = item.IndiceDomicilio,
                    Piso = item.Piso,
                    Portal = item.Portal,
                    Puerta = item.Puerta,
                    Seleccionada = false,
                    Situacion = item.Situacion
                };
                domicilios.Add(domicilio);
            }
            _oficinaBancaria = result.OficinaBancaria;
            _domicilioGestora = result.OficinaGestora;
            DireccionesEnvio = domicilios;
        }
        #endregion
        #region SECCIÓN MOTIVO

        private IMvxCommand _seleccionarDeterioroCommand;
        public IMvxCommand SeleccionarDeterioroCommand => _seleccionarDeterioroCommand ??= new MvxCommand(() =>
        {
            ExecuteSeleccionarDeterioroCommand();
        });

        /// <summary>
        /// Sets deterioration as the reason; its setter clears malfunction. It also clears the
        /// reason title and disables the address step, so a changed reason must be confirmed again
        /// before contracting.
        /// </summary>
        private void ExecuteSeleccionarDeterioroCommand()
        {
            DeterioroSeleccionado = true;
            MotivoSolicitudTitulo = null;
            DireccionEnvioEnabled = false;
        }

        private IMvxCommand _seleccionarMalFuncionamientoCommand;
        public IMvxCommand SeleccionarMalFuncionamientoCommand => _seleccionarMalFuncionamientoCommand ??= new MvxCommand(() =>
        {
            ExecuteSeleccionarMalFuncionamientoCommand();
        });

        /// <summary>
        /// Mirror of the deterioration handler: marks malfunction, clears the reason title and
        /// disables the address step.
        /// </summary>
        private void ExecuteSeleccionarMalFuncionamientoCommand()
        {
            MalFuncionamientoSeleccionado = true;
            MotivoSolicitudTitulo = null;
            DireccionEnvioEnabled = false;
        }

        private bool _DeterioroSeleccionado;
        /// <summary>
        /// The two reason flags are mutually exclusive. Setting one true sets the other false, and
        /// that nested setter does not recurse because its value is false. Both reason commands are
        /// re-evaluated on every change.
        /// </summary>
        public bool DeterioroSeleccionado
        {
            get => _DeterioroSeleccionado;
            set
            {
                SetProperty(ref _DeterioroSeleccionado, value);
                if (value == true)
                {
                    MalFuncionamientoSeleccionado = false;
                }
                SiguienteMotivoSolicitudCommand.RaiseCanExecuteChanged();
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _MalFuncionamientoSeleccionado;
        public bool MalFuncionamientoSeleccionado
        {
            get => _MalFuncionamientoSeleccionado;
            set
            {
                SetProperty(ref _MalFuncionamientoSeleccionado, value);
                if (value == true)
                {
                    DeterioroSeleccionado = false;
                }
                SiguienteMotivoSolicitudCommand.RaiseCanExecuteChanged();
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _MotivoSolicitudExpanded;
        /// <summary>
        /// Opening the reason section collapses the card and address sections.
        /// </summary>
        public bool MotivoSolicitudExpanded
        {
            get => _MotivoSolicitudExpanded;
            set
            {
                SetProperty(ref _MotivoSolicitudExpanded, value);
                if (value == true)
                {
                    TarjetaExpanded = DireccionEnvioExpanded = false;
                }
            }
        }

        private bool _MotivoSolicitudEnabled;
        public bool MotivoSolicitudEnabled
        {
            get => _MotivoSolicitudEnabled;
            set => SetProperty(ref _MotivoSolicitudEnabled, value);
        }

        private string _MotivoSolicitudTitulo;
        /// <summary>
        /// Besides enabling the contract command, this title becomes the analytics event detail and
        /// is passed to the error and detail screens as the reason text.
        /// </summary>
        public string MotivoSolicitudTitulo
        {
            get => _MotivoSolicitudTitulo;
            set
            {
                SetProperty(ref _MotivoSolicitudTitulo, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand _siguienteMotivoSolicitudCommand;
        public IMvxAsyncCommand SiguienteMotivoSolicitudCommand => _siguienteMotivoSolicitudCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteSiguienteMotivoSolicitudCommand();
        }, () => CanExecuteSiguienteMotivoSolicitudCommand());

        /// <summary>
        /// The title uses the deterioration text when that flag is set and the malfunction text
        /// otherwise. The can-execute check guarantees one of the flags is set. It then enables and
        /// opens the address section and records analytics step 2.
        /// </summary>
        private async Task ExecuteSiguienteMotivoSolicitudCommand()
        {
            try
            {
                MotivoSolicitudTitulo = DeterioroSeleccionado ? GetLocalizedText("Deterioro") : GetLocalizedText("MalFuncionamiento");

                DireccionEnvioEnabled = DireccionEnvioExpanded = true;
                SeleccionMotivoSolicitud();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteSiguienteMotivoSolicitudCommand()
        {
            return DeterioroSeleccionado || MalFuncionamientoSeleccionado;
        }
        #endregion
        #region SECCIÓN DIRECCIÓN ENVÍO

        private bool _DireccionEnvioExpanded;
        /// <summary>
        /// Opening the address section collapses the card and reason sections.
        /// </summary>
        public bool DireccionEnvioExpanded
        {
            get => _DireccionEnvioExpanded;
            set
            {
                SetProperty(ref _DireccionEnvioExpanded, value);
                if (value == true)
                {
                    TarjetaExpanded = MotivoSolicitudExpanded = false;
                }
            }
        }

        private bool _DireccionEnvioEnabled;
        public bool DireccionEnvioEnabled
        {
            get => _DireccionEnvioEnabled;
            set => SetProperty(ref _DireccionEnvioEnabled, value);
        }

        private IList<DireccionEnvio> _DireccionesEnvio;
        public IList<DireccionEnvio> DireccionesEnvio
        {
            get => _DireccionesEnvio;
            set { SetProperty(ref _DireccionesEnvio, value); }
        }

        private DireccionEnvio _DireccionEnvioSeleccionada;
        /// <summary>
        /// Re-evaluates the address step's next command, which needs either an address or office
        /// delivery.
        /// </summary>
        public DireccionEnvio DireccionEnvioSeleccionada
        {
            get => _DireccionEnvioSeleccionada;
            set
            {
                SetProperty(ref _DireccionEnvioSeleccionada, value);
                SiguienteDireccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<DireccionEnvio> _seleccionarDireccionEnvioCommand;
        public IMvxAsyncCommand<DireccionEnvio> SeleccionarDireccionEnvioCommand => _seleccionarDireccionEnvioCommand ??= new MvxAsyncCommand<DireccionEnvio>(async (DireccionEnvio direccion) =>
        {
            await ExecuteSeleccionarDireccionEnvioCommand(direccion);
        }, (DireccionEnvio direccion) => CanExecuteSeleccionarDireccionEnvioCommand());

        /// <summary>
        /// Choosing a home address turns office delivery off, unmarks every address and marks this
        /// one. Clearing the title keeps the contract command disabled until the address step is
        /// confirmed.
        /// </summary>
        private async Task ExecuteSeleccionarDireccionEnvioCommand(DireccionEnvio direccion)
        {
            try
            {
                EnvioAMiOficinaSeleccionado = false;
                foreach (var item in DireccionesEnvio)
                {
                    item.Seleccionada = false;
                }
                direccion.Seleccionada = true;
                DireccionEnvioSeleccionada = direccion;

                TituloDireccionEnvioSeleccionada = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarDireccionEnvioCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _seleccionarEnviarAOficinaCommand;
        public IMvxAsyncCommand SeleccionarEnviarAOficinaCommand => _seleccionarEnviarAOficinaCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteSeleccionarEnviarAOficinaCommand();
        }, () => CanExecuteSeleccionarEnviarAOficinaCommand());

        /// <summary>
        /// Switches to office delivery: every address is unmarked and the selected address cleared.
        /// The informational text is built by formatting the localized "InformacionGestora"
        /// template.
        /// </summary>
        private async Task ExecuteSeleccionarEnviarAOficinaCommand()
        {
            try
            {
                foreach (var item in DireccionesEnvio)
                {
                    item.Seleccionada = false;
                }
                DireccionEnvioSeleccionada = null;
                EnvioAMiOficinaSeleccionado = true;
                TituloDireccionEnvioSeleccionada = null;
                // The branch text is the correspondence-window address, postal code and locality
                // joined by spaces. For example, values D, C and L give "D C L", which fills the
                // template placeholder.
                InformacionOficinaGestora = string.Format(GetLocalizedText("InformacionGestora"), $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarEnviarAOficinaCommand()
        {
            return true;
        }

        private string _TituloDireccionEnvioSeleccionada;
        public string TituloDireccionEnvioSeleccionada
        {
            get => _TituloDireccionEnvioSeleccionada;
            set
            {
                SetProperty(ref _TituloDireccionEnvioSeleccionada, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private string _InformacionOficinaGestora;
        public string InformacionOficinaGestora
        {
            get => _InformacionOficinaGestora;
            set => SetProperty(ref _InformacionOficinaGestora, value);
        }

        private bool _EnvioAMiOficinaSeleccionado;
        public bool EnvioAMiOficinaSeleccionado
        {
            get => _EnvioAMiOficinaSeleccionado;
            set
            {
                SetProperty(ref _EnvioAMiOficinaSeleccionado, value);
                SiguienteDireccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _siguienteDireccionCommand;
        public IMvxAsyncCommand SiguienteDireccionCommand => _siguienteDireccionCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteSiguienteDireccionCommand();
        }, () => CanExecuteSiguienteDireccionCommand());

        /// <summary>
        /// Collapses the address section and sets the address title from the branch text or the
        /// chosen address's Direccion, then records analytics step 3. The can-execute check
        /// guarantees that one of the two sources is set.
        /// </summary>
        private async Task ExecuteSiguienteDireccionCommand()
        {
            try
            {
                DireccionEnvioExpanded = false;
                if (EnvioAMiOficinaSeleccionado)
                {
                    TituloDireccionEnvioSeleccionada = $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}";
                }
                else
                {
                    TituloDireccionEnvioSeleccionada = DireccionEnvioSeleccionada.Direccion;
                }

                SeleccionDireccionEnvio();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }
        /// <summary>
        /// Address step can advance with either a selected home address or office delivery.
        /// </summary>
        private bool CanExecuteSiguienteDireccionCommand()
        {
            return DireccionEnvioSeleccionada != null || EnvioAMiOficinaSeleccionado;
        }

        private IMvxAsyncCommand _contratarTarjetaCommand;
        public IMvxAsyncCommand ContratarTarjetaCommand => _contratarTarjetaCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteContratarTarjetaCommand();
        }, () => CanExecuteContratarTarjetaCommand());

        /// <summary>
        /// Fetches the card's characteristics, derives the destination and simulates the
        /// replacement request. A rejected response goes to the error screen. Otherwise it builds
        /// an operation summary and navigates to the detail screen. IsBusy is reset in finally on
        /// every path, including the early return.
        /// </summary>
        private async Task ExecuteContratarTarjetaCommand()
        {
            try
            {
                IsBusy = true;
                int? indicardorDomicilio = null;
                string tituloDomicilio = "";
                var serviceContratacion = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                var datosBasicosTarjeta = await serviceContratacion.GetCaracteristicasTarjeta(TarjetaSeleccionada?.Numero);
                // Office delivery leaves the address index null and sends the branch text as the
                // address name. Home delivery sends the chosen address's index and text.
                if (EnvioAMiOficinaSeleccionado)
                {
                    tituloDomicilio = $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}";
                }
                else
                {
                    indicardorDomicilio = DireccionEnvioSeleccionada.IndiceDomicilio > 10 ? DireccionEnvioSeleccionada.IndiceDomicilio : DireccionEnvioSeleccionada.IndiceDomicilio;
                    tituloDomicilio = DireccionEnvioSeleccionada.Direccion;
                }

                // The origin is always Duplicado, and IndicadorOperativa is always empty. When the
                // characteristics call returns null, the product and contract reference are null
                // and the INE flag is false.
                var request = new SimularAltaModeloTarjetaRequest
                {
                    NumeroTarjeta = TarjetaSeleccionada?.Numero,
                    CuentaAsociada = TarjetaSeleccionada.InformacionGeneral.CuentaAsociada,
                    MotivoSolicitud = DeterioroSeleccionado ? MotivoSolicitudTarjetaDto.Deterioro : MotivoSolicitudTarjetaDto.MalFuncionamiento,
                    IndicadorEnvio = EnvioAMiOficinaSeleccionado ? IndicadorEnvioAltaModeloDto.Oficina : IndicadorEnvioAltaModeloDto.Domicilio,
                    OficinaDestino = EnvioAMiOficinaSeleccionado ? _domicilioGestora : string.Empty,
                    ReferenciaPreContrato = datosBasicosTarjeta?.ReferenciaContrato,
                    IndicadorOrigen = IndicadorOrigenAltaModeloDto.Duplicado,
                    Producto = datosBasicosTarjeta?.INEProductoAltaModelo,
                    INEAltaModelo = datosBasicosTarjeta != null ? datosBasicosTarjeta.INEAltaModelo : false,
                    IndicadorOperativa = "",
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreDireccion = tituloDomicilio,
                    IndicadorDireccion = indicardorDomicilio,
                };

                var response = await serviceContratacion.SimularAltaModeloTarjeta(request);
                // A rejected simulation stops the flow here; only the flat, the card and the
                // reason title go to the error screen.
                if (response.Rejected)
                {
                    AltaTarjetaConModeloReemplazarErrorViewModelArgs parametro = new AltaTarjetaConModeloReemplazarErrorViewModelArgs
                    {
                        Flat = _flat,
                        TarjetaSeleccionada = TarjetaSeleccionada,
                        MotivoSolicitud = MotivoSolicitudTitulo
                    };

                    await _navigationService.Navigate<AltaTarjetaConModeloReemplazarErrorViewModel, AltaTarjetaConModeloReemplazarErrorViewModelArgs>(parametro);
                    return;
                }

                var DatosOperacion = new DatosOperacionContratacionTarjeta
                {
                    DireccionEnvio = EnvioAMiOficinaSeleccionado ? string.Format(GetLocalizedText("EnvioMiOficina"), TituloDireccionEnvioSeleccionada) : TituloDireccionEnvioSeleccionada,
                    NifTitular = App.Usuario.NIF,
                    NombreTitular = App.Usuario.NombreCompleto,
                    NombreCuenta = _cuentaSeleccionada?.Alias,
                    IbanCuenta = _cuentaSeleccionada?.Iban,
                    NumeroCuenta = _cuentaSeleccionada?.Numero,
                    IndicadorContratoINE = datosBasicosTarjeta != null ? datosBasicosTarjeta.INEAltaModelo : false,
                    FechaContratacion = DateTime.Now,
                    TipoTarjeta = TarjetaSeleccionada.Tipo.ToString(),
                    NombreTarjeta = TarjetaSeleccionada.Nombre,
                    EnvioAOficina = EnvioAMiOficinaSeleccionado
                };

                var DetalleParams = new AltaTarjetaConModeloReemplazarDetalleViewModelArgs
                {
                    Flat = _flat,
                    IdOperacion = response.IdOperacion,
                    Cuota = response.Cuota ?? decimal.Zero,
                    Comision = response.Comision ?? decimal.Zero,
                    NumeroTarjetaAnulada = TarjetaSeleccionada.Numero,
                    DatosOperacion = DatosOperacion,
                    MotivoSolicitud = MotivoSolicitudTitulo,
                    TarjetaSeleccionada = TarjetaSeleccionada
                };

                await _navigationService.Navigate<AltaTarjetaConModeloReemplazarDetalleViewModel, AltaTarjetaConModeloReemplazarDetalleViewModelArgs>(DetalleParams);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Requires non-empty reason and address titles. Both are cleared whenever an earlier step
        /// changes, so only a fully confirmed sequence enables contracting.
        /// </summary>
        private bool CanExecuteContratarTarjetaCommand()
        {
            return TituloDireccionEnvioSeleccionada != null && !string.IsNullOrEmpty(MotivoSolicitudTitulo) && !string.IsNullOrEmpty(TituloDireccionEnvioSeleccionada);
        }
        #endregion

        private IMvxAsyncCommand _IrAAnularTarjetaCommand;
        public IMvxAsyncCommand IrAAnularTarjetaCommand => _IrAAnularTarjetaCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteIrAAnularTarjetaCommand();
        }, () => CanExecuteIrAAnularTarjetaCommand());

        /// <summary>
        /// Opens the card-cancellation flow without arguments.
        /// </summary>
        private async Task ExecuteIrAAnularTarjetaCommand()
        {
            try
            {
                await _navigationService.Navigate<AnularTarjetaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteIrAAnularTarjetaCommand()
        {
            return true;
        }

        /// <summary>
        /// Label of the address step, "Dos" or "Tres", switched by the card selection.
        /// </summary>
        private string _PasoDireccionEnvio;
        public string PasoDireccionEnvio
        {
            get => _PasoDireccionEnvio;
            set => SetProperty(ref _PasoDireccionEnvio, value);
        }

        private bool _PasoMotivoSolicitudVisible;
        public bool PasoMotivoSolicitudVisible
        {
            get => _PasoMotivoSolicitudVisible;
            set => SetProperty(ref _PasoMotivoSolicitudVisible, value);
        }

        #region ADOBE ANALYTICS
        /// <summary>
        /// Returns null; this screen's analytics states are sent explicitly through TrackState in
        /// the three step methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Writes the card name into _flat before building the state, so step 1 and the later steps
        /// carry it. It reports status "iniciado" with event 1.
        /// </summary>
        private void SeleccionTarjetaFlat()
        {
            _flat.ProductName = TarjetaSeleccionada.Nombre;
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "reemplazar tarjeta", "1 tarjeta")
                .WithProductName(_flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("1")
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessStatus("iniciado")
                .WithProcessDetail(_flat?.ProcessDetail)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(1, _flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Stores the reason title as ProcessDetail before tracking, so step 2 and step 3 report
        /// it. It sends status "en curso" with event 2.
        /// </summary>
        private void SeleccionMotivoSolicitud()
        {
            _flat.ProcessDetail = MotivoSolicitudTitulo;
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "reemplazar tarjeta", "2 motivo solicitud")
                .WithProductName(_flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("2")
                .WithEventDetail(MotivoSolicitudTitulo)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithProcessDetail(_flat?.ProcessDetail)
                .WithEvent(2, _flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Leaves _flat unchanged and reuses the product name and process detail stored by the
        /// earlier steps. It reports step 3 with event 3.
        /// </summary>
        private void SeleccionDireccionEnvio()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "reemplazar tarjeta", "3 direccion envio")
                .WithProductName(_flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("3")
                .WithEventDetail(MotivoSolicitudTitulo)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithProcessDetail(_flat?.ProcessDetail)
                .WithEvent(3, _flat?.TransactionId)
                .Build());
        }
        #endregion
    }
}
