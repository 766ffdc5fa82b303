/*
 * Handles the home summary's marketing carousel, blog block, user card, mailbox and favourite
 * personal-finance report panels for HomeResumenViewModel. Each command is created lazily on first
 * access and cached in its backing field, so the view and every RaiseCanExecuteChanged call work
 * on the same instance. Several property setters call RaiseCanExecuteChanged right after storing
 * their value, so button availability follows load state such as BuzonCargado or the panels'
 * IsBusyModulo flags. LoadInformeMisFinanzasFavorito first puts busy, empty placeholder panels on
 * screen, then loads the real reports. In its finally block it clears the busy flags and
 * re-evaluates the finance navigation commands. The selected date and the periodicity live in
 * _currentState, which the finance properties and commands read and write.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Core.ViewModels
{
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {
        /// <summary>
        /// Picks a navigation title from the card's section and passes the card's action type and
        /// Url to Navigate. For InternalWeb actions it also registers the card, then sends an
        /// interaction event and a state event to analytics. Any exception thrown along the way,
        /// including one from Navigate, is tracked as an error state and handed to
        /// HandleTalvotixError; it is not rethrown.
        /// </summary>
        private async Task ExecuteProductoMarketingSeleccionadoCommand(ModuloHomeProductoMarketingViewModel tarjeta)
        {
            try
            {
                // The three known sections use fixed localized titles, so a card with TipoSeccion
                // Entradas gets the "Entradas" text whatever its Nombre is; any other section
                // falls back to the card's own Nombre as the title.
                switch (tarjeta.TipoSeccion)
                {
                    case TipoSeccionEnum.ProductosTecnologicos:
                        Navigate(GetLocalizedText("Consiguelo"), tarjeta.TipoAccion, tarjeta.Url, null, false);
                        break;
                    case TipoSeccionEnum.Entradas:
                        Navigate(GetLocalizedText("Entradas"), tarjeta.TipoAccion, tarjeta.Url, null, false);
                        break;
                    case TipoSeccionEnum.Descuentos:
                        Navigate(GetLocalizedText("Descuentos"), tarjeta.TipoAccion, tarjeta.Url, null, false);
                        break;

                    default:
                        Navigate(tarjeta.Nombre, tarjeta.TipoAccion, tarjeta.Url, null, false);
                        break;
                }

                // This registration runs only for InternalWeb actions, and only after the
                // navigation call has been made.
                if (tarjeta.TipoAccion == Models.TipoAccion.InternalWeb)
                {
                    RegistrarProductoMarketingWebFlat(tarjeta);
                }

                //Adobe Ausage Home
                TrackInteraction("clickElement",
                    new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("Seleccionar", "Carrusel", $"{tarjeta.Nombre}|{tarjeta.Posicion}", "", "", "")
                    .WithEventAction("Seleccionar")
                    .WithEventCategory("carrusel")
                    .WithEventDetail($"{tarjeta.Nombre}|{tarjeta.Posicion}")
                    .Build());

                // The interaction event above identifies the card as "Nombre|Posicion", so a card
                // named "Cine" at position 2 is reported as "Cine|2". This state event uses the
                // card's analytics section and its name instead.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("entradas y descuentos", tarjeta.AdobeTipoSeccion, tarjeta.Nombre, "", "", "")
                    .WithProductName(tarjeta.Nombre)
                    .WithProductType("Entradas y descuentos")
                    .Build());
            }
            catch (Exception e)
            {
                // The card is read with ?. so that building the error event cannot throw a second
                // time when the card is null; the exception message goes in as a subsection.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("Entradas y descuentos", tarjeta?.AdobeTipoSeccion, "error", e.Message, "", "")
                    .WithProductName(tarjeta?.Nombre)
                    .WithProductType("Entradas y descuentos")
                    .Build());
                // Runs after the error state has been tracked, so the analytics record exists even
                // if the handler shows an error screen.
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validar el comando de click en el producto banner
        /// </summary>
        /// <param name="tarjeta"></param>
        /// <returns></returns>
        private bool CanExecuteProductoMarketingSeleccionadoCommand(ModuloHomeProductoMarketingViewModel tarjeta)
        {
            // A null card or a card whose Url is null or "" disables the carousel command, so such
            // cards cannot trigger navigation.
            return tarjeta != null && !string.IsNullOrEmpty(tarjeta.Url);
        }

        /// <summary>
        /// Deslizar el banner de producto, sin navegar
        /// </summary>
        public IMvxAsyncCommand<ModuloHomeProductoMarketingViewModel> ProductoMarketingDeslizarCommand
        {
            get
            {
                // With allowConcurrentExecutions false, a second swipe is not run while the
                // previous tracking call is still in progress.
                return _productoMarketingDeslizarCommand ??
                        (_productoMarketingDeslizarCommand = new MvxAsyncCommand<ModuloHomeProductoMarketingViewModel>(async (ModuloHomeProductoMarketingViewModel tarjeta) =>
                        {
                            await ExecuteProductoMarketingDeslizarCommand(tarjeta); return;
                        },
                                                                        (ModuloHomeProductoMarketingViewModel tarjeta) =>
                                                                        {
                                                                            return CanExecuteProductoMarketingDeslizarCommand(tarjeta);
                                                                        }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Registra el deslizamiento del banner de producto
        /// </summary>
        /// <param name="tarjeta"></param>
        private async Task ExecuteProductoMarketingDeslizarCommand(ModuloHomeProductoMarketingViewModel tarjeta)
        {
            // Only sends an analytics event and never navigates. A null card would give an empty
            // detail through ?., but the can-execute check already rejects null cards.
            try
            {
                //Adobe Analytics
                TrackInteraction("clickElement", new AdobeAnalyticsService.DataLayerBuilder()
                    .WithEventAction("deslizar")
                    .WithEventCategory("carrusel")
                    .WithEventDetail($"{tarjeta?.Posicion}").Build());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validar el comando de cambio en el producto marketing
        /// </summary>
        /// <param name="tarjeta"></param>
        /// <returns></returns>
        private bool CanExecuteProductoMarketingDeslizarCommand(ModuloHomeProductoMarketingViewModel tarjeta)
        {
            // The swipe command needs only a card; unlike the selection command, it does not
            // require a Url.
            return tarjeta != null;
        }

        /// <summary>
        /// Inicializar los datos del blog
        /// </summary>
        private async Task InicializarBlog()
        {
            try
            {
                // The blog resources are fetched before the image. If that first call throws,
                // neither RutaImagenBlog nor BlogURL changes. A failure after the image has loaded
                // leaves RutaImagenBlog updated and BlogURL unchanged.
                ObtenerRecursosBlogResponse blog = await _configuracionManager.ObtenerRecursosBlog();
                RutaImagenBlog = await ObtenerImagen("productoshomeblog");
                BlogURL = blog.BlogUrl;
            }
            catch (Exception e)
            {
                // The "HomeResumenCargaBlog-" prefix marks the error source in the operational
                // trace, which also carries the app version and the user code.
                string textoError = "HomeResumenCargaBlog-" + e.Message;
                //MetricaOperativaErrorAplicacion
                ReportInternalError(new ClientTraceRequest(e, VersionTracking.CurrentVersion,App.Usuario.CodigoUsuario, "ApplicationError", textoError));
                // The extra true argument is passed to HandleTalvotixError only for the blog
                // failure; the other handlers in this class call it without it.
                await HandleTalvotixError(e, true);
            }
        }

        /// <summary>
        /// Medida correctora para la fase 1, donde solo hay oficinas vinculadas, pero pueden verse oficinas no vinculadas
        /// desde la home oficina publica.
        /// </summary>
        public bool EsOficinaPublica
        {
            // The setter is private, so only this view model can change the flag; SetProperty
            // notifies the view only when the value differs.
            get => _esOficinaPublica;
            private set => this.SetProperty(ref _esOficinaPublica, value);
        }
        /// <summary>
        /// Comando para cerrar sesión y navegar a inicio público.
        /// </summary>
        public IMvxCommand CerrarSesionUsuarioCommand
        {
            get
            {
                // This is a synchronous MvxCommand whose can-execute always returns true, so the
                // logout action is always enabled.
                return _cerrarSesionUsuarioCommand ??
                        (_cerrarSesionUsuarioCommand = new MvxCommand(() =>
                        {
                            ExecuteCerrarSesionUsuarioCommand();
                            return;
                        },
                                                                        () =>
                                                                        {
                                                                            return CanExecuteCerrarSesionUsuarioCommand();
                                                                        }));
            }
        }

        private void ExecuteCerrarSesionUsuarioCommand()
        {
            // All logout handling is left to RequestNavigateToHomePublica; this method adds no
            // cleanup of its own.
            RequestNavigateToHomePublica(true);
        }

        private bool CanExecuteCerrarSesionUsuarioCommand()
        {
            return true;
        }

        /// <summary>
        /// Determina si está en modo "solo consultas"
        /// </summary>
        public bool SoloConsultas
        {
            // The setter is public, so any code holding the view model can switch the read-only
            // mode; binding updates come from SetProperty.
            get => _soloConsultas;
            set => this.SetProperty(ref _soloConsultas, value);
        }

        /// <summary>
        /// Información del titular de la cuenta para la tarjeta de información de usuario en el home
        /// </summary>
        public ModuloHomeInfoUsuarioViewModel TarjetaInformacionUsuario
        {
            // Holds the card model shown in the user block; replacing the whole instance is what
            // notifies the view.
            get => _tarjetaInformacionUsuario;
            set => this.SetProperty(ref _tarjetaInformacionUsuario, value);
        }

        /// <summary>
        /// Comando para navegar al perfil del usuario
        /// </summary>
        public IMvxAsyncCommand NavegarAPerfilUsuarioCommand
        {
            get
            {
                // Same lazy, cached creation as the other async commands; concurrent executions
                // are blocked, so double taps do not push the profile screen twice.
                return _navegarAPerfilUsuarioCommand ??
                        (_navegarAPerfilUsuarioCommand = new MvxAsyncCommand(async () =>
                        {
                            await ExecuteNavegarAPerfilUsuarioCommand(); return;
                        },
                                                                        () =>
                                                                        {
                                                                            return CanExecuteNavegarAPerfilUsuarioCommand();
                                                                        }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Comando para navegar al perfil del usuario
        /// </summary>
        private async Task ExecuteNavegarAPerfilUsuarioCommand()
        {
            try
            {
                // Navigation failures are passed to HandleTalvotixError instead of escaping to the
                // command.
                await _navigationService.Navigate<PerfilUsuarioViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Comando para navegar al perfil del usuario
        /// </summary>
        private bool CanExecuteNavegarAPerfilUsuarioCommand()
        {
            // The profile is unavailable for the COM login type. The check reads App.Usuario
            // directly, so a user must already be set whenever the view asks whether the command
            // can execute.
            return App.Usuario.TipoUsuario != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.COM;
        }

        /// <summary>
        /// Indica si se comprueban las condiciones para mostrar el botón nueva alta IBD (gestiones comunes)
        /// </summary>
        public bool MostrarBotonAltaIbdSoloConsultas
        {
            get => _mostrarBotonAltaIbdSoloConsultas;
            set
            {
                // SetProperty runs first so that CanExecuteNavegarAAltaIbdSoloConsultasCommand
                // already sees the new value when the view re-queries it. Reading the command
                // property here also creates it if it did not exist yet.
                this.SetProperty(ref _mostrarBotonAltaIbdSoloConsultas, value);
                NavegarAAltaIbdSoloConsultasCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Navega a nuevo flujo IBD desde gestiones comunes, tocando en el botón "Conoce nuestras cuentas online"
        /// en la caja de información
        /// </summary>
        public IMvxAsyncCommand NavegarAAltaIbdSoloConsultasCommand
        {
            get
            {
                return _navegarAAltaIbdSoloConsultasCommand ??
                        (_navegarAAltaIbdSoloConsultasCommand = new MvxAsyncCommand(async () =>
                        {
                            await ExecuteNavegarAAltaIbdSoloConsultasCommand(); return;
                        },
                                                                        () =>
                                                                        {
                                                                            return CanExecuteNavegarAAltaIbdSoloConsultasCommand();
                                                                        }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Navega a nuevo flujo IBD
        /// </summary>
        private async Task ExecuteNavegarAAltaIbdSoloConsultasCommand()
        {
            try
            {
                // The only data passed to the next flow is a Flat with ProcessOrigin "dashboard",
                // which marks where the flow was started.
                BaseViewModelArgs args = new() { Flat = new PropiedadesFlat() { ProcessOrigin = "dashboard" } };
                await _navigationService.Navigate<AltaTalvotixDirectoWelcomeViewModel, BaseViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validar el comando para navegar a IBD desde gestiones comunes
        /// </summary>
        private bool CanExecuteNavegarAAltaIbdSoloConsultasCommand()
        {
            // The button flag alone decides availability, so the command is re-evaluated only
            // through the MostrarBotonAltaIbdSoloConsultas setter.
            return MostrarBotonAltaIbdSoloConsultas;
        }

        /// <summary>
        /// Indica si existe correspondencia para leer en el buzón
        /// </summary>
        public bool CorrespondenciaSinLeer
        {
            get => _correspondenciaSinLeer;
            // A plain notifying flag; the command availability in this class does not depend on
            // it.
            set => this.SetProperty(ref _correspondenciaSinLeer, value);
        }

        /// <summary>
        /// Resumen del buzón del usuario para la tarjeta del home
        /// </summary>
        public ModuloHomeBuzonViewModel TarjetaBuzon
        {
            // Replacing the mailbox card notifies the view; changes inside the existing instance
            // are not raised from here.
            get => _tarjetaBuzon;
            set => this.SetProperty(ref _tarjetaBuzon, value);
        }

        public bool MostrarBolitaMensajesSinLeer
        {
            get => _mostrarBolitaMensajesSinLeer;
            // Plain notifying flag for the unread-messages indicator.
            set => this.SetProperty(ref _mostrarBolitaMensajesSinLeer, value);
        }

        /// <summary>
        /// Indica si se han loadado los datos del buzón
        /// </summary>
        public bool BuzonCargado
        {
            get => _buzonCargado;
            set
            {
                // Same order as the other gating setters: the value is stored first, then the
                // mailbox command is re-evaluated, so navigation opens only after the mailbox data
                // has loaded.
                this.SetProperty(ref _buzonCargado, value);
                NavegarABuzonCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Navega a pantalla buzón
        /// </summary>
        public IMvxAsyncCommand NavegarABuzonCommand
        {
            get
            {
                return _navegarABuzonCommand ??
                        (_navegarABuzonCommand = new MvxAsyncCommand(async () =>
                        {
                            await ExecuteNavegarABuzonCommand(); return;
                        },
                                                                        () =>
                                                                        {
                                                                            return CanExecuteNavegarABuzonCommand();
                                                                        }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Navega a pantalla buzón
        /// </summary>
        private async Task ExecuteNavegarABuzonCommand()
        {
            try
            {
                // BuzonIntroViewModel is opened without arguments; a navigation exception goes to
                // HandleTalvotixError.
                await _navigationService.Navigate<BuzonIntroViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validar el comando para navegar a pantalla buzón
        /// </summary>
        private bool CanExecuteNavegarABuzonCommand()
        {
            // Mailbox navigation stays disabled until BuzonCargado becomes true.
            return BuzonCargado;
        }

        /// <summary>
        /// Texto de los mensajes sin leer
        /// </summary>
        /// <param name="mensajesNuevos"></param>
        /// <param name="IsInbox"></param>
        /// <param name="particular"></param>
        /// <returns></returns>
        private string GetAccurateMensajesNuevos(int mensajesNuevos, bool IsInbox = false, bool particular = true)
        {
            // In the inbox case the count is joined to the localized text with no space added.
            // Only counts above 1 use the plural key, so 3 gives "3"+AvisosImportantes, while 1
            // and 0 both use AvisoImportante.
            if (IsInbox)
            {
                //El texto de mensajes importantes no depende del segmento
                return mensajesNuevos.ToString() + (mensajesNuevos > 1 ? GetLocalizedText("AvisosImportantes") : GetLocalizedText("AvisoImportante"));
            }
            // Outside the inbox, zero gets its own text with no number, for example
            // NingunaFirmaNueva instead of "0 Pendientes".
            if (mensajesNuevos == 0)
            {
                //El texto de no tener ningun mensaje para firmar no depende del segmento
                return GetLocalizedText("NingunaFirmaNueva");
            }
            // Counts above 1 use the plural key, with a space before the text: 5 gives "5 " plus
            // the Pendientes text and 1 gives "1 " plus Pendiente. A negative count would also
            // take the singular key.
            var mensaje = mensajesNuevos > 1 ? "Pendientes" : "Pendiente";
            return mensajesNuevos.ToString() + " " + GetLocalizedText(mensaje);
        }

        /// <summary>
        /// Public entry point that reloads the favourite finance panels in a fixed order: clear,
        /// mark favourites, reset the date, show busy placeholders, load periodicity, load the main
        /// report, then update the secondary reports. Errors are turned into an error panel rather
        /// than thrown. The finally block always clears busy flags and refreshes both navigation
        /// commands, because their can-execute checks read those flags.
        /// </summary>
        public async Task LoadInformeMisFinanzasFavorito()
        {
            try
            {
                //Loadamos el que esté marcado como favorito
                InformeIngresosGastos = null;
                // Clearing through the setter also sets GastoComparativaVisible to false and
                // refreshes the distribution command, since a null panel counts as not visible.
                InformeFinanzasDistribucionGastosFavorito = null;
                InformeFinanzasRankingGastosFavorito = null;

                // If the favourites list is null or empty, no panel is created and all three stay
                // null. The audit event and command refresh below still run.
                List<TipoInformePfm> lstFavoritos = _finanzasManager.GetTiposInformesFavoritos();

                if (lstFavoritos != null && lstFavoritos.Any())
                {
                    //Marcamos los que se han de mostrar
                    IngresosGastosFavorito = lstFavoritos.Contains(TipoInformePfm.IngresosGastos);
                    // Any of the three distribution report types counts as a distribution
                    // favourite. For example, favourites [GastosPorComercio, RankingGastos] give
                    // DistribucionGastosFavorito and RankingGastosFavorito true and
                    // IngresosGastosFavorito false.
                    DistribucionGastosFavorito = lstFavoritos.Any(tipo => tipo == TipoInformePfm.GastosPorAgrupacionPrincipal || tipo == TipoInformePfm.GastosPorComercio || tipo == TipoInformePfm.GastosPorCategoria);
                    RankingGastosFavorito = lstFavoritos.Contains(TipoInformePfm.RankingGastos);

                    // The selected date is reset to today (midnight) before anything is loaded, so
                    // an earlier chart selection is not carried into the new load.
                    _currentState.FechaSeleccionada = DateTime.Today;

                    // The placeholders go up first so the screen renders at once.
                    // InitConfiguracionPeriodicidad must run before the main report loads, because
                    // the report load and the chart window use the periodicity.
                    CrearInformesVacios();
                    InitConfiguracionPeriodicidad();

                    //Reiniciamos la fecha seleccionada en el gráfico
                    if (IngresosGastosFavorito)
                    {
                        // The main report must load before InitCurrentStateFechaSeleccionada,
                        // which reads InformeIngresosGastos.Gastos.Valores to find or replace the
                        // selected date.
                        await LoadInformeIngresosGastosPrincipal(_currentState.FechaSeleccionada);
                        InitCurrentStateFechaSeleccionada();
                    }

                    // The secondary reports are updated whether or not the income/expense report
                    // is a favourite.
                    await UpdateInformesSecundarios();
                }


                if (!RequiereOnboardingMisFinanzas())
                {
                    // The audit event runs without being awaited; LogExceptions wraps the task,
                    // and the event is skipped for users who still need the onboarding.
                    TorteZa.Core.Services.TaskExtensions.LogExceptions(_eventoManager.RegistrarEvento(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.PFM_API_CALL_RESUMEN));
                }



                //Informamos de si puede visualizar la opción "Mis Finanzas"
                NavigateToMisFinanzasCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                // Any failure, even one from a secondary report, replaces the main panel with an
                // error panel titled with the localized IngresosGastos text and clears the other
                // two panels.
                var panelError = InformeFinanzasViewModel.CreateWithError(ex);
                panelError.Titulo = GetLocalizedText("IngresosGastos");
                InformeIngresosGastos = panelError;
                InformeFinanzasDistribucionGastosFavorito = null;
                InformeFinanzasRankingGastosFavorito = null;
            }
            finally
            {
                // Placeholders created busy by CrearInformesVacios would otherwise stay busy on
                // both success and error. Each panel is null-checked because any of them may have
                // been cleared or never created.
                if (InformeIngresosGastos != null)
                {
                    InformeIngresosGastos.IsBusyModulo = false;
                }

                if (InformeFinanzasDistribucionGastosFavorito != null)
                {
                    InformeFinanzasDistribucionGastosFavorito.IsBusyModulo = false;
                }

                if (InformeFinanzasRankingGastosFavorito != null)
                {
                    InformeFinanzasRankingGastosFavorito.IsBusyModulo = false;
                }

                // Both navigation commands are refreshed last, after the busy flags change,
                // because their can-execute checks need at least one non-busy panel.
                NavigateToMisFinanzasCommand.RaiseCanExecuteChanged();
                NavigateToMisFinanzasDesdeDistribucionGastosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Creates, for each favourite only, a zeroed panel marked busy; panels that are not
        /// favourites stay null from the earlier reset.
        /// </summary>
        private void CrearInformesVacios()
        {
            //Si tenemos configuradas las gráficas como favoritas, inicialmente, generamos toda la información con valores a 0 para que cargue rápido la pantalla
            //y el cálculo de los informes no "ralentice" la carga de la pantalla
            if (IngresosGastosFavorito)
            {
                // true marks the placeholder as busy; the finally block of
                // LoadInformeMisFinanzasFavorito clears the flag.
                CreatePanelInformeIngresosGastosFavoritoVacia(true);
            }
            if (DistribucionGastosFavorito)
            {
                // The distribution placeholder is always requested with
                // GastosPorAgrupacionPrincipal, whichever distribution type is the favourite.
                CreatePanelInformeDistribucionGastosFavoritoVacia(true, TipoInformePfm.GastosPorAgrupacionPrincipal);
            }
            if (RankingGastosFavorito)
            {
                CreatePanelInformeRankingGastosFavoritoVacia(true);
            }
        }

        /// <summary>
        /// Assigns a zeroed income/expense panel, marked busy only when asked. If creating it
        /// throws, an error panel is assigned instead, so the property never keeps the previous
        /// report.
        /// </summary>
        private void CreatePanelInformeIngresosGastosFavoritoVacia(bool isBusyDefault = false)
        {
            try
            {
                var result = InformeFinanzasViewModel.CreateEmpty();
                if (isBusyDefault)
                {
                    result.IsBusyModulo = true;
                }
                InformeIngresosGastos = result;
            }
            catch (Exception ex)
            {
                InformeIngresosGastos = InformeFinanzasViewModel.CreateWithError(ex);
            }
        }

        /// <summary>
        /// Same pattern as the income/expense placeholder; assigning through the property setter
        /// also updates GastoComparativaVisible and the distribution command.
        /// </summary>
        private void CreatePanelInformeDistribucionGastosFavoritoVacia(bool isBusyDefault = false, 
            TipoInformePfm tipo = TipoInformePfm.GastosPorAgrupacionPrincipal)
        {
            try
            {
                var result = InformeFinanzasPorDistribucionViewModel.CreateEmpty();
                if (isBusyDefault)
                {
                    result.IsBusyModulo = true;
                }
                InformeFinanzasDistribucionGastosFavorito = result;
            }
            catch (Exception ex)
            {
                InformeFinanzasDistribucionGastosFavorito = InformeFinanzasPorDistribucionViewModel.CreateWithError(ex);
            }
        }

        /// <summary>
        /// Same pattern for the ranking panel; its setter refreshes NavigateToMisFinanzasCommand.
        /// </summary>
        private void CreatePanelInformeRankingGastosFavoritoVacia(bool isBusyDefault = false)
        {
            try
            {
                var result = InformeFinanzasPorRankingViewModel.CreateEmpty();
                if (isBusyDefault)
                {
                    result.IsBusyModulo = true;
                }
                InformeFinanzasRankingGastosFavorito = result;
            }
            catch (Exception ex)
            {
                InformeFinanzasRankingGastosFavorito = InformeFinanzasPorRankingViewModel.CreateWithError(ex);
            }
        }

        /// <summary>
        /// The three property setters write into the Periodicidad object already held by
        /// _currentState and raise notifications only for values that differ. Only then is that
        /// object replaced by the fetched one, which has the same values. Both
        /// _currentState.Periodicidad and the fetched periodicity must be non-null here.
        /// </summary>
        private void InitConfiguracionPeriodicidad()
        {
            var periodicidad = _finanzasManager.GetPeriodicidad();
            Periodicidad = periodicidad.TipoPeriodicidad;
            PeriodicidadFechaInicio = periodicidad.FechaInicio;
            PeriodicidadFechaFin = periodicidad.FechaFin;

            _currentState.Periodicidad = periodicidad;
        }

        /// <summary>
        /// Requires InformeIngresosGastos and its Gastos.Valores to be non-null. The dates are
        /// compared with exact DateTime equality, so a point is found only when its Date matches
        /// the stored date, time of day included.
        /// </summary>
        private void InitCurrentStateFechaSeleccionada()
        {
            //La fecha seleccionada sólo se resetea en funcion de la fecha (Si seleccionamos por "Periodicidad" se mantendrá la fecha seleccionada)

            //Si la fecha seleccionada existe en el rango de datos del informe cargado, existe la propiedad en los datos del gráfico
            if (InformeIngresosGastos.Gastos.Valores.Any(v => v.Date == _currentState.FechaSeleccionada))
            {
                // The date is present in the series, so it is only marked on the chart and the
                // chart window is left as it is.
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);
            }
            //Sino, la seleccionamos el último punto, y actualizamos todas las variables necesarias
            else
            {
                // Falls back to the last point of the series. The window then ends on that point,
                // and its start comes from AddPeriodToDate with the current periodicity and -3.
                var datoFinal = InformeIngresosGastos.Gastos.Valores.LastOrDefault();
                if (datoFinal != null)
                {
                    _currentState.FechaSeleccionada = datoFinal.Date;
                    InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                    fechaFinGrafica = datoFinal.Date;
                    fechaInicioGrafica = _finanzasManager.AddPeriodToDate(datoFinal.Date, Periodicidad, -3);
                }
                else
                {
                    // With an empty series the date goes back to today and the chart bounds are
                    // left as they were.
                    _currentState.FechaSeleccionada = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// A view over _currentState.Periodicidad with no backing field of its own; it notifies
        /// only when the type actually changes.
        /// </summary>
        public TipoPeriodicidad Periodicidad
        {
            get
            {
                return _currentState.Periodicidad.TipoPeriodicidad;
            }
            set
            {
                if (_currentState.Periodicidad.TipoPeriodicidad != value)
                {
                    _currentState.Periodicidad.TipoPeriodicidad = value;
                    RaisePropertyChanged(() => Periodicidad);
                }
            }
        }

        /// <summary>
        /// Same pass-through pattern for the start date; it notifies only on a real change.
        /// </summary>
        public DateTime PeriodicidadFechaInicio
        {
            get
            {
                return _currentState.Periodicidad.FechaInicio;
            }
            set
            {
                if (_currentState.Periodicidad.FechaInicio != value)
                {
                    _currentState.Periodicidad.FechaInicio = value;
                    RaisePropertyChanged(() => PeriodicidadFechaInicio);
                }
            }
        }

        /// <summary>
        /// Same pass-through pattern for the end date.
        /// </summary>
        public DateTime PeriodicidadFechaFin
        {
            get
            {
                return _currentState.Periodicidad.FechaFin;
            }
            set
            {
                if (_currentState.Periodicidad.FechaFin != value)
                {
                    _currentState.Periodicidad.FechaFin = value;
                    RaisePropertyChanged(() => PeriodicidadFechaFin);
                }
            }
        }

        public InformeFinanzasPorDistribucionViewModel InformeFinanzasDistribucionGastosFavorito
        {
            get => _informeFinanzasDistribucionGastosFavorito;
            set
            {
                // Visibility is worked out before storing: it is true only for a non-null panel
                // whose HasErrors is false, so an error panel hides the spending comparison.
                GastoComparativaVisible = value != null && !value.HasErrors;
                RaisePropertyChanged(() => GastoComparativaVisible);
                SetProperty(ref _informeFinanzasDistribucionGastosFavorito, value);
                // Refreshed after SetProperty so that the command's can-execute check reads the
                // new panel.
                NavigateToMisFinanzasDesdeDistribucionGastosCommand.RaiseCanExecuteChanged();
            }
        }

        public InformeFinanzasPorRankingViewModel InformeFinanzasRankingGastosFavorito
        {
            get => _informeFinanzasRankingGastosFavorito;
            set
            {
                // Only NavigateToMisFinanzasCommand is refreshed here; the distribution command is
                // refreshed by its own panel's setter and by the load routine.
                SetProperty(ref _informeFinanzasRankingGastosFavorito, value);
                NavigateToMisFinanzasCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Comando de "select" de los items de distribución de gasto
        /// </summary>
        public IMvxCommand SeleccionarFechaInformeFinanzasPorDistribucionCommand
        {
            get
            {
                // The async work sits inside a synchronous MvxCommand, so the command itself does
                // not track whether the navigation is still running.
                return _seleccionarFechaInformeFinanzasPorDistribucionCommand ??
                        (_seleccionarFechaInformeFinanzasPorDistribucionCommand = new MvxCommand<ChartDistribucionPfm>(async (ChartDistribucionPfm item) =>
                        {
                            await ExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(item); return;
                        },
                                                                        (ChartDistribucionPfm item) =>
                                                                        {
                                                                            return CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(item);
                                                                        }));
            }
        }

        /// <summary>
        /// Ejecución del comando de "select" de los items de distribución de gasto
        /// </summary>
        private async Task ExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(ChartDistribucionPfm item)
        {
            try
            {
                //Navegamos al detalle de los datos, manteniendo como comercio o categoría seleccionada, dependiedno de en qué tipo estemos
                var args = new MisFinanzasDetalleGastosConMovimientosViewModelArgs()
                {
                    ComercioId = 0,
                    Comercio = null,
                    FechaSeleccionada = item.FechaInicio,
                    Periodicidad = _currentState.Periodicidad,
                    TipoSerie = MisFinanzasTipoSerieEnum.Normal,
                    NavigateMisFinanzas = true
                };
                // From the tapped item, only its FechaInicio carries over as the selected date;
                // the current periodicity and the fixed values Normal and NavigateMisFinanzas true
                // are passed along.
                await _navigationService.Navigate<MisFinanzasDetalleGastosConMovimientosViewModel, MisFinanzasDetalleGastosConMovimientosViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validación del comando de "select" de los items de distribución de gasto
        /// </summary>
        private bool CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(ChartDistribucionPfm item)
        {
            // Only a null item disables the tap; any chart item can open the detail screen.
            return item != null;
        }

        /// <summary>
        /// Comando de "long press" de los items de distribución de gasto
        /// </summary>
        public IMvxCommand SeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand
        {
            get
            {
                return _seleccionarFechaInformeFinanzasPorDistribucionLongClickCommand ??
                        (_seleccionarFechaInformeFinanzasPorDistribucionLongClickCommand = new MvxCommand<ChartDistribucionPfm>(async (ChartDistribucionPfm item) =>
                        {
                            await ExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(item); return;
                        },
                                                                        (ChartDistribucionPfm item) =>
                                                                        {
                                                                            return CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(item);
                                                                        }));
            }
        }

        /// <summary>
        /// Ejecución del comando de "long press" de los items de distribución de gasto
        /// </summary>
        private async Task ExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(ChartDistribucionPfm item)
        {
            try
            {
                //Desactivamos todos los otros tooltips y activamos el item que se ha hecho long press
                foreach (var distribucionActual in InformeFinanzasDistribucionGastosFavorito.Serie.Valores)
                {
                    // Every tooltip in the series is hidden first. Toggling afterwards means an
                    // item belonging to the series always ends visible: its false from the loop
                    // becomes true. An item outside the series just has its state inverted.
                    distribucionActual.ToolTipVisible = false;
                }
                item.ToolTipVisible = !item.ToolTipVisible;

            }
            catch (Exception e)
            {
                // A null distribution panel or series would throw in the loop above, and the
                // exception lands here.
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validación del comando de "long press" de los items de distribución de gasto
        /// </summary>
        private bool CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(ChartDistribucionPfm item)
        {
            // Only the item is checked here; the panel and its series are not checked at this
            // point.
            return item != null;
        }

        /// <summary>
        /// Texto del compartivo de gasto entre meses
        /// </summary>
        public string GastoComparacionStr
        {
            get => _gastoComparacion;
            // The setter is private, so only this view model updates the comparison text.
            private set => this.SetProperty(ref _gastoComparacion, value);
        }

        /// <summary>
        /// Texto del compartivo de gasto entre meses
        /// </summary>
        public string GastoDiscretoComparacionStr
        {
            get => _gastoDiscretoComparacionStr;
            // Private setter; notification comes from SetProperty.
            private set => this.SetProperty(ref _gastoDiscretoComparacionStr, value);
        }

        /// <summary>
        /// Indica si el comparativo de gasto es visible
        /// </summary>
        public bool GastoComparativaVisible
        {
            get => _gastoComparativaVisible;
            // Set only through the InformeFinanzasDistribucionGastosFavorito setter in this file,
            // which bases it on the panel's presence and its HasErrors flag.
            private set => this.SetProperty(ref _gastoComparativaVisible, value);
        }
        /// <summary>
        /// Comando que navega a "Mis Finanzas"
        /// </summary>
        public IMvxCommand NavigateToMisFinanzasCommand
        {
            get
            {
                // Built like the distribution command: a synchronous MvxCommand running async
                // work, enabled by CanExecuteNavigateToMisFinanzasCommand.
                return _navigateToMisFinanzas ??
                        (_navigateToMisFinanzas = new MvxCommand(async () =>
                        {
                            await ExecuteNavigateToMisFinanzasCommand();
                            return;
                        },
                                                                        () =>
                                                                        {
                                                                            return CanExecuteNavigateToMisFinanzasCommand();
                                                                        }));
            }
        }

        /// <summary>
        /// Ejecución del comando que navega a "Mis Finanzas"
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteNavigateToMisFinanzasCommand()
        {
            try
            {
                // Users who need the onboarding go to the welcome screen. The return stops the
                // method from also opening the finance screen.
                if (RequiereOnboardingMisFinanzas())
                {
                    await _navigationService.Navigate<MisFinanzasBienvenidoViewModel>();
                    return;
                }
                // The finance screen gets default arguments, with no scroll target.
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validación del comando para navegar a "Mis Finanzas"
        /// </summary>
        private bool CanExecuteNavigateToMisFinanzasCommand()
        {
            //Solo disponible cuando alguno de los informes ha terminado de cargar
            if (InformeIngresosGastos?.IsBusyModulo == false ||
                InformeFinanzasDistribucionGastosFavorito?.IsBusyModulo == false ||
                InformeFinanzasRankingGastosFavorito?.IsBusyModulo == false)
            {
                // At least one panel must exist and be non-busy; null panels count as not ready.
                // For example, all three null gives false, and a loaded ranking panel with the
                // other two busy gives true only when App.Usuario.PfmLogado is true.
                return App.Usuario?.PfmLogado == true;
            }
            return false;
        }

        /// <summary>
        /// Comando que navega a "Mis Finanzas", haciendo scroll a la sección de "Distribución de Gasto"
        /// </summary>
        public IMvxCommand NavigateToMisFinanzasDesdeDistribucionGastosCommand
        {
            get
            {
                // Same structure as NavigateToMisFinanzasCommand, differing only in the arguments
                // sent.
                return _navigateToMisFinanzasDesdeDistribucionGastosCommand ??
                        (_navigateToMisFinanzasDesdeDistribucionGastosCommand = new MvxCommand(async () =>
                        {
                            await ExecuteNavigateToMisFinanzasDesdeDistribucionGastosCommand();
                            return;
                        },
                                                                        () =>
                                                                        {
                                                                            return CanExecuteNavigateToMisFinanzasDesdeDistribucionGastosCommand();
                                                                        }));
            }
        }

        /// <summary>
        /// Ejecución del comando que navega a "Mis Finanzas", haciendo scroll a la sección de "Distribución de Gasto"
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteNavigateToMisFinanzasDesdeDistribucionGastosCommand()
        {
            try
            {
                // The same onboarding check as the general command, so both entry points lead to
                // the welcome screen first.
                if (RequiereOnboardingMisFinanzas())
                {
                    await _navigationService.Navigate<MisFinanzasBienvenidoViewModel>();
                    return;
                }
                // ScrollDistribucionGasto true asks the finance screen to open at the spending
                // distribution section.
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs() { ScrollDistribucionGasto = true });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validación del comando que navega a "Mis Finanzas", haciendo scroll a la sección de "Distribución de Gasto"
        /// </summary>
        private bool CanExecuteNavigateToMisFinanzasDesdeDistribucionGastosCommand()
        {
            //Solo disponible cuando alguno de los informes ha terminado de cargar
            if (InformeIngresosGastos?.IsBusyModulo == false ||
                InformeFinanzasDistribucionGastosFavorito?.IsBusyModulo == false ||
                InformeFinanzasRankingGastosFavorito?.IsBusyModulo == false)
            {
                // Same readiness rule as CanExecuteNavigateToMisFinanzasCommand; both commands are
                // refreshed together in LoadInformeMisFinanzasFavorito.
                return App.Usuario?.PfmLogado == true;
            }
            return false;
        }
        private bool RequiereOnboardingMisFinanzas()
        {
            // True only for a private user with operation permissions whose finance feature is not
            // activated or still needs the conditions accepted. Because && short-circuits, the
            // Perfil chain is read only after the first check passes.
            return App.Usuario.EsUsuarioParticularConPermisosOperacion() && (!App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Activado || App.Usuario.Perfil.Configuracion.Pfm.Finanzas.FinanzasNecesitaAceptarCondiciones());
        }
        private async Task<bool> DebeMostrarFunnelMisFinanzas()
        {
            // A campaign can be shown only to users who would also be sent to the onboarding; all
            // other users get false at once.
            if (RequiereOnboardingMisFinanzas())
            {
                int? versionActualCampanaDesClub;
                try
                {
                    // The configuration manager is resolved from the MvvmCross IoC container on
                    // every call.
                    IConfiguracionManager _manager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                    var configuracion = await _manager.GetConfiguracion();
                    string version = configuracion.DatosMaestros.GetValueOrDefault("VersionCampanaPfm");
                    // A missing configuration or a value that cannot be converted throws and is
                    // caught below, and a null version always leads to false.
                    versionActualCampanaDesClub = Convert.ToInt32(version);
                }
                catch
                {
                    versionActualCampanaDesClub = null;
                }
                var versionUltimaCampanaMostrada = App.Usuario.Perfil.Configuracion.Pfm.Finanzas.UltimaVersionCampanaMostrada;
                // Explicit null checks come before the nullable comparison. For example, current
                // version 3 with last shown 2 gives true, last shown 3 gives false, and a null
                // last shown gives true for any current version that converted.
                if (versionActualCampanaDesClub != null && (versionUltimaCampanaMostrada == null  || versionActualCampanaDesClub > versionUltimaCampanaMostrada))
                {
                    return true;
                }

            }
            return false;
        }
    }
}
