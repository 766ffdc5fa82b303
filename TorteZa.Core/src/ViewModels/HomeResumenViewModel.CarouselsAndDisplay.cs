/*
 * Drives the home dashboard's display options. Accounts, cards and advertising can each switch
 * between a carousel and a full list, and each choice is written into the user's profile
 * configuration and saved. LoadPreferences reads those same configuration values back into the
 * MostrarListado flags. Discreet mode pushes the OcultarInfoSensible flag into favourite products
 * and finance report items. The refresh command clears cached product files, disables itself, and
 * reloads the dashboard; it is enabled again only when OnTimedEvent sets
 * RefrescarProductosEnabled. The rest covers blog and featured-operation navigation, analytics
 * tracking for the "para ti" section, and a scroll-to-top request raised as an event.
 */
#nullable disable
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;
using MvvmCross;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Usuario;
using static Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.PerfilUsuario;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.HomeResumen.Parcial;
using TorteZa.Core.Services.Session;
using Constants = TorteZa.Core.Helpers.Constants;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using TorteZa.Core.Services;


namespace TorteZa.Core.ViewModels
{
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {
        #region Comandos para carrusel cuentas

        /// <summary>
        /// Handler behind the account carousel tap. A null item is ignored; otherwise only its
        /// ProductoFavorito is passed to the shared favourite-account navigation, and any exception
        /// from that navigation is routed to HandleTalvotixError instead of escaping the command.
        /// </summary>
        private async Task ExecuteNavegarProductoCuentaCommand(ModuloHomeProductoFavoritoCuentaViewModel producto)
        {
            try
            {
                if (producto != null)
                {
                   await ExecuteNavegarACarruselProductoFavoritoCuentaSeleccionadoCommand(producto.ProductoFavorito);
                }
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }
        #endregion
        #region MostrarListadoCuentasCommand

        /// <summary>
        /// The ??= creates the command on first access and caches it in the backing field, so every
        /// binding shares one instance. CanExecute always returns true, so the toggle is never
        /// disabled.
        /// </summary>
        public IMvxAsyncCommand MostrarListadoCuentasCommand => _MostrarListadoCuentasCommand ??= new MvxAsyncCommand(async () => await ExecuteMostrarListadoCuentasCommand(), () => CanExecuteMostrarListadoCuentasCommand());

        /// <summary>
        /// Flips between carousel and full list, writes the matching TipoEstiloDashboard into the
        /// profile and saves it. The in-memory flag and profile value change before the save. If
        /// the save throws, the screen keeps the new style and the error goes to
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteMostrarListadoCuentasCommand()
        {
            try
            {
                // The flag is flipped first so the profile value below is derived from the new
                // state. For example, false becomes true, which stores TipoEstiloDashboard.Lista.
                MostrarListadoCuentasVisible = !MostrarListadoCuentasVisible;
                App.Usuario.Perfil.Configuracion.EstiloCuentasDashboard = MostrarListadoCuentasVisible ? TipoEstiloDashboard.Lista : TipoEstiloDashboard.Carrusel;
		        // The profile manager is resolved from the IoC container on each call rather than
		        // held in a field.
		        await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }

        private bool CanExecuteMostrarListadoCuentasCommand()
        {
            return true;
        }


        public bool MostrarListadoCuentasVisible
        {
            get => _MostrarListadoCuentasVisible;
            set => SetProperty(ref _MostrarListadoCuentasVisible, value);
        }

        #endregion
        #region Carrusel Tarjetas

        /// <summary>
        /// Card counterpart of the account handler: null items are skipped and only the wrapped
        /// ProductoFavorito is forwarded, with failures sent to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteNavegarProductoTarjetaCommand(ModuloHomeProductoFavoritoTarjetaViewModel producto)
        {
            try
            {
                if (producto != null)
                {
                  await ExecuteNavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand(producto.ProductoFavorito);
                }
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }
        #endregion
        #region MostrarListadoTarjetasCommand
        /// <summary>
        /// Lazily created once. The tapped card view model arrives as the command parameter and is
        /// handed straight to ExecuteNavegarProductoTarjetaCommand, which does its own null check.
        /// </summary>
        public IMvxAsyncCommand<ModuloHomeProductoFavoritoTarjetaViewModel> NavegarProductoTarjetaCommand => _navegarProductoTarjetaCommand ??= new MvxAsyncCommand<ModuloHomeProductoFavoritoTarjetaViewModel>(async producto => await ExecuteNavegarProductoTarjetaCommand(producto));


        public IMvxAsyncCommand MostrarListadoTarjetasCommand => _MostrarListadoTarjetasCommand ??= new MvxAsyncCommand(async () => await ExecuteMostrarListadoTarjetasCommand(), () => CanExecuteMostrarListadoTarjetasCommand());

        /// <summary>
        /// Same toggle-and-persist sequence as accounts, but for cards: the local flag and
        /// EstiloTarjetasDashboard change before the save. A failed save leaves both changed and
        /// reports through HandleTalvotixError.
        /// </summary>
        private async Task ExecuteMostrarListadoTarjetasCommand()
        {
            try
            {
                MostrarListadoTarjetasVisible = !MostrarListadoTarjetasVisible;
                // true maps to Lista and false maps to Carrusel; LoadPreferences relies on this
                // same mapping when reading the value back.
                App.Usuario.Perfil.Configuracion.EstiloTarjetasDashboard = MostrarListadoTarjetasVisible ? TipoEstiloDashboard.Lista : TipoEstiloDashboard.Carrusel;
		        await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }

        private bool CanExecuteMostrarListadoTarjetasCommand()
        {
            return true;
        }

        public bool MostrarListadoTarjetasVisible
        {
            get => _MostrarListadoTarjetasVisible;
            set => SetProperty(ref _MostrarListadoTarjetasVisible, value);
        }
        #endregion
        #region MostrarListadoPublicidadCommand

        public IMvxAsyncCommand MostrarListadoPublicidadCommand => _MostrarListadoPublicidadCommand ??= new MvxAsyncCommand(async () => await ExecuteMostrarListadoPublicidadCommand(), () => CanExecuteMostrarListadoPublicidadCommand());

        /// <summary>
        /// Advertising version of the toggle, writing EstiloPublicidadDashboard. The in-memory
        /// state is updated before GuardarPerfilConfiguracion, so an exception there does not roll
        /// the view back.
        /// </summary>
        private async Task ExecuteMostrarListadoPublicidadCommand()
        {
            try
            {
                MostrarListadoPublicidadVisible = !MostrarListadoPublicidadVisible;
                App.Usuario.Perfil.Configuracion.EstiloPublicidadDashboard = MostrarListadoPublicidadVisible ? TipoEstiloDashboard.Lista : TipoEstiloDashboard.Carrusel;
		        await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }

        private bool CanExecuteMostrarListadoPublicidadCommand()
        {
            return true;
        }

        public bool MostrarListadoPublicidadVisible
        {
            get => _MostrarListadoPublicidadVisible;
            set => SetProperty(ref _MostrarListadoPublicidadVisible, value);
        }
        #endregion

        #region Load Preferences
        public bool OpcionCarruselListadoCuentasVisible
        {
            get => _OpcionCarruselListadoCuentasVisible;
            set => SetProperty(ref _OpcionCarruselListadoCuentasVisible, value);
        }

        public bool OpcionCarruselListadoTarjetasVisible
        {
            get => _OpcionCarruselListadoTarjetasVisible;
            set => SetProperty(ref _OpcionCarruselListadoTarjetasVisible, value);
        }

        public bool OpcionCarruselListadoPublicidadVisible
        {
            get => _OpcionCarruselListadoPublicidadVisible;
            set => SetProperty(ref _OpcionCarruselListadoPublicidadVisible, value);
        }

        /// <summary>
        /// Restores the three display flags from the saved profile. Each flag is true only when the
        /// stored style equals Lista. If Perfil or Configuracion is null, the null-conditional
        /// comparison yields false, so that section falls back to the carousel.
        /// </summary>
        private void LoadPreferences()
        {
            MostrarListadoCuentasVisible = App.Usuario.Perfil?.Configuracion?.EstiloCuentasDashboard == TipoEstiloDashboard.Lista;
            MostrarListadoTarjetasVisible = App.Usuario.Perfil?.Configuracion?.EstiloTarjetasDashboard == TipoEstiloDashboard.Lista;
            MostrarListadoPublicidadVisible = App.Usuario.Perfil?.Configuracion?.EstiloPublicidadDashboard == TipoEstiloDashboard.Lista;
        }

        #endregion
        #region Modo discreto
        /// <summary>
        /// Synchronous command whose availability depends on ModoDiscretoVisible. Its setter raises
        /// CanExecuteChanged so bound controls re-query it.
        /// </summary>
        public IMvxCommand ActivarModoDiscretoCommand => _activarModoDiscretoCommand ??= new MvxCommand(() => ExecuteActivarModoDiscretoCommand(), () => CanExecuteActivarModoDiscretoCommand());

        private void ExecuteActivarModoDiscretoCommand()
        {
            // The page flag and the app-wide App.OcultarInfoSensibleGeneral are kept equal. They
            // must be updated before ActualizarModoDiscreto, which reads OcultarInfoSensible when
            // updating every item.
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
		    ActualizarModoDiscreto();                
        }

        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }

        /// <summary>
        /// Copies OcultarInfoSensible into the ImporteDiscretoVisible of each favourite and report
        /// item that exists; any null collection or report is simply skipped. Some sections
        /// reassign their collection and raise PropertyChanged to force bindings to refresh, while
        /// others only mutate items in place.
        /// </summary>
        private void ActualizarModoDiscreto()
        {
            //Productos
            //Cuentas
            CuentasFavoritas?.Select(c => {
                c.ImporteDiscretoVisible = OcultarInfoSensible;
                return c;
            }).ToList();
            //Tarjetas
            TarjetasFavoritas?.Select(t => {
                t.ImporteDiscretoVisible = OcultarInfoSensible;
                return t;
            }).ToList();
            //Pfm Informe finanzas ingresos/gastos
            if (InformeIngresosGastos?.Gastos != null)
            {
                if (InformeIngresosGastos?.Ingresos != null)
                {
                    UpdateTabsIngresosGastosNeto();
                }
            }
            //Pfm Informe finanzas categoria
            if (InformeFinanzasPorCategoria?.CategoriaEspecial != null)
            {
                InformeFinanzasPorCategoria.CategoriaEspecial.ImporteDiscretoVisible = OcultarInfoSensible;
            }
            if (InformeFinanzasPorCategoria?.Serie?.Valores != null)
            {
                // The items are mutated, then a new list is assigned back to Serie.Valores and the
                // report's PropertyChanged is raised. This makes bound views re-read the category
                // values.
                var valoresAux = InformeFinanzasPorCategoria.Serie.Valores.Select(v =>
                {
                    v.ImporteDiscretoVisible = OcultarInfoSensible;
                    return v;
                }).ToList();
                InformeFinanzasPorCategoria.Serie.Valores = valoresAux;
                RaisePropertyChanged("InformeFinanzasPorCategoria");
            }
            //Pfm Informe finanzas distribución gastos favoritos
            InformeFinanzasDistribucionGastosFavorito?.Serie?.Valores?.Select(v =>
            {
                v.ImporteDiscretoVisible = OcultarInfoSensible;
                return v;
            }).ToList();
            //Pfm Informe finanzas gastos favoritos
            if (InformeFinanzasRankingGastosFavorito?.Serie?.Valores != null)
            {
                var valoresAux = InformeFinanzasRankingGastosFavorito.Serie.Valores.Select(v =>
                {
                    v.ImporteDiscretoVisible = OcultarInfoSensible;
                    return v;
                }).ToList();
                InformeFinanzasRankingGastosFavorito.Serie.Valores = valoresAux;
                RaisePropertyChanged("InformeFinanzasRankingGastosFavorito");
            }
            //pfm Feedmovimientos
            if (InformeFeedMovimientos?.Movimientos != null)
            {
                    // Movements are grouped. The outer Select stays lazy until the
                    // ObservableCollection constructor below enumerates it. At that point, the
                    // inner Select with ToList sets ImporteDiscretoVisible on each movement of
                    // each group.
                    var valoresAux = InformeFeedMovimientos.Movimientos.Select(mg =>
                    {
                        mg.Select(m =>
                        {
                            m.ImporteDiscretoVisible = OcultarInfoSensible;
                            return mg;
                        }).ToList();
                        return mg;

                    });
                    // Wrapping the groups in a new ObservableCollection and raising
                    // PropertyChanged lets the bound list pick up the changed items.
                    InformeFeedMovimientos.Movimientos = new ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>>(valoresAux);
                    RaisePropertyChanged("InformeFeedMovimientos");
            }

        }

        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                // CanExecuteActivarModoDiscretoCommand reads this value, so the command is told to
                // re-evaluate after every assignment.
                SetProperty(ref _modoDiscretoVisible, value);
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion
        #region Blog
        public string BlogURL
        {
            get => _BlogURL;
            set => SetProperty(ref _BlogURL, value);
        }

        public byte[] RutaImagenBlog
        {
            get => _rutaImagenBlog;
            set => SetProperty(ref _rutaImagenBlog, value);
        }

        /// <summary>
        /// Opens BlogURL as an internal web page titled with the localized "BlogTitulo" text.
        /// Exceptions thrown synchronously by Navigate are passed to HandleTalvotixError.
        /// </summary>
        public IMvxAsyncCommand NavigateBlogCommand => _navigateBlogCommand ??= new MvxAsyncCommand(async () => await ExecuteNavigateBlogCommand());

        private async Task ExecuteNavigateBlogCommand()
        {
            try
            {
                Navigate(GetLocalizedText("BlogTitulo"), TipoAccion.InternalWeb, BlogURL);
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }
        #endregion
        #region Operaciones destacadas welcome

        public EnlaceOperacionDestacadaHome OperacionDestacadaWelcome1
        {
            get => _OperacionDestacadaWelcome1;
            set => SetProperty(ref _OperacionDestacadaWelcome1, value);
        }

        public EnlaceOperacionDestacadaHome OperacionDestacadaWelcome2
        {
            get => _OperacionDestacadaWelcome2;
            set => SetProperty(ref _OperacionDestacadaWelcome2, value);
        }

        public EnlaceOperacionDestacadaHome OperacionDestacadaWelcome3
        {
            get => _OperacionDestacadaWelcome3;
            set => SetProperty(ref _OperacionDestacadaWelcome3, value);
        }

        public bool OperacionesDestacadasWelcomeVisible
        {
            get => _OperacionesDestacadasWelcomeVisible;
            set => SetProperty(ref _OperacionesDestacadasWelcomeVisible, value);
        }

        /// <summary>
        /// The welcome links carry their own title and action; the can-execute predicate ignores
        /// the parameter and always returns true.
        /// </summary>
        public IMvxAsyncCommand<EnlaceOperacionDestacadaHome> SeleccionarOperacionDestacadaWelcomeCommand => _SeleccionarOperacionDestacadaWelcomeCommand ??= new MvxAsyncCommand<EnlaceOperacionDestacadaHome>(async enlace => await ExecuteSeleccionarOperacionDestacadaWelcomeCommand(enlace), enlace => CanExecuteSeleccionarOperacionDestacadaWelcomeCommand());

        private async Task ExecuteSeleccionarOperacionDestacadaWelcomeCommand(EnlaceOperacionDestacadaHome enlace)
        {
            try
            {
                // Navigate is not awaited, so IsBusy is reset in the finally block as soon as
                // Navigate returns. A null enlace or Accion throws here and goes to
                // HandleTalvotixError, with IsBusy still cleared.
                IsBusy = true;
                Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Accion.Valor, enlace.Accion.Texto);
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarOperacionDestacadaWelcomeCommand()
        {
            return true;
        }

        #endregion
        #region Refrescar Productos

        public IMvxAsyncCommand RefrescarProductosCommand => _refrescarProductosCommand ??= new MvxAsyncCommand(async () => await ExecuteRefrescarProductosCommand(), () => CanExecuteRefrescarProductosCommand());

        /// <summary>
        /// Forces a full reload by removing the cached products, accounts and cards files. It then
        /// disables refresh, rebuilds the operations and reruns the appearing logic. If any step
        /// throws, the later steps are skipped.
        /// </summary>
        private async Task ExecuteRefrescarProductosCommand()
        {
            try
            {
                var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                await cacheService.ClearPrivateData("pfm_productos.txt");
                await cacheService.ClearPrivateData("cuentas.txt");
                await cacheService.ClearPrivateData("tarjetas.txt");
                // Runs before the reload so RefrescarProductosEnabled is already false. CanExecute
                // then returns false while InicializaOperacionesAsync and ViewAppearingCore are
                // still running.
                IniciarTimerRefrescarProductos();
                await InicializaOperacionesAsync();
                await ViewAppearingCore();

            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
        }

        private bool CanExecuteRefrescarProductosCommand()
        {
            return RefrescarProductosEnabled;
        }

        /// <summary> 
        /// Método que iniciará el timer para refrescar los productos 
        /// </summary> 
        private void IniciarTimerRefrescarProductos()
        {
            // Starts the dashboard refresh timer in the shared timer service, then blocks the
            // refresh command until RefrescarProductosEnabled is set back to true.
            var cacheRefreshTimerService = Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>();
            cacheRefreshTimerService.StartTimerRefrescarDashBoard();
            RefrescarProductosEnabled = false;
        }

        /// <summary>
        /// Timer-style callback that re-enables the refresh command; the event arguments are
        /// ignored.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            RefrescarProductosEnabled = true;
        }

        public bool RefrescarProductosEnabled
        {
            get => _RefrescarProductosEnabled;
            set
            {
                SetProperty(ref _RefrescarProductosEnabled, value);
                // The command's CanExecute reads this property, so every change is announced to
                // keep the refresh button's enabled state current.
                RefrescarProductosCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Datalayer
        /// <summary>
        /// Returns null, so this page contributes no data-layer dictionary through this override.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // no aplica tracking805
            return null;
        }

        /// <summary>
        /// Tracks the "para ti" section load on the home page. It also stores the built page name
        /// in currentPageNameForContratarParaTi, which RegistrarProductoMarketingWebFlat later
        /// sends as the previous page.
        /// </summary>
        private void RegistrarCargaProductosContratarParaTiFlat()
        {
            var modeloEntrada = new PropiedadesFlat
            {
                ProcessOrigin = "dashboard"
            };
            var dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder
                .WithSubsections("pagina de inicio", "", "", "", "", "")
                .WithProductArea("particulares")
                .WithProductCode("")
                .WithTransactionID(modeloEntrada.TransactionId);
            currentPageNameForContratarParaTi = dataLayerBuilder.GetPageName();
            TrackState(dataLayerBuilder.Build());
        }

        /// <summary>
        /// A card with a non-empty Url is tracked as "click enlace" with the Url as event value;
        /// otherwise it is "click boton" with an empty value. For a card named "Seguro", the event
        /// label becomes "para ti:Seguro".
        /// </summary>
        private void RegistrarProductoMarketingWebFlat(ModuloHomeProductoMarketingViewModel tarjeta)
        {
            var modeloEntrada = new PropiedadesFlat { };
            var urlWeb = "";
            var clickType = "click boton";
            if (tarjeta.Url.IsNotNullOrEmpty())
            {
                clickType = "click enlace";
                urlWeb = tarjeta.Url;
            }
            var pageNameWebActual = "para ti:"+tarjeta.Nombre;
            var dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder
                .WithSubsections("pagina de inicio", "", "", "", "", "")
                .WithProductArea("particulares")
                .WithProductCode("")
                .WithTransactionID(modeloEntrada.TransactionId)
                .WithPreviousPage(currentPageNameForContratarParaTi)
                .WithEventCategory("webview")
                .WithEventAction(clickType)
                .WithEventDetail("click talvotix")
                .WithEventLabel(pageNameWebActual)
                .WithEventValue(urlWeb)
                .WithEvent(34, modeloEntrada.TransactionId);
            // The stored page name is overwritten with this event's page name, so the next
            // marketing click reports it as its previous page.
            currentPageNameForContratarParaTi = dataLayerBuilder.GetPageName();
            TrackState(dataLayerBuilder.Build());
        }
        #endregion

        //---->Inicio: Moverse al principio de la lista de publicidad en hogar cuando está scrolleado
        public IMvxAsyncCommand MoverScrollTopCommand => _moverScrollTopCommand ??= new MvxAsyncCommand(async () => await ExecuteMoverScrollTopCommand());

        /// <summary>
        /// Raises DragScrollToTopRequested with null event args for a subscribed view to handle.
        /// Nothing is awaited, so the task completes synchronously, and no subscriber means nothing
        /// happens.
        /// </summary>
        private async Task ExecuteMoverScrollTopCommand()
        {
            DragScrollToTopRequested?.Invoke(this, null);
        }
        //---->Fin: Moverse al principio de la lista de publicidad en hogar cuando está scrolleado
    }
}
