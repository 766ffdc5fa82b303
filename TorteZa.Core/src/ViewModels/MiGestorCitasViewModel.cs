/*
 * Backs a screen that lists a user's appointments (citas) fetched through IMiGestorManager, split
 * into an upcoming and a past tab, with filter chips, paging and per-item actions such as adding
 * to the calendar, deleting and opening a video link. Initialize loads the header and contact
 * panel through InicializarDatos, caches the topic list in _temas, then runs the upcoming-tab
 * command, which resets the filters and calls LoadCitas. Filtering, removing a chip, switching
 * tab, choosing a gestor, creating and deleting all end in LoadCitas, which rebuilds Citas from
 * the manager's response, while CargarMasCitas appends the next page. Every load reads the shared
 * tab flags and FiltrosAplicados, and resolves topic names from _temas, so _temas must be filled
 * before the first load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    #region MiGestorCitasViewModel
    /// <summary>
    /// Uses members of BaseViewModel for navigation, busy state, Title, NoDataStr, localized text
    /// and error handling through HandleTalvotixError; the command handlers pass navigateBack:
    /// false, while Initialize and LoadCitas use that method's default.
    /// </summary>
    public class MiGestorCitasViewModel : BaseViewModel
    {
        private readonly IMiGestorManager _miGestorManager;

        /// <summary>
        /// Topic list read once in Initialize and used by LoadCitas and CargarMasCitas to turn each
        /// appointment's IdTema into a display name; it stays null until Initialize reaches that
        /// step.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> _temas;

        #region Propiedades
        private MiGestorCabeceraComunViewModel _cabecera;
        public MiGestorCabeceraComunViewModel Cabecera
        {
            get => _cabecera;
            set => SetProperty(ref _cabecera, value);
        }

        private MiGestorContactoViewModel _contacto;
        public MiGestorContactoViewModel Contacto
        {
            get => _contacto;
            set => SetProperty(ref _contacto, value);
        }

        private bool _menuExapanded;
        public bool MenuExpanded
        {
            get => _menuExapanded;
            set => SetProperty(ref _menuExapanded, value);
        }

        private IMvxAsyncCommand? _mostrarMenuCommand;
        public IMvxAsyncCommand MostrarMenuCommand => _mostrarMenuCommand ??= new MvxAsyncCommand(ExecuteMostrarMenuCommand);

        /// <summary>
        /// Only flips the menu flag; the two navigation commands below set it back to false before
        /// navigating so the menu is collapsed when the user returns.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {
                MenuExpanded = !MenuExpanded;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private IMvxAsyncCommand? _irAConversacionesCommand;
        public IMvxAsyncCommand IrAConversacionesCommand => _irAConversacionesCommand ??= new MvxAsyncCommand(ExecuteIrAConversacionesCommand);

        private async Task ExecuteIrAConversacionesCommand()
        {
            try
            {
                MenuExpanded = false;
                await _navigationService.Navigate<MiGestorConversacionesViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private IMvxAsyncCommand? _irADocumentosCommand;
        public IMvxAsyncCommand IrADocumentosCommand => _irADocumentosCommand ??= new MvxAsyncCommand(ExecuteIrADocumentosCommand);

        private async Task ExecuteIrADocumentosCommand()
        {
            try
            {
                MenuExpanded = false;
                await _navigationService.Navigate<MiGestorDocumentosCompartidosViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool _filtrosVisible;
        public bool FiltrosVisible
        {
            get => _filtrosVisible;
            set => SetProperty(ref _filtrosVisible, value);
        }

        private IMvxAsyncCommand? _mostrarFiltrosCommand;
        public IMvxAsyncCommand MostrarFiltrosCommand => _mostrarFiltrosCommand ??= new MvxAsyncCommand(ExecuteMostrarFiltrosCommand);

        /// <summary>
        /// Toggles the filter panel and creates the filter model the first time it is needed, so
        /// FiltroActual is non-null from then on; tab switches and gestor selection replace it with
        /// a fresh default instead.
        /// </summary>
        private async Task ExecuteMostrarFiltrosCommand()
        {
            try
            {
                FiltrosVisible = !FiltrosVisible;

                if (FiltroActual == null)
                {
                    FiltroActual = CrearFiltroPorDefecto();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Builds a new filter model with the three option lists taken from the manager on each
        /// call, and binds FiltrarCommand so applying the filter from the panel runs this view
        /// model's ExecuteFiltrarCommand.
        /// </summary>
        private MiGestorCitasFiltroViewModel CrearFiltroPorDefecto()
        {
            return new MiGestorCitasFiltroViewModel
            {
                Temas = GenerarListadoConValorPorDefecto(_miGestorManager.Temas(), GetLocalizedText("Tema")),
                Creadores = GenerarListadoConValorPorDefecto(_miGestorManager.Creadores(), GetLocalizedText("CreadorCita")),
                TiposCita = GenerarListadoConValorPorDefecto(_miGestorManager.TiposCita(), GetLocalizedText("TipoCita")),
                FiltrarCommand = FiltrarCommand
            };
        }

        private MiGestorCitasFiltroViewModel _filtroActual;
        public MiGestorCitasFiltroViewModel FiltroActual
        {
            get => _filtroActual;
            set => SetProperty(ref _filtroActual, value);
        }

        /// <summary>
        /// Chips for the filters in force; each Key here must match a case label in
        /// ExecuteEliminarFiltroCommand, and the collection is passed to the manager on every load.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        private IMvxAsyncCommand? _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ??= new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand);

        /// <summary>
        /// Rebuilds the chip list from scratch from FiltroActual and reloads the list, so a value
        /// cleared in the panel simply drops out. Runs only when CanExecuteFiltrarCommand lets it,
        /// so FiltroActual is non-null here.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                FiltrosAplicados = new ObservableCollection<KeyValueString>();

                if (!string.IsNullOrEmpty(FiltroActual.Asunto))
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "Asunto", Value = FiltroActual.Asunto });
                }

                // A selection whose key is "0" is the placeholder GenerarListadoConValorPorDefecto
                // adds, so it produces no chip; a real option adds a chip showing its display
                // text.
                if (FiltroActual.TemaSeleccionado != null)
                {
                    if (FiltroActual.TemaSeleccionado.Value.Key != "0")
                    {
                        FiltrosAplicados.Add(new KeyValueString { Key = "Tema", Value = FiltroActual.TemaSeleccionado.Value.Value });
                    }
                }

                if (FiltroActual.CreadorSeleccionado != null)
                {
                    if (FiltroActual.CreadorSeleccionado.Value.Key != "0")
                    {
                        FiltrosAplicados.Add(new KeyValueString { Key = "Creador", Value = FiltroActual.CreadorSeleccionado.Value.Value });
                    }
                }

                if (FiltroActual.TipoCitaSeleccionado != null)
                {
                    if (FiltroActual.TipoCitaSeleccionado.Value.Key != "0")
                    {
                        FiltrosAplicados.Add(new KeyValueString { Key = "TipoCita", Value = FiltroActual.TipoCitaSeleccionado.Value.Value });
                    }
                }

                if (FiltroActual.FechaInicio != null)
                {
                    // Dates are shown after the localized "Desde" or "Hasta" text in dd/MM/yyyy
                    // form, so the 5th day of the 3rd month is written 05/03 followed by the
                    // four-digit year.
                    FiltrosAplicados.Add(new KeyValueString { Key = "FechaInicio", Value = GetLocalizedText("Desde") + " " + FiltroActual.FechaInicio.Value.ToString("dd/MM/yyyy") });
                }

                if (FiltroActual.FechaFin != null)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "FechaFin", Value = GetLocalizedText("Hasta") + " " + FiltroActual.FechaFin.Value.ToString("dd/MM/yyyy") });
                }

                // The period flags are nullable, hence the comparison with true; each one set adds
                // a chip with a fixed Spanish label rather than a localized text.
                if (FiltroActual.MesActualSeleccionado == true)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "MesActual", Value = "Mes actual" });
                }

                if (FiltroActual.MesAnteriorSeleccionado == true)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "MesAnterior", Value = "Mes anterior" });
                }

                if (FiltroActual.Ultimos90DiasSeleccionado == true)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "Ultimos90Dias", Value = "Últimos 90 días" });
                }

                if (FiltroActual.AnioActualSeleccionado == true)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "AnioActual", Value = "Año actual" });
                }

                // The reload runs after the chips are built because LoadCitas sends
                // FiltrosAplicados to the manager.
                await LoadCitas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Requires a filter model that reports itself as valid.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            return FiltroActual != null && FiltroActual.Valido;
        }

        private IMvxCommand? _eliminarFiltroCommand;
        /// <summary>
        /// A plain MvxCommand with an async lambda; exceptions raised inside
        /// ExecuteEliminarFiltroCommand are caught by its own try block.
        /// </summary>
        public IMvxCommand EliminarFiltroCommand => _eliminarFiltroCommand ??= new MvxCommand<KeyValueString>(async (KeyValueString filtro) => await ExecuteEliminarFiltroCommand(filtro));

        /// <summary>
        /// Clears the matching field in FiltroActual and removes the chip with the same Key, then
        /// reloads so the list matches the remaining chips. If no chip has that Key, Remove
        /// receives null and nothing is removed; an unknown Key leaves both untouched but still
        /// reloads.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
        {
            try
            {
                switch (filtro.Key)
                {
                    case "Asunto":
                        FiltroActual.Asunto = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Asunto"));
                        break;

                    case "Tema":
                        // On Android the picker is reset to the first entry of the option list
                        // instead of null; ExecuteFiltrarCommand treats an entry with key "0" as
                        // no selection.
                        if (App.IsAndroid())
                        {
                            FiltroActual.TemaSeleccionado = FiltroActual.Temas.First();
                        }
                        else
                        {
                            FiltroActual.TemaSeleccionado = null;
                        }
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Tema"));
                        break;

                    case "Creador":
                        if (App.IsAndroid())
                        {
                            FiltroActual.CreadorSeleccionado = FiltroActual.Creadores.First();
                        }
                        else
                        {
                            FiltroActual.CreadorSeleccionado = null;
                        }
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Creador"));
                        break;

                    case "TipoCita":
                        if (App.IsAndroid())
                        {
                            FiltroActual.TipoCitaSeleccionado = FiltroActual.TiposCita.First();
                        }
                        else
                        {
                            FiltroActual.TipoCitaSeleccionado = null;
                        }
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "TipoCita"));
                        break;

                    case "FechaInicio":
                        FiltroActual.FechaInicio = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "FechaInicio"));
                        break;

                    case "FechaFin":
                        FiltroActual.FechaFin = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "FechaFin"));
                        break;

                    case "MesActual":
                        FiltroActual.MesActualSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "MesActual"));
                        break;

                    case "MesAnterior":
                        FiltroActual.MesAnteriorSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "MesAnterior"));
                        break;

                    case "Ultimos90Dias":
                        FiltroActual.Ultimos90DiasSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Ultimos90Dias"));
                        break;

                    case "AnioActual":
                        FiltroActual.AnioActualSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "AnioActual"));
                        break;

                    default:
                        break;
                }

                await LoadCitas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Copies data into a new dictionary, on every platform except iOS first inserting a "0"
        /// entry labelled with defValue or, when that is null or empty, the shared
        /// "SeleccionaPorDefecto" text. A key repeated in data, or a "0" key in data on those
        /// platforms, makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IEnumerable<KeyValuePair<string, string>> data, string? defValue = null)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            if (!App.IsiOS())
            {
                if (string.IsNullOrEmpty(defValue))
                {
                    result.Add("0", GetLocalizedSharedText("SeleccionaPorDefecto"));
                }
                else
                {
                    result.Add("0", defValue);
                }
            }

            foreach (var item in data)
            {
                result.Add(item.Key, item.Value);
            }

            return result;
        }

        private IList<MiGestorCitaListItemViewModel>? _citas;
        /// <summary>
        /// Each assignment also refreshes NoDataStr, so the tab flags must already hold their new
        /// values when a load assigns the list.
        /// </summary>
        public IList<MiGestorCitaListItemViewModel>? Citas
        {
            get => _citas;
            set
            {
                SetProperty(ref _citas, value);
                UpdateNoData();
            }
        }

        private bool _isBusyCargarMas;
        public bool IsBusyCargarMas
        {
            get => _isBusyCargarMas;
            set => SetProperty(ref _isBusyCargarMas, value);
        }

        /// <summary>
        /// Mirrors the response's VerMas value; the setter raises CanExecuteChanged so a bound
        /// "load more" control enables or disables with it.
        /// </summary>
        private bool _permitirPaginacion;
        public bool PermitirPaginacion
        {
            get => _permitirPaginacion;
            set
            {
                SetProperty(ref _permitirPaginacion, value);
                CargarMasCitasCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _cargarMasCitasCommand;
        public IMvxAsyncCommand CargarMasCitasCommand => _cargarMasCitasCommand ??= new MvxAsyncCommand(ExecuteCargarMasCitasCommand, CanExecuteCargarMasCitasCommand);

        private async Task ExecuteCargarMasCitasCommand()
        {
            try
            {
                await CargarMasCitas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteCargarMasCitasCommand()
        {
            return PermitirPaginacion;
        }

        private IMvxAsyncCommand<MiGestorCitaListItemViewModel>? _mostrarSubmenuCommand;
        /// <summary>
        /// The final true allows concurrent executions, so a second item's menu can be toggled
        /// while an earlier call is still waiting out its delay.
        /// </summary>
        public IMvxAsyncCommand<MiGestorCitaListItemViewModel> MostrarSubmenuCommand => _mostrarSubmenuCommand ??= new MvxAsyncCommand<MiGestorCitaListItemViewModel>((MiGestorCitaListItemViewModel opcion) => ExecuteMostrarSubmenuCommand(opcion), (MiGestorCitaListItemViewModel opcion) => CanExecuteMostrarSubmenuCommand(opcion), true);

        /// <summary>
        /// A tap on an open menu closes it; otherwise every item's menu is closed first so only
        /// this one is open, and it is hidden again after 8000 ms.
        /// </summary>
        private async Task ExecuteMostrarSubmenuCommand(MiGestorCitaListItemViewModel opcion)
        {
            if (opcion.MenuVisible)
            {
                opcion.MenuVisible = false;
                return;
            }

            Citas?.ForEach(x => x.MenuVisible = false);
            opcion.MenuVisible = !opcion.MenuVisible;

            await Task.Delay(8000);
            opcion.MenuVisible = false;
            return;
        }

        private bool CanExecuteMostrarSubmenuCommand(MiGestorCitaListItemViewModel opcion)
        {
            return opcion != null;
        }

        private IMvxAsyncCommand? _nuevaCitaCommand;
        public IMvxAsyncCommand NuevaCitaCommand => _nuevaCitaCommand ??= new MvxAsyncCommand(ExecuteNuevaCitaCommand);

        /// <summary>
        /// Opens the creation screen and waits for its boolean result; only a true result refreshes
        /// the list and header and records the audit event.
        /// </summary>
        private async Task ExecuteNuevaCitaCommand()
        {
            try
            {
                BoolViewModelResult? result = await _navigationService.Navigate<MiGestorCitasCrearViewModel, BoolViewModelResult>();

                if (result != null && result.Result)
                {
                    // Drops the applied chips before reloading; if the upcoming tab is not active,
                    // switching to it reloads and sets an empty collection, otherwise LoadCitas
                    // runs with FiltrosAplicados still null.
                    FiltrosAplicados = null;

                    if (!ProximasSeleccionado)
                    {
                        await SeleccionarTabProximasCommand.ExecuteAsync();
                    }
                    else
                    {
                        await LoadCitas();
                    }
                    // Refreshes the header and contact panel, whose next-appointment date can
                    // change after a creation.
                    await InicializarDatos();
                    // The audit call is not awaited; LogExceptions handles any failure so it does
                    // not interrupt the screen.
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroSolicitarCita).LogExceptions();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private IMvxAsyncCommand? _nuevaConversacionPrincipalCommand;
        public IMvxAsyncCommand NuevaConversacionPrincipalCommand => _nuevaConversacionPrincipalCommand ??= new MvxAsyncCommand(ExecuteNuevaConversacionPrincipalCommand);

        private async Task ExecuteNuevaConversacionPrincipalCommand()
        {
            try
            {
                // An empty Guid means no conversation was created, so nothing else happens;
                // otherwise the chat opens as a new active conversation tied to the principal
                // gestor's Nif, which is null when there is no principal gestor.
                GuidViewModelResult? result = await _navigationService.Navigate<MiGestorConversacionesCrearViewModel, GuidViewModelResult>();

                if (result != null)
                {
                    if (result.Result != Guid.Empty)
                    {
                        MiGestorConversacionesChatViewModelArgs args = new MiGestorConversacionesChatViewModelArgs
                        {
                            IdConversacion = result.Result,
                            ConversacionActiva = true,
                            EsNuevaConversacion = true,
                            IdGestorSeleccionado = Contacto.GestorPrincipal?.Nif
                        };
                        await _navigationService.Navigate<MiGestorConversacionesChatViewModel, MiGestorConversacionesChatViewModelArgs>(args);
                        Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroCrearConversacion).LogExceptions();
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private IMvxAsyncCommand<MiGestorCitaListItemViewModel>? _abrirEnlaceVideollamamadaCommand;
        public IMvxAsyncCommand<MiGestorCitaListItemViewModel> AbrirEnlaceVideollamamadaCommand => _abrirEnlaceVideollamamadaCommand ??= new MvxAsyncCommand<MiGestorCitaListItemViewModel>((MiGestorCitaListItemViewModel opcion) => ExecuteAbrirEnlaceVideollamamadaCommand(opcion), (MiGestorCitaListItemViewModel opcion) => CanExecuteAbrirEnlaceVideollamamadaCommand(opcion), true);

        /// <summary>
        /// Does nothing when the item has no link; otherwise hands the link to Navigate as an
        /// external web action.
        /// </summary>
        private async Task ExecuteAbrirEnlaceVideollamamadaCommand(MiGestorCitaListItemViewModel opcion)
        {
            if (!string.IsNullOrEmpty(opcion.EnlaceVideollamada))
            {
                Navigate(string.Empty, TipoAccion.ExternalWeb, opcion.EnlaceVideollamada);
            }
        }

        private bool CanExecuteAbrirEnlaceVideollamamadaCommand(MiGestorCitaListItemViewModel opcion)
        {
            return opcion != null;
        }

        /// <summary>
        /// The two tab flags are set together by the tab commands; each setter raises
        /// CanExecuteChanged so the already active tab's command is disabled.
        /// </summary>
        private bool _proximasSeleccionado;
        public bool ProximasSeleccionado
        {
            get => _proximasSeleccionado;
            set
            {
                SetProperty(ref _proximasSeleccionado, value);
                SeleccionarTabProximasCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _pasadasSeleccionado;
        public bool PasadasSeleccionado
        {
            get => _pasadasSeleccionado;
            set
            {
                SetProperty(ref _pasadasSeleccionado, value);
                SeleccionarTabPasadasCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _seleccionarTabProximasCommand;
        public IMvxAsyncCommand SeleccionarTabProximasCommand => _seleccionarTabProximasCommand ??= new MvxAsyncCommand(ExecuteSeleccionarTabProximasCommand, CanExecuteSeleccionarTabProximasCommand);

        /// <summary>
        /// Sets the flags before anything else because LoadCitas and UpdateNoData read
        /// ProximasSeleccionado; the filter model and chips are reset and the panel hidden so no
        /// filter carries over between tabs.
        /// </summary>
        private async Task ExecuteSeleccionarTabProximasCommand()
        {
            try
            {
                if (!ProximasSeleccionado)
                {
                    ProximasSeleccionado = true;
                    PasadasSeleccionado = false;
                    FiltroActual = CrearFiltroPorDefecto();
                    FiltrosAplicados = new ObservableCollection<KeyValueString>();
                    FiltrosVisible = false;
                    await LoadCitas();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroConsultarProximasCitas).LogExceptions();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarTabProximasCommand()
        {
            return !ProximasSeleccionado;
        }

        private IMvxAsyncCommand? _seleccionarTabPasadasCommand;
        public IMvxAsyncCommand SeleccionarTabPasadasCommand => _seleccionarTabPasadasCommand ??= new MvxAsyncCommand(ExecuteSeleccionarTabPasadasCommand, CanExecuteSeleccionarTabPasadasCommand);

        /// <summary>
        /// Same sequence as the upcoming tab with the flags swapped; LoadCitas then asks for past
        /// appointments and marks every item as past.
        /// </summary>
        private async Task ExecuteSeleccionarTabPasadasCommand()
        {
            try
            {
                if (!PasadasSeleccionado)
                {
                    PasadasSeleccionado = true;
                    ProximasSeleccionado = false;
                    FiltroActual = CrearFiltroPorDefecto();
                    FiltrosAplicados = new ObservableCollection<KeyValueString>();
                    FiltrosVisible = false;
                    await LoadCitas();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroConsultarCitasPasadas).LogExceptions();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarTabPasadasCommand()
        {
            return !PasadasSeleccionado;
        }

        private IMvxAsyncCommand<MiGestorCitaListItemViewModel>? _anadirACalendarioCommand;
        /// <summary>
        /// Private, so it is reachable only through the items LoadCitas and CargarMasCitas build
        /// while the upcoming tab is active.
        /// </summary>
        private IMvxAsyncCommand<MiGestorCitaListItemViewModel> AnadirACalendarioCommand => _anadirACalendarioCommand ??= new MvxAsyncCommand<MiGestorCitaListItemViewModel>(ExecuteAnadirACalendarioCommand, CanExecuteAnadirACalendarioCommand);

        private async Task ExecuteAnadirACalendarioCommand(MiGestorCitaListItemViewModel cita)
        {
            try
            {
                ICalendarService service = Mvx.IoCProvider.Resolve<ICalendarService>();
                CalendarEvent calendarEvent = new CalendarEvent()
                {
                    Titulo = cita.Asunto,
                    Descripcion = cita.Tema,
                    EmailContacto = cita.EmailGestor,
                    TelefonoContacto = cita.Telefono
                };
                // Without an address the location is the literal "Telefono". A missing date starts
                // the event now; either way it lasts 30 minutes, so an appointment at 10:00
                // becomes 10:00 to 10:30.
                calendarEvent.Lugar = !string.IsNullOrEmpty(cita.Direccion) ? cita.Direccion : "Telefono";
                calendarEvent.FechaInicio = cita.Fecha ?? DateTime.Now;
                calendarEvent.FechaFin = cita.Fecha?.AddMinutes(30) ?? DateTime.Now.AddMinutes(30);

                await service.AddToCalendar(calendarEvent);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteAnadirACalendarioCommand(MiGestorCitaListItemViewModel cita)
        {
            return cita != null;
        }

        private IMvxAsyncCommand<MiGestorCitaListItemViewModel>? _eliminarCitaCommand;
        public IMvxAsyncCommand<MiGestorCitaListItemViewModel> EliminarCitaCommand => _eliminarCitaCommand ??= new MvxAsyncCommand<MiGestorCitaListItemViewModel>(ExecuteEliminarCitaCommand, CanExecuteEliminarCitaCommand);

        /// <summary>
        /// Deletes only after the user confirms. The manager's boolean decides between reloading
        /// the list and header or showing a failure alert; the finally block clears IsBusy on every
        /// path, including when the user declines.
        /// </summary>
        private async Task ExecuteEliminarCitaCommand(MiGestorCitaListItemViewModel cita)
        {
            try
            {
                bool eliminar = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("ConfirmarEliminarCitaDescripcion"),
                                                                              GetLocalizedText("ConfirmarEliminarCitaTitulo"),
                                                                              GetLocalizedSharedText("Si"),
                                                                              GetLocalizedSharedText("No"));

                if (eliminar)
                {
                    IsBusy = true;
                    if (await _miGestorManager.EliminarCita(cita.Id))
                    {
                        Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MiGestorCitas_CitaEliminada).LogExceptions();

                        await LoadCitas();
                        await InicializarDatos();
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("CitaNoEliminada"), GetLocalizedText("CitaNoEliminadaTitulo"), GetLocalizedSharedText("Ok"));
                    }
                }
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

        private bool CanExecuteEliminarCitaCommand(MiGestorCitaListItemViewModel cita)
        {
            return cita != null;
        }

        private IMvxAsyncCommand<MiGestorInfoContactoListItemView>? _seleccionarGestorCommand;
        public IMvxAsyncCommand<MiGestorInfoContactoListItemView> SeleccionarGestorCommand => _seleccionarGestorCommand ??= new MvxAsyncCommand<MiGestorInfoContactoListItemView>((MiGestorInfoContactoListItemView opcion) => ExecuteSeleccionarGestorCommand(opcion), (MiGestorInfoContactoListItemView opcion) => CanExecuteSeleccionarGestorCommand(opcion));

        /// <summary>
        /// For contacts that are not business gestors the manager is told of the new active gestor
        /// first, so the following header and list loads use it. Filters are reset as in a tab
        /// switch, and InicializarDatos runs before LoadCitas.
        /// </summary>
        private async Task ExecuteSeleccionarGestorCommand(MiGestorInfoContactoListItemView opcion)
        {
            try
            {
                IsBusy = true;

                if (Contacto != null && !Contacto.EsGestorNegocio)
                {
                    await _miGestorManager.SeleccionarGestorActivo(opcion.Nif);
                }

                Contacto.GestorSeleccionado = opcion;
                FiltroActual = CrearFiltroPorDefecto();
                FiltrosAplicados = new ObservableCollection<KeyValueString>();
                FiltrosVisible = false;
                await InicializarDatos();
                await LoadCitas();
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

        /// <summary>
        /// Disabled for a null item and for the gestor whose Nif matches Contacto's current
        /// GestorSeleccionado.
        /// </summary>
        private bool CanExecuteSeleccionarGestorCommand(MiGestorInfoContactoListItemView opcion)
        {
            return opcion != null && opcion.Nif != Contacto?.GestorSeleccionado?.Nif;
        }

        private bool _TieneGestorAsignado;
        public bool TieneGestorAsignado
        {
            get => _TieneGestorAsignado;
            set => SetProperty(ref _TieneGestorAsignado, value);
        }

        #endregion Propiedades

        #region Constructor

        /// <summary>
        /// The manager is resolved from the MvvmCross IoC container when the view model is
        /// constructed, so it must be registered by then.
        /// </summary>
        public MiGestorCitasViewModel()
        {
            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
        }

        #endregion Constructor

        #region Metodos

        /// <summary>
        /// Order matters here: the topic list must be in _temas before the upcoming-tab command
        /// runs LoadCitas, which looks up each appointment's topic in it. The upcoming tab is not
        /// selected yet, so the command goes on to load the list.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await InicializarDatos();

                _temas = _miGestorManager.Temas();

                await SeleccionarTabProximasCommand.ExecuteAsync();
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
        /// Starts the pending-messages, gestor-list and next-appointment requests together and
        /// waits for all three, so awaiting each task afterwards only reads a finished result. The
        /// active gestor's details are fetched next, because the status request needs its Nif.
        /// </summary>
        private async Task InicializarDatos()
        {
            var taskMensajesPendientes = _miGestorManager.ObtenerMensajesPendientes();
            var taskListadoGestores = _miGestorManager.ObtenerGestores();
            var taskProximaCita = _miGestorManager.ProximaCita();

            await Task.WhenAll(taskMensajesPendientes, taskListadoGestores, taskProximaCita);

            var proximaCita = await taskProximaCita;
            var listadoGestores = await taskListadoGestores;
            var mensajesPendientes = await taskMensajesPendientes;

            var detalleGestorSeleccionado = await _miGestorManager.DatosGestorActivo();
            EstadoGestor estadoGestor = null;
            // A failed status request leaves estadoGestor null, and the header is then built
            // without any availability message.
            try
            {
                estadoGestor = await _miGestorManager.ObtenerEstadoGestor(detalleGestorSeleccionado.Nif);
            }
            catch (Exception ex)
            {
                //ignoramos la excepción para que no se rompa la pantalla si no tenemos datos de estado del gestor
            }

            // True only for a non-empty gestor list; false hides appointments in the header and
            // skips the contact panel, replacing the header message with the "SinGestorDisponible"
            // text.
            TieneGestorAsignado = listadoGestores?.Gestores != null && listadoGestores.Gestores.Any();

            if (TieneGestorAsignado)
            {
                CargarCabecera(mensajesPendientes, proximaCita, estadoGestor);
                await CargarPanelGestores(listadoGestores.Gestores, detalleGestorSeleccionado);
            }
            else
            {
                Cabecera = new MiGestorCabeceraComunViewModel { MensajesSinLeer = mensajesPendientes.ToString(), ProximasCitas = proximaCita, MensajeDeGestor = GetLocalizedText("SinGestorDisponible"), CitasVisibles = TieneGestorAsignado };
            }
        }

        /// <summary>
        /// A message is set only when the gestor is marked NoDisponible, using the gestor's own
        /// text or, when that is empty, the localized "GestorNoDisponible" text; for any other
        /// status MensajeDeGestor stays null.
        /// </summary>
        private void CargarCabecera(int mensajesPendientes, DateTime? proximaCita, EstadoGestor? estadoGestor)
        {
            string mensajeCabecera = null;
            if (estadoGestor != null && estadoGestor.Disponibilidad == TipoDisponibilidadEnum.NoDisponible)
            {
                mensajeCabecera = string.IsNullOrEmpty(estadoGestor.Mensaje) ? GetLocalizedText("GestorNoDisponible") : estadoGestor.Mensaje;
            }
            Cabecera = new MiGestorCabeceraComunViewModel { MensajesSinLeer = mensajesPendientes.ToString(), ProximasCitas = proximaCita, MensajeDeGestor = mensajeCabecera, CitasVisibles = TieneGestorAsignado };
        }

        /// <summary>
        /// Business users get a panel with no gestor list and a principal gestor fetched
        /// separately, left unset when that call returns null. Other users get one entry per gestor
        /// in the list, with the principal set to the entry whose Nif matches the active gestor, or
        /// null when none matches.
        /// </summary>
        private async Task CargarPanelGestores(IEnumerable<Gestorv2> listadoGestores, Gestorv2 detalleGestorSeleccionado)
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
            {
                Contacto = new MiGestorContactoViewModel
                {
                    EsGestorNegocio = true,
                    NuevaCitaPrincipalCommand = NuevaCitaCommand,
                    NuevaConversacionPrincipalCommand = NuevaConversacionPrincipalCommand
                };
                MiGestorInfoContactoListItemView gestor = await _miGestorManager.ObtenerGestorPrincipalNegocio();
                if (gestor != null)
                {
                    Contacto.GestorPrincipal = gestor;
                }
            }
            else
            {
                List<MiGestorInfoContactoListItemView> gestores = listadoGestores.Select(x => new MiGestorInfoContactoListItemView
                {
                    Nombre = x.Nombre,
                    Rol = GetLocalizedText("Gestor"),
                    Telefono = x.Telefono,
                    Nif = x.Nif,
                    Email = x.Email,
                    Foto = x.Foto
                }).ToList();

                Contacto = new MiGestorContactoViewModel
                {
                    Nombre = detalleGestorSeleccionado.Nombre,
                    Telefono = detalleGestorSeleccionado.Telefono,
                    Email = detalleGestorSeleccionado.Email,
                    Rol = GetLocalizedText("Gestor"),
                    Foto = detalleGestorSeleccionado.Foto,
                    Gestores = gestores.ToList(),
                    SeleccionarGestorCommand = SeleccionarGestorCommand,
                    NuevaCitaPrincipalCommand = NuevaCitaCommand,
                    NuevaConversacionPrincipalCommand = NuevaConversacionPrincipalCommand,
                    GestorPrincipal = gestores.FirstOrDefault(x => x.Nif == detalleGestorSeleccionado.Nif)
                };
            }
        }

        /// <summary>
        /// Fetches the first page for the active tab and applied chips (offset argument -1, whereas
        /// CargarMasCitas passes the current count) and maps each appointment to a list item. Every
        /// appointment must have a Fecha, since its day, weekday and month are read from
        /// Fecha.Value.
        /// </summary>
        private async Task LoadCitas()
        {
            try
            {
                IsBusy = true;

                ObtenerCitasResponse citasResponse = await _miGestorManager.LoadCitas(ProximasSeleccionado, FiltrosAplicados, -1);

                List<MiGestorCitaListItemViewModel> citas = new List<MiGestorCitaListItemViewModel>();
                foreach (var cita in citasResponse.Citas)
                {
                    MiGestorCitaListItemViewModel citaModel = new MiGestorCitaListItemViewModel
                    {
                        Id = cita.Id,
                        Dia = cita.Fecha.Value.Day,
                        DiaSemana = cita.Fecha.Value.ToString("dddd", CultureConfiguration.EsES),
                        Mes = cita.Fecha.Value.ToString("MMMM", CultureConfiguration.EsES),
                        Asunto = cita.Asunto,
                        Direccion = cita.IdTipoCita == "01" ? GetLocalizedText("Telefonica") : cita.Direccion,
                        EsVideoLlamada = (cita.IdTipoCita == "03"),
                        Hora = cita.HoraCita,
                        Creador = cita.Creador,
                        Telefono = cita.Telefono,
                        EmailGestor = cita.EmailGestor,
                        EnlaceVideollamada = cita.EnlaceVideoLlamada,
                        Fecha = cita.Fecha,
                        Destinatario = cita.CreadaPorGestor ? cita.PersonaContacto : cita.NombreGestor,
                        MostrarMenuCommand = MostrarSubmenuCommand,
                        AbrirEnlaceVideollamamadaCommand = AbrirEnlaceVideollamamadaCommand
                    };

                    // A topic that is not in _temas yields a default pair whose Key is null, so
                    // the item shows the localized "NoDisponible" text instead.
                    var temaPara = _temas.FirstOrDefault(t => t.Key == cita.IdTema);
                    citaModel.Tema = temaPara.Key != default ? temaPara.Value : GetLocalizedText("NoDisponible");

                    citas.Add(citaModel);
                }

                // Only upcoming items get the calendar and delete commands; past items are flagged
                // EsCitaPasada and get neither.
                if (ProximasSeleccionado)
                {
                    citas.ForEach(x =>
                    {
                        x.AnadirACalendarioCommand = AnadirACalendarioCommand;
                        x.EliminarCitaCommand = EliminarCitaCommand;
                        x.EsCitaPasada = false;
                    });
                }
                else
                {
                    citas.ForEach(x =>
                    {
                        x.EsCitaPasada = true;
                    });
                }

                // PermitirPaginacion is set before Citas, so the paging command's state is up to
                // date when the list change is raised.
                PermitirPaginacion = citasResponse.VerMas;

                Citas = citas.ToList();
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
        /// Requests the next page using the number of items already shown as the offset, so with 10
        /// items loaded it passes 10, and appends the results to the current list. It uses
        /// IsBusyCargarMas instead of IsBusy so only the load-more indicator shows.
        /// </summary>
        private async Task CargarMasCitas()
        {
            try
            {
                IsBusyCargarMas = true;

                ObtenerCitasResponse citasResponse = await _miGestorManager.LoadCitas(ProximasSeleccionado, FiltrosAplicados, Citas.Count);

                // This refers to the list already in Citas, so the items are added to it in place.
                IList<MiGestorCitaListItemViewModel> citas = Citas;
                foreach (var cita in citasResponse.Citas)
                {
                    MiGestorCitaListItemViewModel citaModel = new MiGestorCitaListItemViewModel
                    {
                        Id = cita.Id,
                        Dia = cita.Fecha.Value.Day,
                        DiaSemana = cita.Fecha.Value.ToString("dddd", CultureConfiguration.EsES),
                        Mes = cita.Fecha.Value.ToString("MMMM", CultureConfiguration.EsES),
                        Asunto = cita.Asunto,
                        Direccion = cita.IdTipoCita == "01" ? GetLocalizedText("Telefonica") : cita.Direccion,
                        EsVideoLlamada = (cita.IdTipoCita == "03"),
                        Hora = cita.HoraCita,
                        Creador = cita.Creador,
                        Telefono = cita.Telefono,
                        EmailGestor = cita.EmailGestor,
                        EnlaceVideollamada = cita.EnlaceVideoLlamada,
                        Fecha = cita.Fecha,
                        Destinatario = cita.CreadaPorGestor ? cita.PersonaContacto : cita.NombreGestor,
                        MostrarMenuCommand = MostrarSubmenuCommand,
                        AbrirEnlaceVideollamamadaCommand = AbrirEnlaceVideollamamadaCommand
                    };

                    var temaPara = _temas.FirstOrDefault(t => t.Key == cita.IdTema);
                    citaModel.Tema = temaPara.Key != default ? temaPara.Value : GetLocalizedText("NoDisponible");

                    citas.Add(citaModel);
                }

                if (ProximasSeleccionado)
                {
                    citas.ForEach(x =>
                    {
                        x.AnadirACalendarioCommand = AnadirACalendarioCommand;
                        x.EliminarCitaCommand = EliminarCitaCommand;
                        x.EsCitaPasada = false;
                    });
                }
                else
                {
                    citas.ForEach(x =>
                    {
                        x.EsCitaPasada = true;
                    });
                }

                PermitirPaginacion = citasResponse.VerMas;

                // Assigning a copy gives Citas a new reference, so SetProperty sees a change and
                // notifies the view and runs UpdateNoData.
                Citas = citas.ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusyCargarMas = false;
            }
        }

        /// <summary>
        /// A null or empty list picks the no-data text for the active tab, and any item clears it.
        /// </summary>
        private void UpdateNoData()
        {
            if (Citas?.Any() == true)
            {
                NoDataStr = null;
            }
            else
            {
                if (ProximasSeleccionado)
                {
                    NoDataStr = GetLocalizedText("NoDataProximas");
                }
                else
                {
                    NoDataStr = GetLocalizedText("NoDataPasada");
                }
            }
        }
        #endregion Metodos
    }
    #endregion MiGestorCitasViewModel
}
