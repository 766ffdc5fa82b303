/*
 * Drives the screen that lists a customer's conversations with their assigned managers and the
 * header and manager panel above that list. Initialize loads manager data first, because that load
 * sets TieneGestorAsignado. It then opens the active or the archived tab, and the tab fills
 * Conversaciones. With a manager assigned, it also subscribes to refresh messages and, outside
 * demo mode, opens a SignalR connection. Refresh messages and pushed SignalR messages both rerun
 * InicializarDatos and LoadConversaciones. Tab, filter and manager commands share
 * ActivasSeleccionado, FiltrosAplicados and Conversaciones, and PreviewConversaciones reads all
 * three for each first page and each further page.
 */
using System.Collections.ObjectModel;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Gets its services from the MvvmCross IoC container, not through constructor parameters.
    /// Keeps its state as bindable properties, and changes to that state run through commands and
    /// the data-loading methods at the end of the class.
    /// </summary>
    public class MiGestorConversacionesViewModel : BaseViewModel<BaseViewModelArgs>
    {

        /// <summary>
        /// Source of the manager list, pending-message count, next appointment, manager status and
        /// conversation pages. Also sends the SignalR connection id to InsertarConexion.
        /// </summary>
        private readonly IMiGestorManager _miGestorManager;
        /// <summary>
        /// Opens and closes the socket and raises OnReceiveMessage. The handler is attached in
        /// ViewAppeared and detached in ViewDestroy.
        /// </summary>
        private readonly IMuroSignalRService _muroSignalRService;
        /// <summary>
        /// Used only to clear one named private cache entry before a reload caused by a pushed
        /// message.
        /// </summary>
        private readonly ICacheService _cacheService;

        //Carga de datos combos
        private ObtenerGestoresv2Response listadoGestores;

        /// <summary>
        /// Token from the refresh subscription made in Initialize. It stays null when no manager is
        /// assigned. A finishing ViewDestroy disposes it, which ends the subscription.
        /// </summary>
        private MvxSubscriptionToken tokenRefresco;

        /// <summary>
        /// Resolves all three services from Mvx.IoCProvider. The resolve throws if a service isn't
        /// registered, so the view model can't be built without them.
        /// </summary>
        public MiGestorConversacionesViewModel()
        {
            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
            _muroSignalRService = Mvx.IoCProvider.Resolve<IMuroSignalRService>();
            _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        }

        /// <summary>
        /// The order of steps matters. InicializarDatos has to finish before TieneGestorAsignado is
        /// read, and the tab command can run its body because both tab flags start false. IsBusy is
        /// true for the whole sequence and is reset in finally, even on error.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Fills Cabecera and, with a manager assigned, Contacto. The tab load below needs
                // Contacto for new conversations and for choosing a conversation.
                await InicializarDatos();

                if (TieneGestorAsignado)
                {
                    //Cargamos lista de conversaciones activas
                    await SeleccionarTabActivasCommand.ExecuteAsync();
                    // Subscribes only on the branch with a manager assigned. A customer without
                    // one never reloads from refresh messages.
                    tokenRefresco = _messenger.Subscribe<MiGestorRefrescoConversacionesRequestedMessage>(OnRefrescarListadoRequested);
                    // This inner try keeps a socket failure from reaching the outer catch. The
                    // error is only logged, and the list loaded just above stays usable.
                    try
                    {
                        // Demo mode skips the socket completely, so no live updates arrive and no
                        // connection id is sent.
                        if (!ApiSettings.ModoDemoActivo)
                        {
                            //Abrimos comunicacion via WebSocket con ServidorSIgnal
                            await IniciarComunicacionSignalR();
                        }
                    }
                    catch (Exception)
                    {
                        //Error abriendo WebSocket continuamos funcinalidad
                        _log.LogError("ERROR AL INICIALIZAR CONEXION CON SIGNALR");
                    }
                }
                else
                {
                    //Si no tiene gestor asignado redirigimos a listado de archivadas
                    await SeleccionarTabArchivadasCommand.ExecuteAsync();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the data load or the tab load ends here. The finally block still
                // clears IsBusy.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Must be async void to match the messenger's callback signature. All exceptions are
        /// caught inside, because an exception that escaped an async void method would not reach
        /// any awaiting caller.
        /// </summary>
        private async void OnRefrescarListadoRequested(MiGestorRefrescoConversacionesRequestedMessage msg)
        {
            try
            {
                // Rebuilds the header and manager panel first, and then reloads the first page
                // with the current tab and filter chips.
                await InicializarDatos();
                await LoadConversaciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps at most one copy attached when the view
        /// appears several times. Removing a delegate that isn't attached does nothing.
        /// </summary>
        public override void ViewAppeared()
        {
            base.ViewAppeared();
            _muroSignalRService.OnReceiveMessage -= _muroSignalRService_OnReceiveMessage;
            _muroSignalRService.OnReceiveMessage += _muroSignalRService_OnReceiveMessage;
        }

        /// <summary>
        /// Runs for each message the socket pushes. Like the refresh handler it is async void and
        /// catches everything, so one bad reload doesn't end the subscription.
        /// </summary>
        private async void _muroSignalRService_OnReceiveMessage(object? sender, MuroReceiveMessage e)
        {
            try
            {
                // Clears the cached private entry under that name before InicializarDatos runs
                // again. Because each call is awaited, the clear finishes before the reload
                // starts.
                await _cacheService.ClearPrivateData("mi_gestor_mensajes_pendientes.txt");
                await InicializarDatos();
                await LoadConversaciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Only on a finishing view is the socket closed and the refresh subscription released;
            // a non-final destroy keeps both. The pushed-message handler is released on every
            // destroy and attached again by ViewAppeared.
            _muroSignalRService.OnReceiveMessage -= _muroSignalRService_OnReceiveMessage;
            if (viewFinishing)
            {
                _muroSignalRService?.CerrarConexion();
                tokenRefresco?.Dispose();
            }
            // The base class runs its own teardown after the handler and the subscription are
            // released.
            base.ViewDestroy(viewFinishing);
        }



        #region PublicProperties 

        /// <summary>
        /// Cabecera is replaced as a whole object each time it is loaded, so bindings see one
        /// change notification from SetProperty and no field-by-field updates.
        /// </summary>
        private MiGestorCabeceraComunViewModel _cabecera;
        public MiGestorCabeceraComunViewModel Cabecera
        {
            get => _cabecera;
            set => SetProperty(ref _cabecera, value);
        }

        /// <summary>
        /// Replaced by each CargarPanelGestores call, so any reference to an older Contacto is
        /// stale after a reload.
        /// </summary>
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

        /// <summary>
        /// Each command is created on first access through ??= and then cached. Bindings therefore
        /// always get the same instance.
        /// </summary>
        private IMvxAsyncCommand _mostrarMenuCommand;
        public IMvxAsyncCommand MostrarMenuCommand => _mostrarMenuCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteMostrarMenuCommand();
        });

        /// <summary>
        /// Toggles the menu. The navigation commands below collapse it before they leave the
        /// screen.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {
                MenuExpanded = !MenuExpanded;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _irACitasCommand;
        public IMvxAsyncCommand IrACitasCommand => _irACitasCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteIrACitasCommand();
        });

        private async Task ExecuteIrACitasCommand()
        {
            try
            {
                // Sets MenuExpanded to false before navigating, so the menu is collapsed when the
                // user comes back.
                MenuExpanded = false;
                await _navigationService.Navigate<MiGestorCitasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _nuevaCitaPrincipalCommand;
        public IMvxAsyncCommand NuevaCitaPrincipalCommand => _nuevaCitaPrincipalCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteNuevaCitaPrincipalCommand();
        });

        private async Task ExecuteNuevaCitaPrincipalCommand()
        {
            try
            {
                // Passes an empty string when Contacto, its GestorPrincipal or the email is null,
                // so the appointment screen always gets a non-null EmailGestor.
                await _navigationService.Navigate<MiGestorCitasCrearViewModel, MiGestorCitasCrearViewModelArgs>(new MiGestorCitasCrearViewModelArgs { EmailGestor = Contacto?.GestorPrincipal?.Email ?? "" });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _irADocumentosCommand;
        public IMvxAsyncCommand IrADocumentosCommand => _irADocumentosCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteIrADocumentosCommand();
        });

        private async Task ExecuteIrADocumentosCommand()
        {
            try
            {
                MenuExpanded = false;
                await _navigationService.Navigate<MiGestorDocumentosCompartidosViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Created lazily by MostrarFiltrosCommand, then replaced with a new default on each tab
        /// switch, manager change or new conversation, so field values don't carry across those
        /// changes.
        /// </summary>
        private MiGestorConversacionesFiltroViewModel _filtroActual;
        public MiGestorConversacionesFiltroViewModel FiltroActual
        {
            get => _filtroActual;
            set => SetProperty(ref _filtroActual, value);
        }

        private bool _filtrosVisible;
        public bool FiltrosVisible
        {
            get => _filtrosVisible;
            set => SetProperty(ref _filtrosVisible, value);
        }

        /// <summary>
        /// The filter chips shown to the user. This same collection is the filter argument sent to
        /// PreviewConversaciones. The Key of each chip tells ExecuteEliminarFiltroCommand which
        /// FiltroActual field to clear.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        private IMvxAsyncCommand _mostrarFiltrosCommand;
        public IMvxAsyncCommand MostrarFiltrosCommand => _mostrarFiltrosCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteMostrarFiltrosCommand();
        });

        /// <summary>
        /// Showing or hiding the panel keeps the FiltroActual that already exists. A default filter
        /// is built only the first time, when none exists yet.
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
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Builds the topic list with the placeholder entry from GenerarListadoConValorPorDefecto.
        /// It passes this view model's FiltrarCommand, so applying the filter from the panel runs
        /// ExecuteFiltrarCommand here.
        /// </summary>
        private MiGestorConversacionesFiltroViewModel CrearFiltroPorDefecto()
        {
            return new MiGestorConversacionesFiltroViewModel
            {
                Temas = GenerarListadoConValorPorDefecto(_miGestorManager.Temas(), GetLocalizedText("Tema")),
                FiltrarCommand = FiltrarCommand
            };
        }

        /// <summary>
        /// Enabled only while FiltroActual exists and reports Valido. What Valido checks is decided
        /// by the filter view model.
        /// </summary>
        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteFiltrarCommand();
        }, () =>
        {
            return CanExecuteFiltrarCommand();
        });

        /// <summary>
        /// Builds the chip collection again from nothing on each run, so fields cleared in the
        /// panel lose their chips. Example: subject "recibo" with MesActual ticked gives two chips,
        /// Asunto then MesActual, in the order of the checks below.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                FiltrosAplicados = new ObservableCollection<KeyValueString>();
                // Dereferences FiltroActual directly and counts on the CanExecute rule that it is
                // set.
                if (!string.IsNullOrEmpty(FiltroActual.Asunto))
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = nameof(FiltroActual.Asunto), Value = FiltroActual.Asunto });
                }
                if (FiltroActual.TemaSeleccionado != null)
                {
                    // The key "0" is the placeholder that GenerarListadoConValorPorDefecto adds on
                    // non-iOS platforms. Choosing it means no topic, so no chip is added.
                    if (FiltroActual.TemaSeleccionado.Value.Key != "0")
                    {
                        FiltrosAplicados.Add(new KeyValueString { Key = "Tema", Value = FiltroActual.TemaSeleccionado.Value.Value });
                    }
                }
                // The keys "FechaInicio" and "FechaFin" equal nameof of the matching properties,
                // which the removal switch uses as case labels. Renaming a property without
                // updating these keys would stop its chip from being removable.
                if (FiltroActual.FechaInicio != null)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "FechaInicio", Value = GetLocalizedText("Desde") + " " + FiltroActual.FechaInicio.Value.ToString("dd/MM/yyyy") });
                }
                if (FiltroActual.FechaFin != null)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "FechaFin", Value = GetLocalizedText("Hasta") + " " + FiltroActual.FechaFin.Value.ToString("dd/MM/yyyy") });
                }

                // The period chips show fixed Spanish labels and not localized text. Only their
                // Key is matched when a chip is removed.
                if (FiltroActual.MesActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "MesActual", Value = "Mes actual" });
                }
                if (FiltroActual.MesAnteriorSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "MesAnterior", Value = "Mes anterior" });
                }
                if (FiltroActual.Ultimos90DiasSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "Ultimos90Dias", Value = "Últimos 90 días" });
                }
                if (FiltroActual.AnioActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString { Key = "AnioActual", Value = "Año actual" });
                }
                // Reloads the first page with the new chips. CargarMasConversaciones later passes
                // the same chips for the pages after it.
                await LoadConversaciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFiltrarCommand()
        {
            return FiltroActual != null && FiltroActual.Valido;
        }

        private IMvxCommand _eliminarFiltroCommand;
        /// <summary>
        /// A synchronous MvxCommand with an async lambda, so the command doesn't wait for the
        /// reload. Errors are caught inside ExecuteEliminarFiltroCommand.
        /// </summary>
        public IMvxCommand EliminarFiltroCommand => _eliminarFiltroCommand ??= new MvxCommand<KeyValueString>(async (KeyValueString filtro) =>
        {
            await ExecuteEliminarFiltroCommand(filtro);
        });

        /// <summary>
        /// Each case clears one FiltroActual field and removes the chip with the same key. Any
        /// other key removes nothing but still reloads. When no chip matches, FirstOrDefault gives
        /// null and Remove just returns false.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
        {
            try
            {
                switch (filtro.Key)
                {
                    case nameof(FiltroActual.Asunto):
                        FiltroActual.Asunto = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == nameof(FiltroActual.Asunto)));
                        break;
                    case "Tema":
                        // On Android the topic goes back to the first dictionary entry, which is
                        // the "0" placeholder added first. Elsewhere the selection is cleared to
                        // null.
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
                    case nameof(FiltroActual.FechaInicio):
                        FiltroActual.FechaInicio = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == nameof(FiltroActual.FechaInicio)));
                        break;
                    case nameof(FiltroActual.FechaFin):
                        FiltroActual.FechaFin = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == nameof(FiltroActual.FechaFin)));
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
                }
                // Reloads after each removal, using the chips that remain in FiltrosAplicados.
                await LoadConversaciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Each assignment runs UpdateNoData with the current tab and chips. This keeps the
        /// empty-list message in step with every full load and every appended page.
        /// </summary>
        private IList<MiGestorConversacionListItemViewModel> _conversaciones;
        public IList<MiGestorConversacionListItemViewModel> Conversaciones
        {
            get => _conversaciones;
            set
            {
                SetProperty(ref _conversaciones, value);
                UpdateNoData();
            }
        }

        /// <summary>
        /// A separate busy flag for loading more pages, so that appending doesn't show the
        /// full-screen IsBusy indicator.
        /// </summary>
        private bool _isBusyCargarMas;
        public bool IsBusyCargarMas
        {
            get => _isBusyCargarMas;
            set => SetProperty(ref _isBusyCargarMas, value);
        }

        private bool _permitirPaginacion;

        /// <summary>
        /// Raises CanExecuteChanged on the load-more command, so the command is enabled exactly
        /// when the last response set VerMas.
        /// </summary>
        public bool PermitirPaginacion
        {
            get => _permitirPaginacion;
            set
            {
                SetProperty(ref _permitirPaginacion, value);
                CargarMasConversacionesCommand.RaiseCanExecuteChanged();
            }

        }

        private IMvxAsyncCommand _cargarMasConversacionesCommand;
        public IMvxAsyncCommand CargarMasConversacionesCommand => _cargarMasConversacionesCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteCargarMasConversacionesCommand();
        }, () =>
        {
            return CanExecuteCargarMasConversacionesCommand();
        });

        /// <summary>
        /// Wraps CargarMasConversaciones in the shared error handler. CargarMasConversaciones
        /// already catches its own errors.
        /// </summary>
        private async Task ExecuteCargarMasConversacionesCommand()
        {
            try
            {
                await CargarMasConversaciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCargarMasConversacionesCommand()
        {
            return PermitirPaginacion;
        }

        private IMvxAsyncCommand _nuevaConversacionCommand;
        public IMvxAsyncCommand NuevaConversacionCommand => _nuevaConversacionCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteNuevaConversacionCommand();
        });

        /// <summary>
        /// A null result or Guid.Empty from the create screen means no conversation was created,
        /// and nothing else happens. Otherwise the new chat opens. When the chat navigation
        /// returns, the screen changes to the active tab with default filters and reloads, because
        /// a new conversation starts out active.
        /// </summary>
        private async Task ExecuteNuevaConversacionCommand()
        {
            try
            {
                var result = await _navigationService.Navigate<MiGestorConversacionesCrearViewModel, GuidViewModelResult>();

                if (result != null)
                {
                    if (result.Result != Guid.Empty)
                    {
                        //Creamos conversacion
                        var args = new MiGestorConversacionesChatViewModelArgs
                        {
                            IdConversacion = result.Result,
                            ConversacionActiva = true,
                            EsNuevaConversacion = true,
                            IdGestorSeleccionado = Contacto.GestorSeleccionado.Nif
                        };

                        // Awaited, so the tab reset and reload below run only after the chat
                        // navigation completes.
                        await _navigationService.Navigate<MiGestorConversacionesChatViewModel, MiGestorConversacionesChatViewModelArgs>(args);
                        // The audit task isn't awaited, so the reset doesn't wait for it.
                        // LogExceptions is chained onto the returned task.
                        Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroCrearConversacion, null)
                            .LogExceptions();
                        // Sets both tab flags directly and doesn't run the tab command. That
                        // command would skip its body whenever Activas was already selected, and
                        // the single reload below covers both cases.
                        ArchivadasSeleccionado = false;
                        ActivasSeleccionado = true;
                        FiltroActual = CrearFiltroPorDefecto();
                        FiltrosAplicados = new ObservableCollection<KeyValueString>();
                        FiltrosVisible = false;
                        await LoadConversaciones();
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _nuevaConversacionGestorPrincipalCommand;
        public IMvxAsyncCommand NuevaConversacionGestorPrincipalCommand => _nuevaConversacionGestorPrincipalCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteNuevaConversacionGestorPrincipalCommand();
        });

        /// <summary>
        /// Same flow as ExecuteNuevaConversacionCommand, except the chat gets the Nif of
        /// GestorPrincipal. That Nif is null when no principal manager was loaded.
        /// </summary>
        private async Task ExecuteNuevaConversacionGestorPrincipalCommand()
        {
            try
            {
                var result = await _navigationService.Navigate<MiGestorConversacionesCrearViewModel, GuidViewModelResult>();

                if (result != null)
                {
                    if (result.Result != Guid.Empty)
                    {
                        //Creamos conversacion
                        var args = new MiGestorConversacionesChatViewModelArgs
                        {
                            IdConversacion = result.Result,
                            ConversacionActiva = true,
                            EsNuevaConversacion = true,
                            IdGestorSeleccionado = Contacto.GestorPrincipal?.Nif
                        };

                        await _navigationService.Navigate<MiGestorConversacionesChatViewModel, MiGestorConversacionesChatViewModelArgs>(args);
                        Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroCrearConversacion, null)
                            .LogExceptions();
                        ArchivadasSeleccionado = false;
                        ActivasSeleccionado = true;
                        FiltroActual = CrearFiltroPorDefecto();
                        FiltrosAplicados = new ObservableCollection<KeyValueString>();
                        FiltrosVisible = false;
                        await LoadConversaciones();
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand<MiGestorConversacionListItemViewModel> _seleccionarConversacionCommand;
        public IMvxAsyncCommand<MiGestorConversacionListItemViewModel> SeleccionarConversacionCommand => _seleccionarConversacionCommand ??= new MvxAsyncCommand<MiGestorConversacionListItemViewModel>(async (MiGestorConversacionListItemViewModel opcion) =>
        {
            await ExecuteSeleccionarConversacionCommand(opcion);
        }, (MiGestorConversacionListItemViewModel opcion) =>
        {
            return CanExecuteSeleccionarConversacionCommand(opcion);
        });

        /// <summary>
        /// ConversacionActiva copies the current tab, so a conversation opened from the archived
        /// tab reaches the chat marked as inactive.
        /// </summary>
        private async Task ExecuteSeleccionarConversacionCommand(MiGestorConversacionListItemViewModel opcion)
        {
            try
            {
                var args = new MiGestorConversacionesChatViewModelArgs()
                {
                    IdConversacion = opcion.Id,
                    ConversacionActiva = ActivasSeleccionado,
                    IdGestorSeleccionado = Contacto?.GestorSeleccionado?.Nif
                };
                await _navigationService.Navigate<MiGestorConversacionesChatViewModel, MiGestorConversacionesChatViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Rejects a null item and an item whose Id is Guid.Empty, so the chat never gets an empty
        /// conversation id.
        /// </summary>
        private bool CanExecuteSeleccionarConversacionCommand(MiGestorConversacionListItemViewModel opcion)
        {
            return opcion != null && opcion.Id != Guid.Empty;
        }

        /// <summary>
        /// Both tab flags refresh CanExecute on both tab commands. The flags are always set as a
        /// pair, so a tab command is disabled while its own tab is shown.
        /// </summary>
        private bool _activasSeleccionado;
        public bool ActivasSeleccionado
        {
            get => _activasSeleccionado;
            set
            {
                SetProperty(ref _activasSeleccionado, value);
                SeleccionarTabActivasCommand.RaiseCanExecuteChanged();
                SeleccionarTabArchivadasCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _archivadasSeleccionado;
        public bool ArchivadasSeleccionado
        {
            get => _archivadasSeleccionado;
            set
            {
                SetProperty(ref _archivadasSeleccionado, value);
                SeleccionarTabArchivadasCommand.RaiseCanExecuteChanged();
                SeleccionarTabActivasCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _seleccionarTabActivasCommand;
        public IMvxAsyncCommand SeleccionarTabActivasCommand => _seleccionarTabActivasCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteSeleccionarTabActivasCommand();
        }, () =>
        {
            return CanExecuteSeleccionarTabActivasCommand();
        });

        /// <summary>
        /// The guard keeps a second tap on the tab that is already open from resetting filters and
        /// reloading. The audit event is registered only after the load has finished.
        /// </summary>
        private async Task ExecuteSeleccionarTabActivasCommand()
        {
            try
            {
                if (!ActivasSeleccionado)
                {
                    ActivasSeleccionado = true;
                    ArchivadasSeleccionado = false;
                    FiltroActual = CrearFiltroPorDefecto();
                    FiltrosAplicados = new ObservableCollection<KeyValueString>();
                    FiltrosVisible = false;
                    await LoadConversaciones();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroConsultarConversacionesActivas, null)
                            .LogExceptions();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarTabActivasCommand()
        {
            return !ActivasSeleccionado;
        }

        private IMvxAsyncCommand _seleccionarTabArchivadasCommand;
        public IMvxAsyncCommand SeleccionarTabArchivadasCommand => _seleccionarTabArchivadasCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteSeleccionarTabArchivadasCommand();
        }, () =>
        {
            return CanExecuteSeleccionarTabArchivadasCommand();
        });

        /// <summary>
        /// Mirrors the active-tab command with the flags reversed. Initialize uses this command
        /// when the customer has no assigned manager.
        /// </summary>
        private async Task ExecuteSeleccionarTabArchivadasCommand()
        {
            try
            {
                if (!ArchivadasSeleccionado)
                {
                    ArchivadasSeleccionado = true;
                    ActivasSeleccionado = false;
                    FiltroActual = CrearFiltroPorDefecto();
                    FiltrosAplicados = new ObservableCollection<KeyValueString>();
                    FiltrosVisible = false;
                    await LoadConversaciones();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroConsultarConversacionesArchivadas, null)
                            .LogExceptions();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarTabArchivadasCommand()
        {
            return !ArchivadasSeleccionado;
        }

        private IMvxAsyncCommand<MiGestorInfoContactoListItemView> _seleccionarGestorCommand;
        public IMvxAsyncCommand<MiGestorInfoContactoListItemView> SeleccionarGestorCommand => _seleccionarGestorCommand ??= new MvxAsyncCommand<MiGestorInfoContactoListItemView>((opcion) => ExecuteSeleccionarGestorCommand(opcion), (opcion) => CanExecuteSeleccionarGestorCommand(opcion));

        /// <summary>
        /// Returns before IsBusy is set when the Nif is empty. Only a contact that isn't a business
        /// manager calls SeleccionarGestorActivo. For a business contact, filters and data are
        /// still reset and reloaded.
        /// </summary>
        private async Task ExecuteSeleccionarGestorCommand(MiGestorInfoContactoListItemView opcion)
        {
            try
            {
                if (string.IsNullOrEmpty(opcion?.Nif))
                {
                    return;
                }
                IsBusy = true;
                if (Contacto != null && !Contacto.EsGestorNegocio)
                {
                    await _miGestorManager.SeleccionarGestorActivo(opcion.Nif);
                }
                FiltroActual = CrearFiltroPorDefecto();
                FiltrosAplicados = new ObservableCollection<KeyValueString>();
                FiltrosVisible = false;
                // Rebuilds Contacto as a new instance from the server data that follows the
                // possible manager change.
                await InicializarDatos();
                //para el cambio en el combobox
                Contacto.GestorSeleccionado = opcion;
                // nameof gives "Gestores", so this raises a change notification with that name on
                // this view model.
                await RaisePropertyChanged(nameof(Contacto.Gestores));

                await LoadConversaciones();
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

        /// <summary>
        /// Disabled for a null item, an item with an empty Nif, or the manager already selected.
        /// </summary>
        private bool CanExecuteSeleccionarGestorCommand(MiGestorInfoContactoListItemView opcion)
        {
            return opcion != null && !string.IsNullOrEmpty(opcion.Nif) &&
                opcion.Nif != Contacto?.GestorSeleccionado?.Nif;
        }
        /// <summary>
        /// Example: on the archived tab, an empty list with one chip gives the text for
        /// NoDataArchivadasFiltro. A non-empty list sets NoDataStr to null.
        /// </summary>
        private void UpdateNoData()
        {
            if (Conversaciones?.Any() == true)
            {
                NoDataStr = null;
            }
            else
            {
                var tieneFiltros = FiltrosAplicados?.Any() == true;

                if (ActivasSeleccionado)
                    NoDataStr = tieneFiltros
                        ? GetLocalizedText("NoDataActivasFiltro")
                        : GetLocalizedText("NoDataActivas");
                else
                    NoDataStr = tieneFiltros
                        ? GetLocalizedText("NoDataArchivadasFiltro")
                        : GetLocalizedText("NoDataArchivadas");
            }
        }

        /// <summary>
        /// On platforms other than iOS, the entry "0" is added first. Its text is defValue, or the
        /// shared "SeleccionaPorDefecto" text when defValue is empty. On iOS no placeholder is
        /// added. Dictionary.Add throws ArgumentException on a repeated key, including a key "0" in
        /// data when the placeholder is present.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IEnumerable<KeyValuePair<string, string>> data, string defValue = null)
        {
            Dictionary<string, string> lista = new();

            if (!App.IsiOS())
            {
                if (string.IsNullOrEmpty(defValue)) lista.Add("0", GetLocalizedSharedText("SeleccionaPorDefecto"));
                else lista.Add("0", defValue);
            }

            foreach (var item in data)
                lista.Add(item.Key, item.Value);
            return lista;
        }

        /// <summary>
        /// Analytics data layer for this screen. The first two subsections are set and the
        /// remaining four are empty strings.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
                    .WithSubsections("mi gestor", "pantalla principal", "", "", "", "")
                    .Build();
        }

        #endregion

        #region Metodos privados
        /// <summary>
        /// Opens a connection only when ConexionActiva returns null, so an existing connection is
        /// reused and its id isn't sent again. Exceptions go up to the inner catch in Initialize.
        /// </summary>
        private async Task IniciarComunicacionSignalR()
        {
            if (_muroSignalRService.ConexionActiva() == null)
            {
                HubConnection conexion = await _muroSignalRService.AbrirConexion(App.Usuario.TokenIdentity);
                await _miGestorManager.InsertarConexion(conexion.ConnectionId);
            }
        }

        /// <summary>
        /// Loads the manager list and sets both flags from it. Without a manager it builds a
        /// placeholder header and leaves Contacto as it was. With a manager it loads the count,
        /// appointment, active manager and status, and then rebuilds Cabecera and Contacto.
        /// </summary>
        private async Task InicializarDatos()
        {
            //Cargamos datos de gestores
            listadoGestores = await _miGestorManager.ObtenerGestores();
            // A null response or an empty Gestores list both count as no manager assigned.
            TieneGestorAsignado = (listadoGestores?.Gestores?.Any() ?? false);
            TieneGestorPrevio = (listadoGestores?.GestoresPrevios?.Any() ?? false);

            //Monstramos datos gestor si tiene
            if (TieneGestorAsignado)
            {
                // The pending-message count and the next appointment load at the same time.
                // WhenAll throws if either one fails, and the two awaits after it only read
                // results that are already complete.
                var taskMensajesPendientes = _miGestorManager.ObtenerMensajesPendientes();
                var taskProximaCita = _miGestorManager.ProximaCita();

                await Task.WhenAll(taskMensajesPendientes, taskProximaCita);

                var proximaCita = await taskProximaCita;
                var mensajesPendientes = await taskMensajesPendientes;

                // Runs after the parallel pair. Its Nif is used for the status request and for
                // choosing the contact details shown.
                var detalleGestorSeleccionado = await _miGestorManager.DatosGestorActivo();

                // Obtener estado del gestor
                EstadoGestor estadoGestor = null;
                // A failed status request is ignored on purpose. estadoGestor stays null, and
                // CargarCabecera then shows no availability message.
                try
                {
                    estadoGestor = await _miGestorManager.ObtenerEstadoGestor(detalleGestorSeleccionado.Nif);
                }
                catch (Exception)
                {
                    // Error al obtener el estado, continuamos sin mostrar mensaje
                }

                //Cargamos cabecera
                CargarCabecera(mensajesPendientes, proximaCita, estadoGestor);

                //Cargamos panel izq de gestores
                await CargarPanelGestores(listadoGestores.Gestores, detalleGestorSeleccionado);
            }
            else
            {
                // In this branch TieneGestorAsignado is false, so CitasVisibles is false and the
                // count shows "0".
                Cabecera = new MiGestorCabeceraComunViewModel
                {
                    MensajesSinLeer = "0",
                    ProximasCitas = null,
                    CitasVisibles = TieneGestorAsignado //si tiene gestor permitimos citas siempre 
                };

                // A null response or a missing EstaCarterizado flag gives the
                // "SinGestorDisponible" text.
                if (listadoGestores?.EstaCarterizado ?? false)
                {
                    //Solo cuando este carterizado para evitar usuarios tramo 1 y registrados esperando atención
                    Cabecera.Carterizado = true;
                    Cabecera.MensajeDeGestor = GetLocalizedText("ContactarConGestor");
                }
                else
                {
                    Cabecera.MensajeDeGestor = GetLocalizedText("SinGestorDisponible");
                }
            }
        }

        /// <summary>
        /// Only the NoDisponible state sets a header message. It uses the manager's own Mensaje, or
        /// the localized "GestorNoDisponible" text when Mensaje is empty. A null status or any
        /// other availability leaves MensajeDeGestor null.
        /// </summary>
        private void CargarCabecera(int mensajesPendientes, DateTime? proximaCita, EstadoGestor estadoGestor)
        {
            string mensajeDeGestor = null;

            // Mostrar mensaje si el gestor no está disponible y tiene mensaje configurado
            if (estadoGestor != null && estadoGestor.Disponibilidad == TipoDisponibilidadEnum.NoDisponible)
            {
                mensajeDeGestor = string.IsNullOrEmpty(estadoGestor.Mensaje)
                    ? GetLocalizedText("GestorNoDisponible")
                    : estadoGestor.Mensaje;
            }

            Cabecera = new MiGestorCabeceraComunViewModel
            {
                MensajesSinLeer = mensajesPendientes.ToString(),
                ProximasCitas = proximaCita,
                MensajeDeGestor = mensajeDeGestor,
                CitasVisibles = TieneGestorAsignado //si tiene gestor permitimos citas siempre 
            };
        }

        /// <summary>
        /// Two layouts chosen by login type. For GestorPersonal, roles come from Puesto in
        /// uppercase, EsGestorNegocio is set, and the principal manager comes from a separate
        /// request. Otherwise the role is localized and the principal manager is the list entry
        /// whose Nif matches the active manager. In both layouts only EsTecnico entries are kept in
        /// Gestores.
        /// </summary>
        private async Task CargarPanelGestores(IEnumerable<Gestorv2> listadoGestores, Gestorv2 detalleGestorSeleccionado)
        {
            if (App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.GestorPersonal)
            {
                // A deferred Select, enumerated once by the Where plus ToList below.
                var gestores = listadoGestores.Select(x => new MiGestorInfoContactoListItemView
                {
                    Nombre = x.Nombre,
                    Rol = x.Puesto.ToUpper(),
                    Telefono = x.Telefono,
                    Nif = x.Nif,
                    Email = x.Email,
                    Foto = x.Foto,
                    EsTecnico = x.EsTecnico
                });

                Contacto = new MiGestorContactoViewModel
                {
                    Nombre = detalleGestorSeleccionado.Nombre,
                    Telefono = detalleGestorSeleccionado.Telefono,
                    Email = detalleGestorSeleccionado.Email,
                    Rol = detalleGestorSeleccionado.Puesto,
                    Foto = detalleGestorSeleccionado.Foto,
                    Gestores = gestores.Where(g => g.EsTecnico).ToList(),
                    SeleccionarGestorCommand = SeleccionarGestorCommand,
                    NuevaCitaPrincipalCommand = NuevaCitaPrincipalCommand,
                    NuevaConversacionPrincipalCommand = NuevaConversacionGestorPrincipalCommand, // Gestor de negocio o principal en caso de banca privada
                    NuevaConversacionCommand = NuevaConversacionCommand,
                    EsGestorNegocio = true //indicador gestor de negocio no puede elegir gestor
                };

                // Diferenciación de gestor de negocio y gestor principal si está carterizado
                var gestorPrincipal = await _miGestorManager.ObtenerGestorPrincipalNegocio();
                // Sets GestorPrincipal only on a non-null result, so the property keeps its
                // initializer value when the request returns nothing.
                if (gestorPrincipal != null)
                {
                    Contacto.GestorPrincipal = gestorPrincipal;
                }
            }
            else
            {
                var gestores = listadoGestores.Select(x => new MiGestorInfoContactoListItemView
                {
                    Nombre = x.Nombre,
                    Rol = GetLocalizedText("Gestor"),
                    Telefono = x.Telefono,
                    Nif = x.Nif,
                    Email = x.Email,
                    Foto = x.Foto,
                    EsTecnico = x.EsTecnico

                }).ToList();

                // GestorPrincipal is null when no listed manager has the active manager's Nif.
                Contacto = new MiGestorContactoViewModel
                {
                    Nombre = detalleGestorSeleccionado.Nombre,
                    Telefono = detalleGestorSeleccionado.Telefono,
                    Email = detalleGestorSeleccionado.Email,
                    Rol = GetLocalizedText("Gestor"),
                    Foto = detalleGestorSeleccionado.Foto,
                    Gestores = gestores.Where(g => g.EsTecnico).ToList(),
                    SeleccionarGestorCommand = SeleccionarGestorCommand,
                    NuevaCitaPrincipalCommand = NuevaCitaPrincipalCommand,
                    NuevaConversacionPrincipalCommand = NuevaConversacionGestorPrincipalCommand,
                    NuevaConversacionCommand = NuevaConversacionCommand,
                    GestorPrincipal = gestores.FirstOrDefault(x => x.Nif == detalleGestorSeleccionado.Nif)
                };
            }
        }

        /// <summary>
        /// Loads the first page with the current tab and chips, using -1 and an empty string, and
        /// replaces the whole list. Errors go to the handler without the false argument used by
        /// other paths here.
        /// </summary>
        private async Task LoadConversaciones()
        {
            try
            {
                IsBusy = true;

                ObtenerCabecerasConversacionesResponse responseConversaciones = null;

                List<MiGestorConversacionListItemViewModel> conversaciones = new List<MiGestorConversacionListItemViewModel>();

                responseConversaciones = await _miGestorManager.PreviewConversaciones(ActivasSeleccionado, FiltrosAplicados, -1, "");
                conversaciones = MappingListadoConversaciones(responseConversaciones);

                // A missing response or a missing VerMas flag disables paging.
                PermitirPaginacion = (responseConversaciones?.VerMas ?? false);
                Conversaciones = conversaciones;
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
        /// Uses the number of items already loaded as the offset. Example: with 20 conversations
        /// shown, it asks for the page starting at 20 and appends it. A new list is assigned, so
        /// SetProperty raises the change and UpdateNoData runs.
        /// </summary>
        private async Task CargarMasConversaciones()
        {

            try
            {
                IsBusyCargarMas = true;
                ObtenerCabecerasConversacionesResponse responseConversaciones = null;
                var cabeceras = Conversaciones.ToList();
                responseConversaciones = await _miGestorManager.PreviewConversaciones(ActivasSeleccionado, FiltrosAplicados, cabeceras.Count, "");
                cabeceras.AddRange(MappingListadoConversaciones(responseConversaciones));
                PermitirPaginacion = (responseConversaciones?.VerMas ?? false);
                Conversaciones = cabeceras;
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

        /// <summary>
        /// Returns an empty list, never null, when the response or its header list is null or
        /// empty. Callers can therefore assign or append the result directly.
        /// </summary>
        private List<MiGestorConversacionListItemViewModel> MappingListadoConversaciones(ObtenerCabecerasConversacionesResponse responseConversaciones)
        {
            List<MiGestorConversacionListItemViewModel> conversaciones = new List<MiGestorConversacionListItemViewModel>();
            if (responseConversaciones?.CabeceraConversaciones != null && responseConversaciones.CabeceraConversaciones.Any())
            {
                foreach (var item in responseConversaciones.CabeceraConversaciones)
                {
                    var mensaje = new MiGestorConversacionListItemViewModel
                    {
                        Id = item.IdConversacion,
                        Titulo = item.Asunto,
                        MensajesSinLeer = item.Num_mensajes_no_leidos,
                        Emisor = item.NombreGestor,
                        Detalles = item.Primer_mensaje,
                        SeleccionarConversacionCommand = SeleccionarConversacionCommand
                    };
                    // Compares the local calendar dates. A message from today shows only the time,
                    // such as "09:05". An older one shows the date and time with two spaces
                    // between them.
                    if (item.Fecha.Date == DateTime.Now.Date)
                    {
                        mensaje.Hora = item.Fecha.ToString("HH:mm");
                    }
                    else
                    {
                        mensaje.Hora = item.Fecha.ToString("dd/MM/yyyy  HH:mm");
                    }
                    conversaciones.Add(mensaje);
                }
            }
            return conversaciones;
        }

        #endregion

        #region Flags de Interes

        /// <summary>
        /// Set by each InicializarDatos call. Initialize reads it to choose the starting tab and to
        /// decide whether to subscribe and open the socket.
        /// </summary>
        private bool _TieneGestorAsignado;
        public bool TieneGestorAsignado
        {
            get => _TieneGestorAsignado;
            set => SetProperty(ref _TieneGestorAsignado, value);
        }

        /// <summary>
        /// Set from GestoresPrevios on each load. This class only stores it, and the view may bind
        /// to it.
        /// </summary>
        private bool _TieneGestorPrevio;
        public bool TieneGestorPrevio
        {
            get => _TieneGestorPrevio;
            set => SetProperty(ref _TieneGestorPrevio, value);
        }

        #endregion
    }
}
