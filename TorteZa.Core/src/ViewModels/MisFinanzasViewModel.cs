/*
 * Drives the personal-finance screen and its three tabs: reports, a feed of movements and savings
 * goals. Initialize reads the navigation arguments, picks the starting tab and then calls
 * LoadTodosInformes. That method loads the main income/expense chart and the feed in parallel,
 * aligns the selected date with the chart's data, and rebuilds the category, distribution and
 * ranking reports for that date. These steps share _currentState (periodicity, selected date,
 * income or expense series, cached category response) and the chart window
 * fechaInicioGrafica–fechaFinGrafica, which the period and page commands move before reloading.
 * The feed filter and paging live in the feed manager, and filter chips are built from that filter
 * and matched back to it by their text.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using MvvmCross.Localization;
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;

namespace TorteZa.Core.ViewModels
{
    public partial class MisFinanzasViewModel : BaseOperativesViewModel<MisFinanzasViewModelArgs>
    {
        /// <summary>
        /// Raised with null event args at the end of LoadTodosInformes, and only when the
        /// navigation arguments have ScrollDistribucionGasto set. A subscriber can use it to bring
        /// the expense-distribution report into view once every report has finished loading.
        /// </summary>
        public event EventHandler DragScrollToDistribucionGastoRequested;

        private const int TABINDEX_INGRESOS = 0;
        private const int TABINDEX_GASTOS = 1;
        private const int SALTOSPORPAGINA = 3;

        /// <summary>
        /// Supplies the periodicity, the period arithmetic (AddPeriodToDate, CambiarPeriodo,
        /// PuedeCambiarPeriodo) and every report query. The chart window, the arrow flags and all
        /// secondary reports depend on what it returns.
        /// </summary>
        private readonly IPFMFinanzasManager _finanzasManager;
        /// <summary>
        /// The feed methods here edit the filter returned by GetFiltroAplicado (search text, dates,
        /// amounts, categories, Skip) and then call FeedMovimientos. They rely on that call using
        /// the edited filter, so the filter state lives in this manager rather than in the view
        /// model.
        /// </summary>
        private readonly IPFMFeedManager _feedManager;
        private readonly IProductsManager _productsManager;
        private readonly IUserManager _userManager;
        private readonly IEventoManager _eventoManager;

        /// <summary>
        /// Starts true and controls the audit events. Initialize clears it before logging the
        /// first-access event, and coming back from filters clears it before that check, so no
        /// event is logged in that case. Because it is cleared before LoadTodosInformes runs, the
        /// first UpdateInformesSecundarios already sees it as false.
        /// </summary>
        private bool _primeraCarga = true;
        /// <summary>
        /// Mutable state shared by almost every report builder and by the arguments passed to
        /// detail screens: the periodicity, the selected date, the selected series (income or
        /// expense) and the category response cached by the main chart load.
        /// </summary>
        private readonly MisFinanzasMainCurrentState _currentState;
        /// <summary>
        /// Limits MostrarValoracionMarkets to one check per instance. It is set before the first
        /// await, so a second call made while the first is still running also skips.
        /// </summary>
        private bool valoracionComprobada = false;
        /// <summary>
        /// Set by GetCuentaMeta when the user has at least one goal account. CrearMetaCommand reads
        /// it to choose between creating a goal and opening the goal welcome screen.
        /// </summary>
        private bool tengoCuentaMeta = false;

        // Datos del TAG adobe
        private PropiedadesFlat _flat;

        // Gestión de la paginación de la vista
        private DateTime fechaInicioGrafica;
        /// <summary>
        /// Bounds of the chart window. fechaFinGrafica is the date the main chart was loaded for,
        /// and fechaInicioGrafica is three periods earlier. Both are written by
        /// LoadInformeIngresosGastosPrincipal and InitCurrentStateFechaSeleccionada. They are read
        /// by the out-of-window check in ExecuteCambiarPeriodoCommand, by the double-arrow flags
        /// and by the page jumps.
        /// </summary>
        private DateTime fechaFinGrafica;

        /// <summary>
        /// Every manager except the feed manager comes in through the constructor; the feed manager
        /// is resolved from the container at the end.
        /// </summary>
        public MisFinanzasViewModel(IPFMFinanzasManager finanzasManager,
            IProductsManager productsManager,
            IUserManager userManager,
            IEventoManager eventoManager)
        {
            // Defaults that hold until Initialize runs: monthly periodicity, today's date, the
            // expense series and no cached category response. InitConfiguracionPeriodicidad later
            // replaces this periodicity with the one the finance manager returns.
            _currentState = new MisFinanzasMainCurrentState()
            {
                Periodicidad = new PeriodicidadFinanzas(TipoPeriodicidad.Mensual),
                FechaSeleccionada = DateTime.Today,
                TipoSerie = MisFinanzasTipoSerieEnum.Gastos,
                IngresosGastosCategoriasResponse = null
            };

            //IOC Managers
            _finanzasManager = finanzasManager;
            _productsManager = productsManager;
            _userManager = userManager;
            _eventoManager = eventoManager;

            // Resolved from the container rather than injected, so IPFMFeedManager must already be
            // registered when this view model is built.
            _feedManager = Mvx.IoCProvider.Resolve<IPFMFeedManager>();
        }

        /// <summary>
        /// Back navigation does not pop this screen. It changes the presentation to the private
        /// home root through RequestNavigateToHomePrivada.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await RequestNavigateToHomePrivada();
        }

        /// <summary>
        /// Only defers to the base class. All reading of the arguments happens in Initialize,
        /// through InputParameter.
        /// </summary>
        public override void Prepare(MisFinanzasViewModelArgs args)
        {
            base.Prepare(args);
        }

        /// <summary>
        /// Order matters here. The argument flags are applied first, the feed filter is reset, and
        /// then the tab is chosen, loading goals first when the goal tab is requested. Next the
        /// incoming search text is restored, all reports are loaded and the rating prompt is
        /// checked. Any exception goes to HandleTalvotixError, and IsBusy is cleared in finally
        /// whatever happens.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                MisFinanzasViewModelArgs parametros = InputParameter;

                // Coming back from the filters screen must not log the first-access audit event
                // again.
                if (parametros != null && parametros.NavegoDesdeFiltros)
                    _primeraCarga = false;

                // DateTime.Today is the default date. Any other date means a page was saved while
                // in the filters screen.
                if (InputParameter != null && InputParameter.FechaSeleccionada != DateTime.Today)
                {//Estamos volviendo de filtros, y nos ponemos en la página de la fecha que se guardó en filtros.
                    // The saved page date replaces the default before LoadTodosInformes, so the
                    // main chart is requested ending at that date.
                    _currentState.FechaSeleccionada = InputParameter.FechaSeleccionada;
                }
                // The feed filter and paging start from scratch on every initialisation. Only the
                // search text passed in is set again further down.
                _feedManager.Reset();

                // IsBusy stays true through the tab setup, the report loads and the rating check,
                // until the finally block clears it.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                IOperativasManager reglasAccesoManager = Mvx.IoCProvider.Resolve<IOperativasManager>();

                // Whether the goals feature is shown comes from the operation rule for contracting
                // goal accounts. It is read once per initialisation.
                MostrarMetas = reglasAccesoManager.ReglaPermitada(TipoOperativa.ContratarProductos_CuentaMetas);

                // Discreet mode starts from the app-wide flag, and a flag that was never set
                // counts as off.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false;

                if (_primeraCarga)
                {
                    //Guardar traza final historico
                    _primeraCarga = false;

                    // The audit call is not awaited; LogExceptions is attached to the task it
                    // returns, and loading carries on straight away.
                    _eventoManager.RegistrarEvento(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.AccesoHomePFMFinal).LogExceptions();
                }

                if (parametros != null)
                {
                    // Three starting tabs are possible: the day-to-day feed, the goals, or by
                    // default the reports tab. Each branch sets the three tab flags so that only
                    // one is true and clears the calculator.
                    if (parametros.TabMiDiaDiaSeleccionado)
                    {
                        FeedTabSeleccionado = true;
                        InformesTabSeleccionado = false;
                        MetaTabSeleccionado = false;
                        _feedManager.Reset();
                        ResetCalculadora();
                        RegistrarInicioMiDiaADiaAdobe();

                    }
                    else if (parametros.TabMetaSeleccionado)
                    {
                        // Goals are loaded before the tab flags change, so OperativasVisible below
                        // can read Metas. GetCuentaMeta sets Metas to null first, so a user
                        // without goals gets no operations menu.
                        await GetCuentaMeta();
                        MetaTabSeleccionado = true;
                        FeedTabSeleccionado = false;
                        InformesTabSeleccionado = false;
                        ResetCalculadora();
                        // The transfer operation is offered only when there are at least two goals
                        // to move money between.
                        OperativasVisible = Metas?.Count > 1;
                        if (OperativasVisible)
                            Operations = GetOperativas();
                        RegistrarInicioMisMetasAdobe();
                    }
                    else
                    {
                        // With no tab flag in the arguments the reports tab is selected. That also
                        // hides the goal operations and records the reports screen for analytics.
                        SeleccionarTabInformesCommand.Execute();
                    }

                    if (!string.IsNullOrEmpty(parametros.MiDiaDiaTextoBusqueda))
                    {
                        // The incoming search text is written into the filter after the Reset
                        // calls above. LoadTodosInformes then starts the feed with it, so the
                        // first feed page is already filtered by that text.
                        _feedManager.GetFiltroAplicado().TextoBusqueda = parametros.MiDiaDiaTextoBusqueda;
                    }
                }
                else
                {
                    // Without arguments the screen always opens on the reports tab.
                    SeleccionarTabInformesCommand.Execute();
                }

                //Carga de los informes
                await LoadTodosInformes();

                //Aviso en caso de comprobar que es necesitamos valoración.
                await MostrarValoracionMarkets();

                var usuario = App.Usuario;
                // The discreet-mode toggle is offered only when the user profile has
                // ModoDiscretoActivo set, and a missing link in that chain counts as off. The
                // setter also refreshes the CanExecute of ActivarModoDiscretoCommand.
                this.ModoDiscretoVisible = usuario?.Perfil?.Configuracion?.ModoDiscretoActivo == true;
                // Analytics properties come from the caller, or start empty.
                // ExecuteTraspasoMetaViewModelCommand later writes its process fields into this
                // same object before passing it on.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat();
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
        /// An async void override that runs each time the view appears. A discreet-mode change made
        /// on another screen is therefore applied here when the user comes back. Exceptions are
        /// caught inside because nothing can await this method.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            try
            {
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false;
                ActualizarModoDiscreto();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Does nothing when App.Usuario is null. The main chart catches its own errors and turns
        /// into an error report, but errors from the feed are not caught here. They come out of
        /// Task.WhenAll to the caller, which is Initialize or RefrescarMovimientosCommand.
        /// </summary>
        private async Task LoadTodosInformes()
        {
            if (App.Usuario != null)
            {
                // The periodicity must be read first, because the main load uses Periodicidad to
                // compute the chart window.
                InitConfiguracionPeriodicidad();

                // The main report and the feed start in parallel. The secondary reports must wait
                // for the main report, because they read InformeIngresosGastos and the selected
                // date fixed by InitCurrentStateFechaSeleccionada.
                Task informePrincipalTask = LoadInformeIngresosGastosPrincipal(_currentState.FechaSeleccionada);
                // The feed depends only on the feed manager's filter, so it can run alongside the
                // chart without waiting for it.
                Task informeFeedTask = LoadFeedMovimientosPfm();

                //Actualiza la fecha del carousel a la última fecha que teneos con datos.
                await informePrincipalTask;
                // Must run after the main report has loaded, since it reads its Gastos series.
                InitCurrentStateFechaSeleccionada();
                Task informesSecundariosTask = UpdateInformesSecundarios();

                //Carga del resto de informes y flujo de spinners
                await Task.WhenAll(informePrincipalTask, informeFeedTask, informesSecundariosTask);

                // The advanced-search request is used up once: the flag is cleared before
                // navigating, so a later reload through RefrescarMovimientosCommand does not open
                // the search screen again.
                if (this.InputParameter != null && this.InputParameter.MiDiaDiaNavegarBusquedaAvanzada)
                {
                    this.InputParameter.MiDiaDiaNavegarBusquedaAvanzada = false;

                    await NavegarABusquedaAvanzadaCommand.ExecuteAsync();
                }

                // ScrollDistribucionGasto is not cleared, so a refresh through
                // RefrescarMovimientosCommand raises the scroll event again.
                if (this.InputParameter != null && InputParameter.ScrollDistribucionGasto)
                {
                    DragScrollToDistribucionGastoRequested?.Invoke(this, null);                     
                }                    
            }
        }

        //Nos aseguramos que la fecha del carousel este correctamente alineada con las fechas con datos
        private void InitCurrentStateFechaSeleccionada()
        {
            //Si al inicial los carousel con la fecha con la que se han construido, hay indices compatibles todo ok, terminamos de cargar carousels
            if (InformeIngresosGastos.Gastos.Valores.Any(v => v.Date == _currentState.FechaSeleccionada))
            {
                // The match is exact on Date, so the selected date must equal a data point's date,
                // not just fall inside its period. SetFechaSeleccionada marks that point on the
                // chart.
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);
            }
            else
            {
                //En caso contrario, el initial fecha que viene de base de datos no existe en los charts, forzamos actualizar la fecha del state
                //la ultima con datos, y actualizamos en todo lo mostrado en pantalla, llamando al SetFechaSeleccionada
                ChartDataPointPfm ultimoDatoIngresosGastos = InformeIngresosGastos.Gastos.Valores.LastOrDefault();
                // Falls back to the last period with data and recentres the chart window on it
                // (end plus 3 earlier periods).
                if (ultimoDatoIngresosGastos != null)
                {
                    _currentState.FechaSeleccionada = ultimoDatoIngresosGastos.Date;
                    InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);
                    fechaFinGrafica = ultimoDatoIngresosGastos.Date;
                    // With monthly steps and a last data point in June, the window becomes March
                    // to June, the same shape LoadInformeIngresosGastosPrincipal builds. This
                    // assumes AddPeriodToDate moves by whole months.
                    fechaInicioGrafica = _finanzasManager.AddPeriodToDate(ultimoDatoIngresosGastos.Date, Periodicidad, -3);

                }
                else
                {
                    //Si no hay datos, seleccionamos hoy que sera el periodo activo
                    _currentState.FechaSeleccionada = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// Copies the manager's periodicity into the bound properties, each of which raises a
        /// change only when its value differs, and then into the shared state. The property setters
        /// write into the old state object before it is replaced by the returned one.
        /// </summary>
        private void InitConfiguracionPeriodicidad()
        {
            PeriodicidadFinanzas periodicidadTmp = _finanzasManager.GetPeriodicidad();
            Periodicidad = periodicidadTmp.TipoPeriodicidad;
            PeriodicidadFechaInicio = periodicidadTmp.FechaInicio;
            PeriodicidadFechaFin = periodicidadTmp.FechaFin;
            _currentState.Periodicidad = periodicidadTmp;
        }

        /// <summary>
        /// Loads the income/expense chart ending at fechaFin. The window bounds are set before the
        /// request, so they move even when the request fails. The same response carries the
        /// category breakdown, which is cached in the state for
        /// UpdateInformeIngresosGastosPorCategorias. The report is assigned to
        /// InformeIngresosGastos only once it is fully wired.
        /// </summary>
        private async Task LoadInformeIngresosGastosPrincipal(DateTime fechaFin)
        {
            try
            {
                fechaFinGrafica = fechaFin;
                // The window is fechaFin and the three periods before it. With monthly steps and
                // fechaFin in April, fechaInicioGrafica is January.
                fechaInicioGrafica = _finanzasManager.AddPeriodToDate(fechaFin, Periodicidad, -3);

                IngresosGastosCategoriasCompletaResponse response = await _finanzasManager.GetIngresosGastosCategoriasCompleta(fechaFin);
                // On the error path below this cache is not touched, so it keeps whatever an
                // earlier load stored.
                _currentState.IngresosGastosCategoriasResponse = response.IngresosGastosCategoriasResponse;
                // A new periodicity object is built from the bound properties for the report. The
                // report therefore gets its own values rather than the state's object.
                PeriodicidadFinanzas config = new PeriodicidadFinanzas(Periodicidad, PeriodicidadFechaInicio, PeriodicidadFechaFin);
                InformeFinanzasViewModel informeTmp =  InformeFinanzasViewModel.CreateFromResponse(response.IngresosGastosResponse, config );

                informeTmp.Titulo = GetLocalizedText("InformeIngresosGastos");
                // The cast holds because SeleccionarValorInformeIngresosGastosCommand is always
                // created as an MvxCommand<ChartDataPointPfm>.
                informeTmp.SeleccionarValorCommand = (MvxCommand<ChartDataPointPfm>)SeleccionarValorInformeIngresosGastosCommand;
                informeTmp.CompararCommand = CompararIngresosGastosCommand;

                // The favourite flag is read from the profile before the report is assigned, so
                // bindings see it already set.
                SetInformeFavorito(informeTmp);

                InformeIngresosGastos = informeTmp;
            }
            catch (Exception ex)
            {
                // An error report replaces the chart and keeps the localised title. The finally
                // block still subscribes to its favourite event.
                InformeFinanzasViewModel informeTmp = InformeFinanzasViewModel.CreateWithError(ex);
                informeTmp.Titulo = GetLocalizedText("InformeIngresosGastos");
                InformeIngresosGastos = informeTmp;
            }
            finally
            {
                // Runs on both success and error, so the replacement report is always subscribed.
                // Earlier report instances are never unsubscribed here.
                InformeIngresosGastos.SeleccionadoComoFavorito += OnInformeSeleccionadoComoFavorito;
            }
        }

        private async Task LoadFeedMovimientosPfm()
        {
            // Paging restarts at the first page whatever Skip held, while the rest of the filter
            // is kept.
            _feedManager.GetFiltroAplicado().Skip = 0;
            await CrearInformeFeedParaFiltro();
        }

        /// <summary>
        /// Rebuilds the whole feed report from one FeedMovimientos call that uses the manager's
        /// current filter. It then wires this view model's commands into the report and refreshes
        /// the load-more state and the filter chips. Every filter change in this file ends here,
        /// usually after Skip is set to 0.
        /// </summary>
        private async Task CrearInformeFeedParaFiltro()
        {
            FeedMovimientosInformeResponse response = await _feedManager.FeedMovimientos();
            InformeFinanzasFeedMovimientosViewModel informeTmp = await InformeFinanzasFeedMovimientosViewModel.CreateFromResponse(response);
            // The report only raises these commands; all their logic lives in this view model.
            informeTmp.SeleccionarMovimientoFeedCommand = this.SeleccionarMovimientoFeedCommand;
            informeTmp.CargarMasMovimientosFeedCommand = this.CargarMasMovimientosFeedCommand;
            informeTmp.NavegarABusquedaAvanzadaCommand = this.NavegarABusquedaAvanzadaCommand;
            informeTmp.FiltradoBasicoCommand = this.FiltradoBasicoFeedCommand;
            informeTmp.BorrarTodosFiltrosCommand = this.BorrarTodosFiltrosCommand;
            informeTmp.ConfigurarFiltroGlobalCommand = this.ConfigurarFiltroCommand;
            informeTmp.BorrarFiltroAplicado = this.BorrarFiltroAplicadoCommand;
            informeTmp.SeleccionarExcluidoDePresupuestoCommand = this.SeleccionarExcluidoDePresupuestoCommand;
            informeTmp.RefrescarMovimientosCommand = this.RefrescarMovimientosCommand;
            // Loading more is blocked once the server reports no further movements. The setter
            // also refreshes the command's CanExecute.
            CargaDeMovimientosBloqueada = !response.HayMasMovimientos;
            HayMasMovimientos = response.HayMasMovimientos;

            // The search box shows the filtered state whenever the filter holds search text. For
            // example, the text "pan" shows the box with "pan" in it.
            informeTmp.FiltradoVisible = !String.IsNullOrEmpty(_feedManager.GetFiltroAplicado().TextoBusqueda);
            informeTmp.TextoFiltrado = _feedManager.GetFiltroAplicado().TextoBusqueda;
            informeTmp.ExcluidosDePresupuestoSeleccionado = _feedManager.GetFiltroAplicado().ExcluidoDePresupuestoSeleccionado;
            // Chips are rebuilt from the filter, not copied from the previous report, so they
            // follow what was actually sent in the query.
            EtiquetasFiltrosFeedAplicados = CrearEtiquetasParaFiltrosAplicados(
                _feedManager.GetFiltroAplicado()
            );
            informeTmp.FiltrosAplicados = EtiquetasFiltrosFeedAplicados;
            // Assigning the report also refreshes the CanExecute of the calculator and
            // advanced-search commands through the property setter.
            InformeFeedMovimientos = informeTmp;

            // Assumes the user profile and its Pfm.Feed configuration are loaded; a null anywhere
            // in that chain throws.
            InformeFeedFavoritoSeleccionado = App.Usuario.Perfil.Configuracion.Pfm.Feed.Visible;
            IsFilterVisible = EtiquetasFiltrosFeedAplicados != null && EtiquetasFiltrosFeedAplicados.Any();
        }

        /// <summary>
        /// Used after changes that do not rebuild the report, such as loading more movements or
        /// removing the total chip. It recomputes the chips and pushes them into the existing
        /// report instead of creating a new one.
        /// </summary>
        private void ActualizarEtiquetasYForzarRefresco()
        {
            EtiquetasFiltrosFeedAplicados = CrearEtiquetasParaFiltrosAplicados(
                _feedManager.GetFiltroAplicado()
            );

            if (InformeFeedMovimientos != null)
            {
                InformeFeedMovimientos.FiltrosAplicados = EtiquetasFiltrosFeedAplicados;
            }
            // Only Android needs the explicit refresh of the filter bar and feed report.
            if (App.IsAndroid())
            {
                IsFilterVisible = EtiquetasFiltrosFeedAplicados != null && EtiquetasFiltrosFeedAplicados.Any();
                RaisePropertyChanged(() => InformeFeedMovimientos);
            }
        }

        /// <summary>
        /// Marks a report as a favourite when the user's saved chart list holds a matching type.
        /// The profile entries are first mapped to TipoInformePfm through IPerfilUsuarioManager,
        /// and a missing profile or list counts as no favourites. Report types the switch does not
        /// handle keep their current Favorito value.
        /// </summary>
        private void SetInformeFavorito(InformeFinanzasBaseViewModel informeViewModel)
        {
            IPerfilUsuarioManager manager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();

            var listaGraficasFavoritas = App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.ListadoGraficasFavoritas;
            List<PerfilConfiguracionPfmFinanzasFiltroGrafica> graficasFavoritas = new List<PerfilConfiguracionPfmFinanzasFiltroGrafica>();

            if (listaGraficasFavoritas != null)
            {
                foreach (var favoritoActual in listaGraficasFavoritas)
                {
                    // Only TipoInforme is read by the switch below. Periodicity and dates are
                    // mapped as well but are never compared.
                    var graficaActual = new PerfilConfiguracionPfmFinanzasFiltroGrafica()
                    {
                        TipoInforme = manager.MapTipoInformePfm(favoritoActual.TipoInforme),
                        Periodicidad = manager.MapTipoPeriodicidadPfm(favoritoActual.Periodicidad),
                        FechaInicio = favoritoActual.FechaInicio,
                        FechaFin = favoritoActual.FechaFin
                    };

                    graficasFavoritas.Add(graficaActual);
                }
            }


            PerfilConfiguracionPfmFinanzasFiltroGrafica informeFavorito = null;

            switch (informeViewModel.TipoInforme)
            {
                case TipoInformePfm.IngresosGastos:
                    // Any saved income/expense favourite matches, whatever periodicity or dates it
                    // was saved with.
                    informeFavorito = graficasFavoritas.FirstOrDefault(i => i.TipoInforme == TipoInformePfm.IngresosGastos);
                    informeViewModel.Favorito = informeFavorito != null;
                    break;
                case TipoInformePfm.DistribucionGastoMes:
                case TipoInformePfm.DistribucionGastoAño:
                case TipoInformePfm.DistribucionGastoSemana:
                    // All three distribution-type reports share one favourite flag, so any of them
                    // being saved marks this report as favourite.
                    informeFavorito = graficasFavoritas.FirstOrDefault(i => i.TipoInforme == TipoInformePfm.DistribucionGastoSemana || i.TipoInforme == TipoInformePfm.DistribucionGastoMes || i.TipoInforme == TipoInformePfm.DistribucionGastoAño);
                    informeViewModel.Favorito = informeFavorito != null;
                    break;
                case TipoInformePfm.RankingGastos:
                    informeFavorito = graficasFavoritas.FirstOrDefault(i => i.TipoInforme == TipoInformePfm.RankingGastos);
                    informeViewModel.Favorito = informeFavorito != null;
                    break;
            }
        }


        #region Cambiar fecha configuración

        /// <summary>
        /// Periodicidad and its two dates have no fields of their own; they read and write
        /// _currentState.Periodicidad. Report builders that read the state and bindings that read
        /// these properties therefore see the same values.
        /// </summary>
        public TipoPeriodicidad Periodicidad
        {
            get => _currentState.Periodicidad.TipoPeriodicidad;
            set
            {
                if (_currentState.Periodicidad.TipoPeriodicidad != value)
                {
                    _currentState.Periodicidad.TipoPeriodicidad = value;
                    RaisePropertyChanged(() => Periodicidad);
                }
            }
        }

        public DateTime PeriodicidadFechaInicio
        {
            get => _currentState.Periodicidad.FechaInicio;
            set
            {
                if (_currentState.Periodicidad.FechaInicio != value)
                {
                    _currentState.Periodicidad.FechaInicio = value;
                    RaisePropertyChanged(() => PeriodicidadFechaInicio);
                }
            }
        }

        public DateTime PeriodicidadFechaFin
        {
            get => _currentState.Periodicidad.FechaFin;
            set
            {
                if (_currentState.Periodicidad.FechaFin != value)
                {
                    _currentState.Periodicidad.FechaFin = value;
                    RaisePropertyChanged(() => PeriodicidadFechaFin);
                }
            }
        }

        /// <summary>
        /// Opens the report configuration screen. No report is reloaded when it returns, so the
        /// current charts stay as they were until the next load.
        /// </summary>
        public IMvxAsyncCommand ConfigurarFiltroCommand => _configurarFiltroCommand ?? (_configurarFiltroCommand = new MvxAsyncCommand(async () => { await ExecuteConfigurarFiltroCommand(); }, () => { return CanExecuteConfigurarFiltroCommand(); }, false));
        private IMvxAsyncCommand _configurarFiltroCommand;
        private async Task ExecuteConfigurarFiltroCommand()
        {
            try
            {
                await _navigationService.Navigate<MisFinanzasConfiguracionInformesViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteConfigurarFiltroCommand() { return true; }
        #endregion


        #region Informes Favoritos        
        /// <summary>
        /// Toggles the distribution favourite. Weekly, monthly and yearly distribution share one
        /// flag, so the monthly type is used for all three when saving or deleting.
        /// </summary>
        public IMvxAsyncCommand SeleccionarInformeFavoritoDistribucionCommand => _seleccionarInformeFavoritoDistribucionCommand
            ?? (_seleccionarInformeFavoritoDistribucionCommand = new MvxAsyncCommand(
            async () => { await ExecuteSeleccionarInformeFavoritoDistribucionCommand(); },
            () => { return CanExecuteSeleccionarInformeFavoritoDistribucionCommand(); }, false)
            );
        private IMvxAsyncCommand _seleccionarInformeFavoritoDistribucionCommand;
        private async Task ExecuteSeleccionarInformeFavoritoDistribucionCommand()
        {
            try
            {
                if (!InformeFinanzasPorDistribucion.Favorito)
                    await ExecuteSeleccionarInformeFavoritoCommand(TipoInformePfm.DistribucionGastoMes);
                else
                    await ExecuteBorrarInformeFavoritoCommand(TipoInformePfm.DistribucionGastoMes);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarInformeFavoritoDistribucionCommand() { return true; }


        public IMvxAsyncCommand SeleccionarInformeFavoritoIngresoCommand => _seleccionarInformeFavoritoIngresoCommand
            ?? (_seleccionarInformeFavoritoIngresoCommand = new MvxAsyncCommand(
            async () => { await ExecuteSeleccionarInformeFavoritoIngresoCommand(); },
            () => { return CanExecuteSeleccionarInformeFavoritoIngresoCommand(); }, false)
            );
        private IMvxAsyncCommand _seleccionarInformeFavoritoIngresoCommand;
        /// <summary>
        /// Saves when the income/expense report is not a favourite and deletes when it is. IsBusy
        /// is cleared in finally even though the save and delete methods clear it themselves.
        /// </summary>
        private async Task ExecuteSeleccionarInformeFavoritoIngresoCommand()
        {
            try
            {
                if (!InformeIngresosGastos.Favorito)
                    await ExecuteSeleccionarInformeFavoritoCommand(TipoInformePfm.IngresosGastos);
                else
                    await ExecuteBorrarInformeFavoritoCommand(TipoInformePfm.IngresosGastos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }
        private bool CanExecuteSeleccionarInformeFavoritoIngresoCommand() { return true; }


        public IMvxAsyncCommand SeleccionarInformeFavoritoRankingCommand => _seleccionarInformeFavoritoRankingCommand
            ?? (_seleccionarInformeFavoritoRankingCommand = new MvxAsyncCommand(
            async () => { await ExecuteSeleccionarInformeFavoritoRankingCommand(); },
            () => { return CanExecuteSeleccionarInformeFavoritoRankingCommand(); }, false)
            );
        private IMvxAsyncCommand _seleccionarInformeFavoritoRankingCommand;
        private async Task ExecuteSeleccionarInformeFavoritoRankingCommand()
        {
            try
            {
                // Same toggle as the other reports, based on the ranking report's current flag.
                if (!InformeRankingGastos.Favorito)
                    await ExecuteSeleccionarInformeFavoritoCommand(TipoInformePfm.RankingGastos);
                else
                    await ExecuteBorrarInformeFavoritoCommand(TipoInformePfm.RankingGastos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarInformeFavoritoRankingCommand() { return true; }


        /// <summary>
        /// Created as MvxCommand&lt;TipoInformePfm&gt; around an async lambda, so Execute returns
        /// before the save has finished.
        /// </summary>
        public IMvxCommand SeleccionarInformeFavoritoCommand => _seleccionarInformeFavoritoCommand
            ?? (_seleccionarInformeFavoritoCommand = new MvxCommand<TipoInformePfm>(
            async (tipo) => { await ExecuteSeleccionarInformeFavoritoCommand(tipo); },
            (tipo) => { return CanExecuteSeleccionarInformeFavoritoCommand(tipo); })
            );
        private IMvxCommand _seleccionarInformeFavoritoCommand;
        /// <summary>
        /// Saves the type as a favourite in the profile and then sets the flag on the matching
        /// report. If the save throws, no flag changes and the exception goes to
        /// HandleTalvotixError. A type with no report here, caught by the default case, is saved
        /// but flags nothing.
        /// </summary>
        private async Task ExecuteSeleccionarInformeFavoritoCommand(TipoInformePfm tipo)
        {
            try
            {
                IsBusy = true;
                await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().SetGraficaFavorita(tipo);
                switch (tipo)
                {
                    case TipoInformePfm.GastosPorCategoria:
                        InformeFinanzasPorCategoria.Favorito = true;
                        break;
                    case TipoInformePfm.IngresosGastos:
                        InformeIngresosGastos.Favorito = true;
                        break;
                    case TipoInformePfm.RankingGastos:
                        InformeRankingGastos.Favorito = true;
                        break;
                    case TipoInformePfm.DistribucionGastoSemana:
                    case TipoInformePfm.DistribucionGastoMes:
                    case TipoInformePfm.DistribucionGastoAño:
                        InformeFinanzasPorDistribucion.Favorito = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }
        private bool CanExecuteSeleccionarInformeFavoritoCommand(TipoInformePfm tipo) { return true; }

        /// <summary>
        /// Handles a report's SeleccionadoComoFavorito event. The sender must be an
        /// InformeFinanzasBaseViewModel or the cast throws. This path always saves and never
        /// deletes.
        /// </summary>
        private void OnInformeSeleccionadoComoFavorito(object sender, EventArgs e)
        {
            InformeFinanzasBaseViewModel informe = (InformeFinanzasBaseViewModel)sender;
            SeleccionarInformeFavoritoCommand?.Execute(informe.TipoInforme);
        }


        public IMvxCommand BorrarInformeFavoritoCommand => _borrarInformeFavoritoCommand
            ?? (_borrarInformeFavoritoCommand = new MvxCommand<TipoInformePfm>(
            async (tipo) => { await ExecuteBorrarInformeFavoritoCommand(tipo); },
            (tipo) => { return CanExecuteBorrarInformeFavoritoCommand(tipo); })
            );
        private IMvxCommand _borrarInformeFavoritoCommand;
        /// <summary>
        /// Mirrors the save: it deletes the saved chart from the profile and then clears the
        /// report's flag. An exception from the delete leaves the flag as it was.
        /// </summary>
        private async Task ExecuteBorrarInformeFavoritoCommand(TipoInformePfm tipo)
        {
            try
            {
                IsBusy = true;
                await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().DeleteGraficaFavorita(tipo);
                switch (tipo)
                {
                    case TipoInformePfm.GastosPorCategoria:
                        InformeFinanzasPorCategoria.Favorito = false;
                        break;
                    case TipoInformePfm.IngresosGastos:
                        InformeIngresosGastos.Favorito = false;
                        break;
                    case TipoInformePfm.RankingGastos:
                        InformeRankingGastos.Favorito = false;
                        break;
                    case TipoInformePfm.DistribucionGastoSemana:
                    case TipoInformePfm.DistribucionGastoMes:
                    case TipoInformePfm.DistribucionGastoAño:
                        InformeFinanzasPorDistribucion.Favorito = false;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }
        private bool CanExecuteBorrarInformeFavoritoCommand(TipoInformePfm tipo) { return true; }
        #endregion

        #region Informe Ingresos Gastos
        /// <summary>
        /// The main chart. Every secondary report, the tab totals, the arrow flags and the
        /// comparison texts read its series, so it must be set before UpdateInformesSecundarios
        /// runs.
        /// </summary>
        public InformeFinanzasViewModel InformeIngresosGastos
        {
            get => _informeIngresosGastos;
            set => SetProperty(ref _informeIngresosGastos, value);
        }
        private InformeFinanzasViewModel _informeIngresosGastos;

        public IMvxCommand SeleccionarValorInformeIngresosGastosCommand => _seleccionarValorInformeIngresosGastos
            ?? (_seleccionarValorInformeIngresosGastos = new MvxCommand<ChartDataPointPfm>(
            async (datapoint) => { await ExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint); },
            (datapoint) => { return CanExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint); })
            );
        private IMvxCommand _seleccionarValorInformeIngresosGastos;
        /// <summary>
        /// Tapping a chart point moves the selected date to that point and rebuilds the secondary
        /// reports. The chart itself is not reloaded, because the point already lies inside the
        /// window.
        /// </summary>
        private async Task ExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
        {
            try
            {
                IsBusy = true;
                // The state is updated before the chart and before the secondary reports, since
                // both read _currentState.FechaSeleccionada.
                _currentState.FechaSeleccionada = datapoint.Date;
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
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
        /// Selecting the point that is already selected does nothing.
        /// </summary>
        private bool CanExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint) { return (datapoint != null) && (datapoint.Date != InformeIngresosGastos.ValorSeleccionado.Date); }

        public IMvxCommand CompararIngresosGastosCommand => _compararIngresosGastosCommand
            ?? (_compararIngresosGastosCommand = new MvxCommand(
            async () => { await ExecuteCompararIngresosGastosCommand(); },
            () => { return CanExecuteCompararIngresosGastosCommand(); })
            );
        private IMvxCommand _compararIngresosGastosCommand;
        /// <summary>
        /// Opens the comparison selector with no category chosen (0), the current periodicity
        /// object and the selected series.
        /// </summary>
        private async Task ExecuteCompararIngresosGastosCommand()
        {
            try
            {
                // Navegamos a comparativa
                var input = new MisFinanzasComparativaSelectorViewModelArgs()
                {
                    CategoriaSeleccionada = 0,
                    Periodicidad = this._currentState.Periodicidad,
                    TipoSerie = this._currentState.TipoSerie
                };
                await _navigationService.Navigate<MisFinanzasComparativaSelectorViewModel, MisFinanzasComparativaSelectorViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCompararIngresosGastosCommand() { return true; }

        /// <summary>
        /// The parameter is the number of periods to move: -1 goes back and +1 goes forward, as
        /// passed by IrPeriodoAnteriorCommand and IrPeriodoPosteriorCommand.
        /// </summary>
        public IMvxCommand CambiarPeriodoCommand => _cambiarPeriodoCommand
            ?? (_cambiarPeriodoCommand = new MvxCommand<int>(
            async (direction) => { await ExecuteCambiarPeriodoCommand(direction); },
            (direction) => { return CanExecuteCambiarPeriodoCommand(direction); })
            );
        private IMvxCommand _cambiarPeriodoCommand;
        /// <summary>
        /// Asks the manager for the date one step away. If that date leaves the chart window, the
        /// chart is reloaded with its end moved by the same step, so the window slides one period.
        /// Example with monthly data and a January–April window: moving forward from April selects
        /// May, which is after fechaFinGrafica. The chart reloads ending in May and the window
        /// becomes February–May.
        /// </summary>
        private async Task ExecuteCambiarPeriodoCommand(int direction)
        {
            try
            {
                DateTime fecha = _finanzasManager.CambiarPeriodo(_currentState.FechaSeleccionada, direction);
                _currentState.FechaSeleccionada = fecha;
                // Si el periodo no aparece en la grafica, reseteamos la fecha inicio/fin del carousel al periodo cambiado
                if (fecha < fechaInicioGrafica || fecha > fechaFinGrafica)
                {
                    IsBusy = true;
                    DateTime fechaBusquedaGrafica = _finanzasManager.AddPeriodToDate(fechaFinGrafica, Periodicidad, direction);
                    // This reload replaces InformeIngresosGastos and resets both window bounds.
                    await LoadInformeIngresosGastosPrincipal(fechaBusquedaGrafica);
                }

                // The new date is set on the chart after any reload, because the reload replaces
                // the report object.
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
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
        /// Enabled only when the manager allows a move from the selected date in that direction.
        /// This is the same test UpdateInformesSecundarios uses for the single arrows.
        /// </summary>
        private bool CanExecuteCambiarPeriodoCommand(int direction) { return _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, direction); }

        public IMvxAsyncCommand IrPeriodoAnteriorCommand => _irPeriodoAnteriorCommand
            ?? (_irPeriodoAnteriorCommand = new MvxAsyncCommand(
            async () => { await ExecuteIrPeriodoAnteriorCommand(); },
            () => { return CanExecuteIrPeriodoAnteriorCommand(); }, false)
            );
        private IMvxAsyncCommand _irPeriodoAnteriorCommand;
        private async Task ExecuteIrPeriodoAnteriorCommand()
        {
            try
            {
                // Wraps the generic period change with a fixed step of -1.
                // ExecuteCambiarPeriodoCommand already catches its own exceptions.
                await ExecuteCambiarPeriodoCommand(-1);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteIrPeriodoAnteriorCommand() { return true; }

        public IMvxAsyncCommand IrPeriodoPosteriorCommand => _IrPeriodoPosteriorCommand
            ?? (_IrPeriodoPosteriorCommand = new MvxAsyncCommand(
            async () => { await ExecuteIrPeriodoPosteriorCommand(); },
            () => { return CanExecuteIrPeriodoPosteriorCommand(); }, false)
            );
        private IMvxAsyncCommand _IrPeriodoPosteriorCommand;
        private async Task ExecuteIrPeriodoPosteriorCommand()
        {
            try
            {
                await ExecuteCambiarPeriodoCommand(1);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteIrPeriodoPosteriorCommand() { return true; }



        public IMvxCommand AdelantarPaginaCommand => _AdelantarPaginaCommand
    ?? (_AdelantarPaginaCommand = new MvxCommand<int>(
    async (direction) => { await ExecuteAdelantarPaginaCommand(direction); },
    (direction) => { return CanExecuteAdelantarPaginaCommand(direction); })
    );
        private IMvxCommand _AdelantarPaginaCommand;
        /// <summary>
        /// Jumps the window forward by a page. It tries fechaFinGrafica plus direction periods and,
        /// while the result is after now, retries with one period fewer. The date it settles on
        /// becomes both the selected date and the new chart end. Example: direction 4, a window
        /// ending in January, and today in March, with monthly steps. May and April are in the
        /// future, so the chart reloads ending in March, provided March's date is not after now.
        /// </summary>
        private async Task ExecuteAdelantarPaginaCommand(int direction)
        {
            try
            {
                IsBusy = true;

                // Avanzamos desde la fecha final de grafica sin pasar de la fecha actual
                int iterationDirection = direction;
                DateTime newFechaInicioGrafica = fechaFinGrafica;
                do
                {
                    newFechaInicioGrafica = _finanzasManager.AddPeriodToDate(fechaFinGrafica, Periodicidad, iterationDirection);
                    iterationDirection--;
                }
                while (newFechaInicioGrafica > DateTime.Now);

                // The selected date is the new chart end, so after the reload the last point of
                // the window is selected.
                _currentState.FechaSeleccionada = newFechaInicioGrafica;

                await LoadInformeIngresosGastosPrincipal(_currentState.FechaSeleccionada);
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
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
        /// Enabled only while the right double arrow is shown. UpdateInformesSecundarios sets that
        /// flag from PuedeCambiarPeriodo on fechaFinGrafica.
        /// </summary>
        private bool CanExecuteAdelantarPaginaCommand(int direction) { return RightDoubleArrowVisibility; }

        public IMvxCommand AtrasarPaginaCommand => _AtrasarPaginaCommand
    ?? (_AtrasarPaginaCommand = new MvxCommand<int>(
    async (direction) => { await ExecuteAtrasarPaginaCommand(direction); },
    (direction) => { return CanExecuteAtrasarPaginaCommand(direction); })
    );
        private IMvxCommand _AtrasarPaginaCommand;
        /// <summary>
        /// Jumps the window back from fechaInicioGrafica. It tries direction periods back and,
        /// while the result is older than now minus GetNumerosAniosMostrarGrafica years, retries
        /// with one period fewer, so the new window never starts before that limit. Example with
        /// direction -4, monthly steps, a two-year limit and a window starting 22 months ago: -4
        /// and -3 land 26 and 25 months back and are rejected, so a smaller step is tried next.
        /// </summary>
        private async Task ExecuteAtrasarPaginaCommand(int direction)
        {
            try
            {
                IsBusy = true;

                // Retrocedemos desde la fecha inicial de grafica hasta máximo posible
                int iterationDirection = direction;
                DateTime newFechaInicioGrafica = fechaInicioGrafica;
                int numeroMaximoAñoConsulta = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();

                do
                {
                    newFechaInicioGrafica = _finanzasManager.AddPeriodToDate(fechaInicioGrafica, Periodicidad, iterationDirection);
                    iterationDirection++;
                }
                while (newFechaInicioGrafica < DateTime.Now.AddYears(-numeroMaximoAñoConsulta));  // Retrocede 1-2-3... años

                // Moves from the new start date forward to the end of the 4-point window. With
                // direction -4 this is -(-4)-1 = +3 periods, so the chart is loaded by its end
                // date.
                _currentState.FechaSeleccionada = _finanzasManager.AddPeriodToDate(newFechaInicioGrafica, Periodicidad, -direction - 1);

                // Loading by the computed end date rebuilds the window so that it starts at
                // newFechaInicioGrafica.
                await LoadInformeIngresosGastosPrincipal(_currentState.FechaSeleccionada);
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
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
        /// Enabled only while the left double arrow is shown, which tests a one-period move back
        /// from fechaInicioGrafica.
        /// </summary>
        private bool CanExecuteAtrasarPaginaCommand(int direction) { return LeftDoubleArrowVisibility; }

        public IMvxAsyncCommand IrPaginaAnteriorCommand => _IrPaginaAnteriorCommand
            ?? (_IrPaginaAnteriorCommand = new MvxAsyncCommand(
            async () => { await ExecuteIrPaginaAnteriorCommand(); },
            () => { return CanExecuteIrPaginaAnteriorCommand(); }, false)
            );
        private IMvxAsyncCommand _IrPaginaAnteriorCommand;
        private async Task ExecuteIrPaginaAnteriorCommand()
        {
            try
            {
                // Four periods per page: the chart window is the end date plus the three periods
                // before it (see AddPeriodToDate(..., -3)).
                await ExecuteAtrasarPaginaCommand(-4);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteIrPaginaAnteriorCommand() { return true; }

        public IMvxAsyncCommand IrPaginaPosteriorCommand => _IrPaginaPosteriorCommand
            ?? (_IrPaginaPosteriorCommand = new MvxAsyncCommand(
            async () => { await ExecuteIrPaginaPosteriorCommand(); },
            () => { return CanExecuteIrPaginaPosteriorCommand(); }, false)
            );
        private IMvxAsyncCommand _IrPaginaPosteriorCommand;
        private async Task ExecuteIrPaginaPosteriorCommand()
        {
            try
            {
                // Four periods forward, matching the four-point window.
                // ExecuteAdelantarPaginaCommand shortens the jump when it would go past today.
                await ExecuteAdelantarPaginaCommand(4);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteIrPaginaPosteriorCommand() { return true; }


        /// <summary>
        /// These flags are written only by UpdateInformesSecundarios. The single arrows move the
        /// selected date and the double arrows move the whole window.
        /// </summary>
        public bool LeftArrowVisibility
        {
            get => _leftArrowVisibility;
            private set => SetProperty(ref _leftArrowVisibility, value);
        }
        private bool _leftArrowVisibility;
        public bool RightArrowVisibility
        {
            get => _rightArrowVisibility;
            private set => SetProperty(ref _rightArrowVisibility, value);
        }
        private bool _rightArrowVisibility;
        public bool LeftDoubleArrowVisibility
        {
            get => _leftDoubleArrowVisibility;
            private set => SetProperty(ref _leftDoubleArrowVisibility, value);
        }
        private bool _leftDoubleArrowVisibility;
        public bool RightDoubleArrowVisibility
        {
            get => _rightDoubleArrowVisibility;
            private set => SetProperty(ref _rightDoubleArrowVisibility, value);
        }
        private bool _rightDoubleArrowVisibility;

        /// <summary>
        /// Totals for the selected period, already formatted or masked by
        /// UpdateTabsIngresosGastosNeto.
        /// </summary>
        public string TabIngresosTotalText
        {
            get => _tabIngresosTotalText;
            private set => SetProperty(ref _tabIngresosTotalText, value);
        }
        private string _tabIngresosTotalText;
        /// <summary>
        /// Derived from _currentState.TipoSerie with no backing field, so
        /// RaiseTabIngresosGastosSelectedPropertyChanges must run after the series changes, or
        /// bindings keep the old tab.
        /// </summary>
        public bool TabIngresosSelected => _currentState.TipoSerie == MisFinanzasTipoSerieEnum.Ingresos;

        public string TabGastosTotalText
        {
            get => _tabGastosTotalText;
            private set => SetProperty(ref _tabGastosTotalText, value);
        }
        private string _tabGastosTotalText;
        public bool TabGastosSelected => _currentState.TipoSerie == MisFinanzasTipoSerieEnum.Gastos;

        public string TabNetoTotalText
        {
            get => _tabNetoTotalText;
            private set => SetProperty(ref _tabNetoTotalText, value);
        }
        private string _tabNetoTotalText;

        public bool MostrarMenuIngresoVisible
        {
            get => mostrarMenuIngresoVisible;
            set => SetProperty(ref mostrarMenuIngresoVisible, value, nameof(MostrarMenuIngresoVisible));
        }
        private bool mostrarMenuIngresoVisible;
        public IMvxAsyncCommand MostrarMenuIngresoCommand => _mostrarMenuIngresoCommand
            ?? (_mostrarMenuIngresoCommand = new MvxAsyncCommand(
            () => { return ExecuteMostrarMenuIngresoCommand(); },
            () => { return CanExecuteMostrarMenuIngresoCommand(); }, false));
        private IMvxAsyncCommand _mostrarMenuIngresoCommand;
        private async Task ExecuteMostrarMenuIngresoCommand()
        {
            try
            {
                // Toggles first, so a tap while the menu is open closes it. The timed close below
                // still runs afterwards.
                MostrarMenuIngresoVisible = !MostrarMenuIngresoVisible;

                // The menu closes itself after 4 seconds, even if it was toggled shut in the
                // meantime.
                await Task.Delay(4000);

                MostrarMenuIngresoVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMostrarMenuIngresoCommand()
        {
            return true;
        }

        public IMvxCommand SeleccionarTabIngresosGastosCommand => _seleccionarTabIngresosGastos
            ?? (_seleccionarTabIngresosGastos = new MvxCommand<int>(
            async (index) => { await ExecuteSeleccionarTabIngresosGastosCommand(index); },
            (index) => { return CanExecuteSeleccionarTabIngresosGastosCommand(index); })
            );
        private IMvxCommand _seleccionarTabIngresosGastos;
        /// <summary>
        /// Switches between income and expense categories by changing _currentState.TipoSerie. Only
        /// the category report and the tab totals are rebuilt. The calculator is cleared first.
        /// </summary>
        private async Task ExecuteSeleccionarTabIngresosGastosCommand(int tabIndex)
        {
            try
            {
                IsBusy = true;
                ResetCalculadora();
                MisFinanzasTipoSerieEnum newTipoSerie = (MisFinanzasTipoSerieEnum)tabIndex;
                // The tab index is cast straight to MisFinanzasTipoSerieEnum, so it must match
                // that enum's values (ingresos 0, gastos 1).
                SetCurrentIngresosGastosTabIndex(newTipoSerie);

                await UpdateInformeIngresosGastosPorCategorias();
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
        /// Selecting the tab that is already active is disabled. For example, index 1 is rejected
        /// while TipoSerie is Gastos.
        /// </summary>
        private bool CanExecuteSeleccionarTabIngresosGastosCommand(int tabIndex)
        {
            return tabIndex != (int)_currentState.TipoSerie;
        }
        /// <summary>
        /// The series change and the two Selected notifications always go together through this
        /// method.
        /// </summary>
        private void SetCurrentIngresosGastosTabIndex(MisFinanzasTipoSerieEnum tipo)
        {
            _currentState.TipoSerie = tipo;
            RaiseTabIngresosGastosSelectedPropertyChanges();
        }
        private void RaiseTabIngresosGastosSelectedPropertyChanges()
        {
            RaisePropertyChanged(() => TabGastosSelected);
            RaisePropertyChanged(() => TabIngresosSelected);
        }


        /// <summary>
        /// The setter re-evaluates both category commands, because the special-category command's
        /// CanExecute reads this report.
        /// </summary>
        public InformeFinanzasPorCategoriaViewModel InformeFinanzasPorCategoria
        {
            get => _informeFinanzasPorCategoria;
            private set
            {
                SetProperty(ref _informeFinanzasPorCategoria, value);
                SeleccionarCategoriaCommand.RaiseCanExecuteChanged();
                SeleccionarCategoriaEspecialCommand.RaiseCanExecuteChanged();
            }
        }
        private InformeFinanzasPorCategoriaViewModel _informeFinanzasPorCategoria;

        /// <summary>
        /// Comparison text for the selected period. Its masked twin, GastoDiscretoComparacionStr,
        /// is built at the same time, and both are written only by the two
        /// CalculateGastoComparacion methods.
        /// </summary>
        public string GastoComparacionStr
        {
            get => _gastoComparacion;
            private set => SetProperty(ref _gastoComparacion, value);
        }
        private string _gastoComparacion;

        public string GastoDiscretoComparacionStr
        {
            get => _gastoDiscretoComparacionStr;
            private set => SetProperty(ref _gastoDiscretoComparacionStr, value);
        }
        private string _gastoDiscretoComparacionStr;

        public IMvxCommand SeleccionarCategoriaCommand => _seleccionarCategoriaCommand
            ?? (_seleccionarCategoriaCommand = new MvxCommand<ChartCategoriaPfm>(
            async (categoria) => { await ExecuteSeleccionarCategoriaCommand(categoria); },
            (categoria) => { return CanExecuteSeleccionarCategoriaCommand(categoria); })
            );
        private IMvxCommand _seleccionarCategoriaCommand;
        /// <summary>
        /// Opens the category detail for the tapped category with the current date, periodicity and
        /// series. CanExecute always returns true, so categoria must not be null.
        /// </summary>
        private async Task ExecuteSeleccionarCategoriaCommand(ChartCategoriaPfm categoria)
        {
            try
            {
                MisFinanzasDetalleCategoriaViewModelArgs input = new MisFinanzasDetalleCategoriaViewModelArgs()
                {
                    CategoriaId = categoria.CategoriaId,
                    FechaSeleccionada = this._currentState.FechaSeleccionada,
                    Periodicidad = this._currentState.Periodicidad,
                    TipoSerie = this._currentState.TipoSerie
                };
                await _navigationService.Navigate<MisFinanzasDetalleCategoriaViewModel, MisFinanzasDetalleCategoriaViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarCategoriaCommand(ChartCategoriaPfm categoria) { return true; }

        public IMvxCommand SeleccionarCategoriaEspecialCommand => _seleccionarCategoriaEspecialCommand
            ?? (_seleccionarCategoriaEspecialCommand = new MvxCommand<ChartCategoriaPfm>(
            async (categoria) => { await ExecuteSeleccionarCategoriaEspecialCommand(categoria); },
            (categoria) => { return CanExecuteSeleccionarCategoriaEspecialCommand(categoria); })
            );
        private IMvxCommand _seleccionarCategoriaEspecialCommand;
        /// <summary>
        /// Ignores the tapped item and opens the report's special category instead. It asks for all
        /// series, includes subcategories and sets IsExcluido.
        /// </summary>
        private async Task ExecuteSeleccionarCategoriaEspecialCommand(ChartCategoriaPfm categoria)
        {
            try
            {
                MisFinanzasDetalleCategoriaConMovimientosViewModelArgs input = new MisFinanzasDetalleCategoriaConMovimientosViewModelArgs()
                {
                    CategoriaId = InformeFinanzasPorCategoria.CategoriaEspecial.CategoriaId,
                    IncluirSubcategorias = true,
                    FechaSeleccionada = this._currentState.FechaSeleccionada,
                    Periodicidad = this._currentState.Periodicidad,
                    TipoSerie = MisFinanzasTipoSerieEnum.Todos,
                    IsExcluido = true
                };

                await _navigationService.Navigate<MisFinanzasDetalleCategoriaConMovimientosViewModel, MisFinanzasDetalleCategoriaConMovimientosViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Enabled only when the report has a special category with a positive id. For example, an
        /// id of 0 disables the command.
        /// </summary>
        private bool CanExecuteSeleccionarCategoriaEspecialCommand(ChartCategoriaPfm categoria) { return (InformeFinanzasPorCategoria?.CategoriaEspecial != null) && (InformeFinanzasPorCategoria.CategoriaEspecial.CategoriaId > 0); }
        #endregion


        #region Informe Distribucion Gastos
        public InformeFinanzasPorDistribucionViewModel InformeFinanzasPorDistribucion
        {
            get => _informeFinanzasPorDistribucion;
            private set
            {
                // Reads value.HasErrors before storing it, so assigning null would throw.
                GastoComparativaVisible = !value.HasErrors;
                RaisePropertyChanged(() => GastoComparativaVisible);
                // Stored after the comparison flag, so the flag already matches when bindings read
                // the new report.
                SetProperty(ref _informeFinanzasPorDistribucion, value);
            }
        }
        private InformeFinanzasPorDistribucionViewModel _informeFinanzasPorDistribucion;

        /// <summary>
        /// False while the distribution report has errors, which hides the comparison text along
        /// with it.
        /// </summary>
        public bool GastoComparativaVisible
        {
            get => _gastoComparativaVisible;
            private set => SetProperty(ref _gastoComparativaVisible, value);
        }
        private bool _gastoComparativaVisible;

        public bool MostrarMenuDistribucionVisible
        {
            get => mostrarMenuDistribucionVisible;
            set => SetProperty(ref mostrarMenuDistribucionVisible, value, nameof(MostrarMenuDistribucionVisible));
        }
        private bool mostrarMenuDistribucionVisible;
        /// <summary>
        /// Same toggle-then-close pattern as the income menu: the menu is forced shut after four
        /// seconds.
        /// </summary>
        public IMvxAsyncCommand MostrarMenuDistribucionCommand => _mostrarMenuDistribucionCommand
            ?? (_mostrarMenuDistribucionCommand = new MvxAsyncCommand(
            () => { return ExecuteMostrarMenuDistribucionCommand(); },
            () => { return CanExecuteMostrarMenuDistribucionCommand(); }, false));
        private IMvxAsyncCommand _mostrarMenuDistribucionCommand;
        private async Task ExecuteMostrarMenuDistribucionCommand()
        {
            try
            {
                MostrarMenuDistribucionVisible = !MostrarMenuDistribucionVisible;

                await Task.Delay(4000);

                MostrarMenuDistribucionVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMostrarMenuDistribucionCommand()
        {
            return true;
        }

        public IMvxCommand SeleccionarFechaInformeFinanzasPorDistribucionCommand => _seleccionarFechaInformeFinanzasPorDistribucionCommand
            ?? (_seleccionarFechaInformeFinanzasPorDistribucionCommand = new MvxCommand<ChartDistribucionPfm>(
            async (item) => { await ExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(item); },
            (item) => { return CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(item); })
            );
        private IMvxCommand _seleccionarFechaInformeFinanzasPorDistribucionCommand;
        /// <summary>
        /// Opens expense movements for the tapped distribution bar. The bar's FechaInicio is used
        /// as the date, and no merchant is given (ComercioId 0, Comercio null).
        /// </summary>
        private async Task ExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(ChartDistribucionPfm item)
        {
            try
            {
                MisFinanzasDetalleGastosConMovimientosViewModelArgs input = new MisFinanzasDetalleGastosConMovimientosViewModelArgs()
                {
                    ComercioId = 0,
                    Comercio = null,
                    FechaSeleccionada = item.FechaInicio,
                    Periodicidad = this._currentState.Periodicidad,
                    TipoSerie = MisFinanzasTipoSerieEnum.Gastos
                };
                await _navigationService.Navigate<MisFinanzasDetalleGastosConMovimientosViewModel, MisFinanzasDetalleGastosConMovimientosViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionCommand(ChartDistribucionPfm item) { return item != null; }

        public IMvxCommand SeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand => _seleccionarFechaInformeFinanzasPorDistribucionLongClickCommand
            ?? (_seleccionarFechaInformeFinanzasPorDistribucionLongClickCommand = new MvxCommand<ChartDistribucionPfm>(
            async (item) => { await ExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(item); },
            (item) => { return CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(item); })
            );
        private IMvxCommand _seleccionarFechaInformeFinanzasPorDistribucionLongClickCommand;
        /// <summary>
        /// A long press shows the tooltip of one bar only: every tooltip in the series is hidden
        /// first, then the tapped bar's tooltip is shown.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(ChartDistribucionPfm item)
        {
            try
            {
                foreach (var dist in InformeFinanzasPorDistribucion.Serie.Valores)
                {
                    dist.ToolTipVisible = false;
                }
                item.ToolTipVisible = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarFechaInformeFinanzasPorDistribucionLongClickCommand(ChartDistribucionPfm item) { return item != null; }
        #endregion


        #region Informe Ranking Gastos
        public InformeFinanzasPorRankingViewModel InformeRankingGastos
        {
            get => _informeRankingGastos;
            private set => SetProperty(ref _informeRankingGastos, value);
        }
        private InformeFinanzasPorRankingViewModel _informeRankingGastos;

        public bool MostrarMenuRankingVisible
        {
            get => mostrarMenuRankingVisible;
            set => SetProperty(ref mostrarMenuRankingVisible, value, nameof(MostrarMenuRankingVisible));
        }
        private bool mostrarMenuRankingVisible;
        /// <summary>
        /// Same toggle-then-close pattern, closing after four seconds.
        /// </summary>
        public IMvxAsyncCommand MostrarMenuRankingCommand => _mostrarMenuRankingCommand
            ?? (_mostrarMenuRankingCommand = new MvxAsyncCommand(
            async () => { await ExecuteMostrarMenuRankingCommand(); },
            () => { return CanExecuteMostrarMenuRankingCommand(); }, false));
        private IMvxAsyncCommand _mostrarMenuRankingCommand;
        private async Task ExecuteMostrarMenuRankingCommand()
        {
            try
            {
                MostrarMenuRankingVisible = !MostrarMenuRankingVisible;

                await Task.Delay(4000);

                MostrarMenuRankingVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMostrarMenuRankingCommand()
        {
            return true;
        }

        public IMvxCommand SeleccionarComercioInformeRankingGastosCommand => _seleccionarComercioInformeRankingGastosCommand
            ?? (_seleccionarComercioInformeRankingGastosCommand = new MvxCommand<ChartRankingPfm>(
            async (item) => { await ExecuteSeleccionarComercioInformeRankingGastosCommand(item); },
            (item) => { return CanExecuteSeleccionarComercioInformeRankingGastosCommand(item); })
            );
        private IMvxCommand _seleccionarComercioInformeRankingGastosCommand;
        /// <summary>
        /// Opens the movements of the tapped merchant for the selected period across all series.
        /// CanExecute always returns true, so item must not be null.
        /// </summary>
        private async Task ExecuteSeleccionarComercioInformeRankingGastosCommand(ChartRankingPfm item)
        {
            try
            {
                MisFinanzasDetalleGastosConMovimientosViewModelArgs input = new MisFinanzasDetalleGastosConMovimientosViewModelArgs()
                {
                    ComercioId = item.Id,
                    Comercio = item.Comercio,
                    FechaSeleccionada = this._currentState.FechaSeleccionada,
                    Periodicidad = this._currentState.Periodicidad,
                    TipoSerie = MisFinanzasTipoSerieEnum.Todos
                };
                await _navigationService.Navigate<MisFinanzasDetalleGastosConMovimientosViewModel, MisFinanzasDetalleGastosConMovimientosViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarComercioInformeRankingGastosCommand(ChartRankingPfm item) { return true; }
        #endregion


        #region Feed Movimientos

        /// <summary>
        /// Whether the feed is shown as a favourite. It is taken from the profile in
        /// CrearInformeFeedParaFiltro and toggled by SeleccionarInformeFeedFavoritoCommand.
        /// </summary>
        public bool InformeFeedFavoritoSeleccionado
        {
            get => _informeFeedFavoritoSeleccionado;
            set => SetProperty(ref _informeFeedFavoritoSeleccionado, value);
        }
        private bool _informeFeedFavoritoSeleccionado;

        public bool MostrarMenuDiaADiaVisible
        {
            get => mostrarMenuDiaADiaVisible;
            set => SetProperty(ref mostrarMenuDiaADiaVisible, value, nameof(MostrarMenuDiaADiaVisible));
        }
        private bool mostrarMenuDiaADiaVisible;
        /// <summary>
        /// Same toggle-then-close pattern for the day-to-day menu.
        /// </summary>
        public IMvxAsyncCommand MostrarMenuDiaADiaCommand => _mostrarMenuDiaADiaCommand
            ?? (_mostrarMenuDiaADiaCommand = new MvxAsyncCommand(
            () => { return ExecuteMostrarMenuDiaADiaCommand(); },
            () => { return CanExecuteMostrarMenuDiaADiaCommand(); }, false));
        private IMvxAsyncCommand _mostrarMenuDiaADiaCommand;
        private async Task ExecuteMostrarMenuDiaADiaCommand()
        {
            try
            {
                MostrarMenuDiaADiaVisible = !MostrarMenuDiaADiaVisible;

                await Task.Delay(4000);

                MostrarMenuDiaADiaVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMostrarMenuDiaADiaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarInformeFeedFavoritoCommand => _seleccionarInformeFeedFavoritoCommand
            ?? (_seleccionarInformeFeedFavoritoCommand = new MvxAsyncCommand(
            async () => { await ExecuteSeleccionarInformeFeedFavoritoCommand(); },
            () => { return CanExecuteSeleccionarInformeFeedFavoritoCommand(); }, false)
            );
        private IMvxAsyncCommand _seleccionarInformeFeedFavoritoCommand;
        /// <summary>
        /// Toggles the flag, writes it into the in-memory profile, then saves the profile's feed
        /// configuration. If the save throws, the local flag and the in-memory profile keep the new
        /// value.
        /// </summary>
        private async Task ExecuteSeleccionarInformeFeedFavoritoCommand()
        {
            try
            {
                InformeFeedFavoritoSeleccionado = !InformeFeedFavoritoSeleccionado;

                App.Usuario.Perfil.Configuracion.Pfm.Feed.Visible = InformeFeedFavoritoSeleccionado;

                await _feedManager.GuardarConfiguracionPerfilFeed();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarInformeFeedFavoritoCommand() { return true; }



        // Control de estados en pantalla, carga, más movimientos, etc.

        public bool IsBusyMovimientosFeed
        {
            get => _isBusyMovimientosFeed;
            private set => SetProperty(ref _isBusyMovimientosFeed, value);
        }
        /// <summary>
        /// Busy flag for loading more movements only, separate from IsBusy. It is set solely around
        /// ExecuteCargarMasMovimientosFeedCommand.
        /// </summary>
        private bool _isBusyMovimientosFeed;

        /// <summary>
        /// True once the server reports no further pages. Any full feed rebuild that reports more
        /// pages clears it again.
        /// </summary>
        public bool CargaDeMovimientosBloqueada
        {
            get => _cargaDeMovimientosBloqueada;
            set
            {
                SetProperty(ref _cargaDeMovimientosBloqueada, value);
                CargarMasMovimientosFeedCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _cargaDeMovimientosBloqueada;

        /// <summary>
        /// The setter re-evaluates CalculadoraCommand and NavegarABusquedaAvanzadaCommand whenever
        /// the feed report is replaced.
        /// </summary>
        public InformeFinanzasFeedMovimientosViewModel InformeFeedMovimientos
        {
            get => _informeFeedMovimientos;
            private set
            {
                SetProperty(ref _informeFeedMovimientos, value);
                CalculadoraCommand.RaiseCanExecuteChanged();
                NavegarABusquedaAvanzadaCommand.RaiseCanExecuteChanged();
            }
        }
        private InformeFinanzasFeedMovimientosViewModel _informeFeedMovimientos;


        // Commands       
        private PfmFeedMovimientoViewModel mov { get; set; }
        public IMvxAsyncCommand<object> SeleccionarMovimientoFeedCommand => _seleccionarMovimientoFeedCommand
            ?? (_seleccionarMovimientoFeedCommand = new MvxAsyncCommand<object>(
            async (movimiento) => { await ExecuteSeleccionarMovimientoFeedCommand(movimiento); },
            (movimiento) => { return CanExecuteSeleccionarMovimientoFeedCommand(movimiento); }
            , false));
        private IMvxAsyncCommand<object> _seleccionarMovimientoFeedCommand;
        /// <summary>
        /// Stores the tapped movement in mov, which ShowDetalleMovimiento and
        /// ShowDetalleTransaccion read for account data. It then fetches the full movement by its
        /// TalvotixPfmId before choosing the detail screen.
        /// </summary>
        private async Task ExecuteSeleccionarMovimientoFeedCommand(object movimiento)
        {
            try
            {
                IsBusy = true;
                mov = (PfmFeedMovimientoViewModel)movimiento;

                Movimiento movimientoResponse = null;
                string pfmIdResponse = null;

                movimientoResponse = await _productsManager.GetMovimientoFakeTalvotixPfmById(mov.TalvotixPfmId);
                pfmIdResponse = mov.TalvotixPfmId;

                // Any extra transactions mean the movement groups several transactions (a rounding
                // movement). It then opens the movement detail instead of the single-transaction
                // detail.
                bool esTipoRedondeo = movimientoResponse.PFMRestoTransacciones.Any(); // Es de tipo redondeo, hay mas de una transaccion                                             

                if (esTipoRedondeo)
                {
                    await ShowDetalleMovimiento(movimientoResponse, pfmIdResponse);
                }
                else
                {
                    await ShowDetalleTransaccion(movimientoResponse, pfmIdResponse);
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
        /// <summary>
        /// Rejects anything that is not a feed movement; the is check already rejects null.
        /// </summary>
        private bool CanExecuteSeleccionarMovimientoFeedCommand(object movimiento) { return movimiento != null && movimiento is PfmFeedMovimientoViewModel; }

        /// <summary>
        /// Detail screen for grouped movements. No operation number is passed, and the account
        /// number comes from the stored feed item.
        /// </summary>
        private async Task ShowDetalleMovimiento(Movimiento movimiento, string pfmId)
        {
            PfmDetalleMovimientoViewModelArgs inputMovimiento = new PfmDetalleMovimientoViewModelArgs()
            {
                Movimiento = movimiento,
                NumeroOperacion = null,
                NumeroCuenta = mov.NumeroProductoAsociado,
                MovimientoPfmId = pfmId
            };
            await _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(inputMovimiento);
        }

        /// <summary>
        /// Single-transaction detail. TransaccionId comes from the movement's main transaction, so
        /// PFMTransaccionPrincipal must be set for movements that are not grouped.
        /// </summary>
        private async Task ShowDetalleTransaccion(Movimiento movimiento, string pfmId)
        {
            PfmDetalleTransaccionViewModelArgs inputTransaccion = new PfmDetalleTransaccionViewModelArgs()
            {
                NumeroOperacion = null,
                NumeroCuenta = mov.NumeroProductoAsociado,
                MovimientoPfmId = pfmId,
                Movimiento = movimiento,
                TransaccionId = movimiento.PFMTransaccionPrincipal.Id,
                IbanProductoAsociado = mov?.IbanProductoAsociado,
                AliasProductoAsociado = mov?.AliasProductoAsociado,
                TipoProducto = mov.TipoProducto
            };

            await _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(inputTransaccion);
        }
        public IMvxAsyncCommand CargarMasMovimientosFeedCommand => _cargarMasMovimientosFeedCommand
            ?? (_cargarMasMovimientosFeedCommand = new MvxAsyncCommand(
            async () => { await ExecuteCargarMasMovimientosFeedCommand(); },
            () => { return CanExecuteCargarMasMovimientosFeedCommand(); },
            false));
        private IMvxAsyncCommand _cargarMasMovimientosFeedCommand;
        /// <summary>
        /// Appends the next page to the existing report instead of rebuilding it. The page is
        /// whatever FeedMovimientos returns for the manager's current filter, and Skip is not
        /// changed here. Afterwards only the chips are refreshed, with no further request.
        /// </summary>
        private async Task ExecuteCargarMasMovimientosFeedCommand()
        {
            try
            {
                // Guards against a second call while the command is blocked, because the command
                // allows execution outside CanExecute checks.
                if (!CargaDeMovimientosBloqueada)
                {
                    IsBusyMovimientosFeed = true;
                    FeedMovimientosInformeResponse responseMovimientosNuevos = await _feedManager.FeedMovimientos();

                    // Existing movements and their calculator selections are kept, since the
                    // report is extended and not replaced.
                    await InformeFeedMovimientos.AñadirMovimientosAInforme(responseMovimientosNuevos);

                    CargaDeMovimientosBloqueada = !responseMovimientosNuevos.HayMasMovimientos;
                    HayMasMovimientos = responseMovimientosNuevos.HayMasMovimientos;
                    ActualizarEtiquetasYForzarRefresco();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyMovimientosFeed = false;
            }
        }
        private bool CanExecuteCargarMasMovimientosFeedCommand() { return !CargaDeMovimientosBloqueada; }


        public bool MostrarTextoNoHayDatos
        {
            get => _MostrarTextoNoHayDatos;
            set => SetProperty(ref _MostrarTextoNoHayDatos, value);
        }
        private bool _MostrarTextoNoHayDatos;

        public bool HayMasMovimientos
        {
            get => _HayMasMovimientos;
            set => SetProperty(ref _HayMasMovimientos, value);
        }
        private bool _HayMasMovimientos;

        public IMvxAsyncCommand NavegarABusquedaAvanzadaCommand => _navegarABusquedaAvanzadaCommand
                ?? (_navegarABusquedaAvanzadaCommand = new MvxAsyncCommand(
                async () => { await ExecuteNavegarABusquedaAvanzadaCommand(); },
                () => { return CanExecuteNavegarABusquedaAvanzadaCommand(); }, false));
        private IMvxAsyncCommand _navegarABusquedaAvanzadaCommand;
        /// <summary>
        /// Opens the advanced filter screen and waits for its BoolViewModelResult. The feed is
        /// reloaded from the first page only when the result is true, so cancelling leaves the
        /// current feed as it was.
        /// </summary>
        private async Task ExecuteNavegarABusquedaAvanzadaCommand()
        {
            try
            {
                IsBusy = true;

                // Clears any calculator selection before leaving, because a reload on return would
                // replace the movements.
                ResetCalculadora();               

                MisFinanzasFiltrarDiaADiaViewModelArgs input = new MisFinanzasFiltrarDiaADiaViewModelArgs()
                {
                };

                // Navegamos a filtro configuración
                BoolViewModelResult retorno = await _navigationService.Navigate<MisFinanzasFiltrarDiaADiaViewModel, MisFinanzasFiltrarDiaADiaViewModelArgs, BoolViewModelResult>(input); 
                if (retorno != null && retorno.Result == true)
                {
                    IsBusy = true;
                    await LoadFeedMovimientosPfm();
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
        private bool CanExecuteNavegarABusquedaAvanzadaCommand() { return true; }


        /// <summary>
        /// Created without CanExecute, so it can always run.
        /// </summary>
        public IMvxAsyncCommand<string> FiltradoBasicoFeedCommand => _filtradoBasicoFeedCommand ?? (_filtradoBasicoFeedCommand = new MvxAsyncCommand<string>(async (string cadenaFiltro) => 
        { await ExecuteFiltradoBasicoFeedCommand(cadenaFiltro); }));
        private IMvxAsyncCommand<string> _filtradoBasicoFeedCommand;
        private async Task ExecuteFiltradoBasicoFeedCommand(string cadenaFiltro)
        {
            try
            {

                // Empty or whitespace input clears an active search text and reloads. If there was
                // no search text it only hides the filter chip without reloading.
                if (!string.IsNullOrWhiteSpace(cadenaFiltro?.Trim()))
                {
                    IsBusy = true;
                    // Surrounding spaces are removed before storing. For example, "  pan " is
                    // stored and shown as "pan".
                    _feedManager.GetFiltroAplicado().TextoBusqueda = cadenaFiltro.Trim();
                    _feedManager.GetFiltroAplicado().Skip = 0;
                    await CrearInformeFeedParaFiltro();
                    // CrearInformeFeedParaFiltro has just replaced the report, so these lines set
                    // the search state on the new report.
                    InformeFeedMovimientos.FiltradoVisible = true;
                    InformeFeedMovimientos.TextoFiltrado = _feedManager.GetFiltroAplicado().TextoBusqueda;
                    
                }
                else
                {
                    if (String.IsNullOrEmpty(_feedManager.GetFiltroAplicado().TextoBusqueda))
                    {
                        InformeFeedMovimientos.FiltradoVisible = false;
                        InformeFeedMovimientos.TextoFiltrado = String.Empty;
                    }
                    else
                    {
                        IsBusy = true;
                        _feedManager.GetFiltroAplicado().TextoBusqueda = String.Empty;
                        _feedManager.GetFiltroAplicado().Skip = 0;
                        await CrearInformeFeedParaFiltro();
                    }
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


        /// <summary>
        /// Also created without CanExecute. The search display is cleared at once, even when no
        /// reload follows.
        /// </summary>
        public IMvxAsyncCommand BorrarTodosFiltrosCommand => _borrarTextoFiltradoCommand ?? (_borrarTextoFiltradoCommand = new MvxAsyncCommand(async () => { await ExecuteBorrarTodosFiltrosCommand(); }));
        private IMvxAsyncCommand _borrarTextoFiltradoCommand;
        private async Task ExecuteBorrarTodosFiltrosCommand()
        {
            try
            {
                InformeFeedMovimientos.TextoFiltrado = String.Empty;
                InformeFeedMovimientos.FiltradoVisible = false;

                //Solo recargamos si los filtros aplicados difieren de los filtros por defecto
                var filtrosIniciales = _feedManager.GetFiltroAplicado();
                // The default filter is built only for comparison and is never stored.
                var filtroFinal = FiltroFeedFinanzas.CrearFiltroPorDefecto();

                // Reloads only when the current filter differs from the default one, which avoids
                // a needless request.
                if (CambiosEnFiltros(filtrosIniciales, filtroFinal))
                {
                    IsBusy = true;
                    // Reset, not GuardarFiltro, puts the manager's filter back before the rebuild.
                    _feedManager.Reset();
                    await CrearInformeFeedParaFiltro();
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

        /// <summary>
        /// Chip labels for the applied filter. IsFilterVisible, the feed report's FiltrosAplicados
        /// and the matching in ExecuteBorrarFiltroAplicadoCommand all use them.
        /// </summary>
        public IEnumerable<string> EtiquetasFiltrosFeedAplicados
        {
            get => _etiquetasFiltrosFeedAplicados;
            set => SetProperty(ref _etiquetasFiltrosFeedAplicados, value);
        }
        private IEnumerable<string> _etiquetasFiltrosFeedAplicados;

        /// <summary>
        /// Compares only the search text, both dates, both amount limits, the charge and credit
        /// flags and the set of categories. Skip, Total, ExcluidoDePresupuesto and the period
        /// shortcut flags are not compared, so a filter that differs only in those counts as
        /// unchanged.
        /// </summary>
        private bool CambiosEnFiltros(FiltroFeedFinanzas filtrosIniciales, FiltroFeedFinanzas filtroFinal)
        {
            if (filtrosIniciales.TextoBusqueda != filtroFinal.TextoBusqueda)
                return true;

            // XOR: exactly one side has a date, so the filters differ.
            if (filtrosIniciales.FechaDesde != null ^ filtroFinal.FechaDesde != null)
                return true;

            if (filtrosIniciales.FechaHasta != null ^ filtroFinal.FechaHasta != null)
                return true;

            // When both dates are present they are compared with Equals, so a different time of
            // day also counts as a change.
            if (filtrosIniciales.FechaDesde != null && filtroFinal.FechaDesde != null)
                if (!filtrosIniciales.FechaDesde.Value.Equals(filtroFinal.FechaDesde.Value))
                    return true;

            if (filtrosIniciales.FechaHasta != null && filtroFinal.FechaHasta != null)
                if (!filtrosIniciales.FechaHasta.Value.Equals(filtroFinal.FechaHasta.Value))
                    return true;

            // The amount limits are strings compared by value. For example, "10" and "10.0" count
            // as different.
            if (filtrosIniciales.ImporteDesde != filtroFinal.ImporteDesde || filtrosIniciales.ImporteHasta != filtroFinal.ImporteHasta)
                return true;

            if (filtrosIniciales.CargoSeleccionado != filtroFinal.CargoSeleccionado || filtrosIniciales.AbonoSeleccionado != filtroFinal.AbonoSeleccionado)
                return true;

            if (ComprobarCambiosListadoCategorias(filtrosIniciales, filtroFinal))
                return true;

            return false;
        }

        /// <summary>True when the two filters pick different categories, whatever their order.</summary>
        private static bool ComprobarCambiosListadoCategorias(FiltroFeedFinanzas filtrosIniciales, FiltroFeedFinanzas filtroFinal)
        {
            // Nulls become empty sequences and the ids are sorted. So [3, 1] equals [1, 3], while
            // [1, 1] differs from [1] because duplicates are kept.
            var iniciales = filtrosIniciales.CategoriasFiltrado?.Select(c => c.Id).OrderBy(id => id) ?? Enumerable.Empty<int>();
            var finales = filtroFinal.CategoriasFiltrado?.Select(c => c.Id).OrderBy(id => id) ?? Enumerable.Empty<int>();
            return !iniciales.SequenceEqual(finales);
        }

        public IMvxAsyncCommand<String> BorrarFiltroAplicadoCommand => _borrarFiltroAplicadoCommand ?? (_borrarFiltroAplicadoCommand = new MvxAsyncCommand<String>(async (String filtro) => 
        { await ExecuteBorrarFiltroAplicadoCommand(filtro); }));
        private IMvxAsyncCommand<String> _borrarFiltroAplicadoCommand;
        /// <summary>
        /// Removes the filter whose chip text equals filtro. Each label is tested in the order
        /// CrearEtiquetasParaFiltrosAplicados adds them, and the first match wins. Nothing happens
        /// when the report has no chips.
        /// </summary>
        private async Task ExecuteBorrarFiltroAplicadoCommand(String filtro)
        {
            try
            {
                if (this.InformeFeedMovimientos.FiltrosAplicados != null && this.InformeFeedMovimientos.FiltrosAplicados.Any())
                {
                    IsBusy = true;
                    FiltroFeedFinanzas filtroAplicado = _feedManager.GetFiltroAplicado();

                    // The chip text is matched by rebuilding each label exactly as
                    // CrearEtiquetasParaFiltrosAplicados builds it. Both methods must use the same
                    // formats (dd-MM-yyyy, "€" suffix), or removing a chip will not match.
                    if (filtro == filtroAplicado.TextoBusqueda)
                    {
                        // The search text is tested first. A search text that equals another
                        // chip's label, such as the charges label, is therefore the one that gets
                        // cleared.
                        filtroAplicado.TextoBusqueda = String.Empty;
                    }
                    else if (filtroAplicado.FechaDesde != null && filtro == (GetLocalizedText("Desde") + " " + filtroAplicado.FechaDesde.Value.ToString("dd-MM-yyyy")))
                    {
                        // Clearing a date also clears the three period shortcuts: current year,
                        // previous month and last 90 days.
                        filtroAplicado.FechaDesde = null;
                        filtroAplicado.AñoActualSeleccionado = false;
                        filtroAplicado.MesAnteriorSeleccionado = false;
                        filtroAplicado.Ultimos90DiasSeleccionado = false;
                    }
                    else if (filtroAplicado.FechaHasta != null && filtro == (GetLocalizedText("Hasta") + " " + filtroAplicado.FechaHasta.Value.ToString("dd-MM-yyyy")))
                    {
                        filtroAplicado.FechaHasta = null;
                        filtroAplicado.AñoActualSeleccionado = false;
                        filtroAplicado.MesAnteriorSeleccionado = false;
                        filtroAplicado.Ultimos90DiasSeleccionado = false;
                    }
                    else if (filtro == GetLocalizedText("MayorQue") + " " + filtroAplicado.ImporteDesde + "€")
                    {
                        // Amount chips match the raw stored string followed by "€". For example,
                        // ImporteDesde "50" gives the chip text "<MayorQue> 50€".
                        filtroAplicado.ImporteDesde = null;
                    }
                    else if (filtro == GetLocalizedText("MenorQue") + " " + filtroAplicado.ImporteHasta + "€")
                    {
                        filtroAplicado.ImporteHasta = null;
                    }
                    else if (filtro == GetLocalizedText("Cargos"))
                    {
                        filtroAplicado.CargoSeleccionado = false;
                    }
                    else if (filtro == GetLocalizedText("Abonos"))
                    {
                        filtroAplicado.AbonoSeleccionado = false;
                    }
                    else if (filtro == GetLocalizedText("Categorias"))
                    {
                        // Categories are cleared as a whole, because a single chip stands for all
                        // of them.
                        filtroAplicado.CategoriasFiltrado = new List<PfmCategoriaItemViewModel>();
                    }
                    else if (filtroAplicado.Total != null && filtro == string.Format(GetLocalizedText("Total"), filtroAplicado.Total)) // Quita el total
                    {
                        // The total is removed without a reload: the filter is saved and only the
                        // chips are rebuilt.
                        filtroAplicado.Total = null;
                        _feedManager.GuardarFiltro(filtroAplicado);
                        ActualizarEtiquetasYForzarRefresco();
                        return;
                    }
                    // Any other removal restarts paging from the first page before reloading.
                    filtroAplicado.Skip = 0;
                    // A filtro that matches no chip still reaches this point, so it saves the
                    // filter and reloads from the first page.
                    _feedManager.GuardarFiltro(filtroAplicado);

                    // The feed is rebuilt with the saved filter, and the calculator total is
                    // cleared afterwards.
                    await CrearInformeFeedParaFiltro();
                    ResetCalculadora();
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

        /// <summary>
        /// Builds chip labels in a fixed order: search text, from date, to date, minimum amount,
        /// maximum amount, charges, credits, categories, total. Dates use dd-MM-yyyy and amounts
        /// add "€" after the stored string. When nothing is set it returns an empty list, never
        /// null.
        /// </summary>
        private IEnumerable<string> CrearEtiquetasParaFiltrosAplicados(FiltroFeedFinanzas filtroFeedAplicado)
        {
            List<string> etiquetas = new List<string>();

            if (!String.IsNullOrEmpty(filtroFeedAplicado.TextoBusqueda))
            {
                etiquetas.Add(filtroFeedAplicado.TextoBusqueda);
            }

            if (filtroFeedAplicado.FechaDesde != null)
            {
                etiquetas.Add(GetLocalizedText("Desde") + " " + filtroFeedAplicado.FechaDesde.Value.ToString("dd-MM-yyyy"));
            }

            if (filtroFeedAplicado.FechaHasta != null)
            {
                etiquetas.Add(GetLocalizedText("Hasta") + " " + filtroFeedAplicado.FechaHasta.Value.ToString("dd-MM-yyyy"));
            }

            if (!String.IsNullOrEmpty(filtroFeedAplicado.ImporteDesde))
            {
                etiquetas.Add(GetLocalizedText("MayorQue") + " " + filtroFeedAplicado.ImporteDesde + "€");
            }

            if (!String.IsNullOrEmpty(filtroFeedAplicado.ImporteHasta))
            {
                etiquetas.Add(GetLocalizedText("MenorQue") + " " + filtroFeedAplicado.ImporteHasta + "€");
            }

            if (filtroFeedAplicado.CargoSeleccionado)
            {
                etiquetas.Add(GetLocalizedText("Cargos"));
            }

            if (filtroFeedAplicado.AbonoSeleccionado)
            {
                etiquetas.Add(GetLocalizedText("Abonos"));
            }


            if (filtroFeedAplicado.CategoriasFiltrado != null && filtroFeedAplicado.CategoriasFiltrado.Any())
            {
                etiquetas.Add(GetLocalizedText("Categorias"));
            }

            // The total label is added only when another filter is present, so a total alone never
            // shows a chip.
            if (etiquetas.Any() && filtroFeedAplicado.Total != null)
                etiquetas.Add(String.Format(GetLocalizedText("Total"), filtroFeedAplicado.Total));

            return etiquetas;
        }

        /// <summary>
        /// True when there is at least one chip. It is set in CrearInformeFeedParaFiltro and, on
        /// Android only, in ActualizarEtiquetasYForzarRefresco.
        /// </summary>
        public bool IsFilterVisible
        {
            get => _IsFilterVisible;
            set => SetProperty(ref _IsFilterVisible, value);
        }
        private bool _IsFilterVisible;


        public IMvxAsyncCommand SeleccionarExcluidoDePresupuestoCommand => _seleccionarExcluidoDePresupuestoCommand
            ?? (_seleccionarExcluidoDePresupuestoCommand = new MvxAsyncCommand(
            async () => { await ExecuteSeleccionarExcluidoDePresupuestoCommand(); },
            () => { return CanExecuteSeleccionarExcluidoDePresupuestoCommand(); },
            false));
        private IMvxAsyncCommand _seleccionarExcluidoDePresupuestoCommand;
        /// <summary>
        /// Flips the excluded-from-budget filter based on the report's current flag, not the
        /// filter's own value, then reloads from the first page.
        /// </summary>
        private async Task ExecuteSeleccionarExcluidoDePresupuestoCommand()
        {
            try
            {
                IsBusy = true;
                ResetCalculadora();     
                _feedManager.GetFiltroAplicado().ExcluidoDePresupuestoSeleccionado = !InformeFeedMovimientos.ExcluidosDePresupuestoSeleccionado;
                _feedManager.GetFiltroAplicado().Skip = 0;
                await CrearInformeFeedParaFiltro();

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
        private bool CanExecuteSeleccionarExcluidoDePresupuestoCommand() { return true; }

        public IMvxAsyncCommand RefrescarMovimientosCommand => _refrescarMovimientosCommand
            ?? (_refrescarMovimientosCommand = new MvxAsyncCommand(
            async () => { await ExecuteRefrescarMovimientosCommand(); }));
        private IMvxAsyncCommand _refrescarMovimientosCommand;
        /// <summary>
        /// Reloads every report, not only the feed: periodicity, main chart, feed and secondary
        /// reports, as on the first load.
        /// </summary>
        private async Task ExecuteRefrescarMovimientosCommand()
        {
            try
            {
                await LoadTodosInformes();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region Control de flujo de navegación

        /// <summary>
        /// Each tab command sets the three tab flags (feed, reports, goals) together, so only one
        /// of them is true.
        /// </summary>
        public bool FeedTabSeleccionado
        {
            get => _feedTabSeleccionado;
            private set => SetProperty(ref _feedTabSeleccionado, value);
        }
        private bool _feedTabSeleccionado;

        public bool InformesTabSeleccionado
        {
            get => _informesTabSeleccionado;
            private set => SetProperty(ref _informesTabSeleccionado, value);
        }
        private bool _informesTabSeleccionado;

        public IMvxAsyncCommand SeleccionarTabFeedCommand => _seleccionarTabFeedCommand
            ?? (_seleccionarTabFeedCommand = new MvxAsyncCommand(
            async () => { await ExecuteSeleccionarTabFeedCommand(); })
            );
        private IMvxAsyncCommand _seleccionarTabFeedCommand;
        /// <summary>
        /// Only switches the flags, clears the calculator and records the screen for analytics. The
        /// feed was already loaded by LoadTodosInformes and is not reloaded here.
        /// </summary>
        private async Task ExecuteSeleccionarTabFeedCommand()
        {
            try
            {
                IsBusy = true;
                FeedTabSeleccionado = true;
                InformesTabSeleccionado = false;
                MetaTabSeleccionado = false;
                ResetCalculadora();
                RegistrarInicioMiDiaADiaAdobe();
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
        public IMvxCommand SeleccionarTabInformesCommand => _seleccionarTabInformesCommand
            ?? (_seleccionarTabInformesCommand = new MvxCommand(
                () => { ExecuteSeleccionarTabInformesCommand(); })
            );
        private IMvxCommand _seleccionarTabInformesCommand;
        /// <summary>
        /// Runs synchronously; Initialize calls it through Execute. It also hides the goal
        /// operations menu, which only the goal tab shows.
        /// </summary>
        private void ExecuteSeleccionarTabInformesCommand()
        {
            FeedTabSeleccionado = false;
            InformesTabSeleccionado = true;
            MetaTabSeleccionado = false;
            OperativasVisible = false;
            ResetCalculadora();            
            RegistrarInicioMisInformesAdobe();
        }
        #endregion

        #region Métodos de control del StackInformesSecundario
        /// <summary>
        /// Refreshes everything that depends on the selected date: the arrows, the tab totals and
        /// the three secondary reports. It must run after InformeIngresosGastos and
        /// _currentState.FechaSeleccionada are set, because it reads both.
        /// </summary>
        private async Task UpdateInformesSecundarios()
        {
            // The single arrows test the selected date and the double arrows test the window
            // edges. All four are false while the main chart has errors.
            LeftArrowVisibility = !InformeIngresosGastos.HasErrors ? _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, -1) : false;
            RightArrowVisibility = !InformeIngresosGastos.HasErrors ? _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, 1) : false;
            LeftDoubleArrowVisibility = !InformeIngresosGastos.HasErrors ? _finanzasManager.PuedeCambiarPeriodo(fechaInicioGrafica, -1) : false;
            RightDoubleArrowVisibility = !InformeIngresosGastos.HasErrors ? _finanzasManager.PuedeCambiarPeriodo(fechaFinGrafica, 1) : false;

            // Period-change audit events are logged only after the first load has been marked
            // done.
            if(!_primeraCarga)
                _eventoManager.RegistrarEvento(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.AccesoHomePFMPeriodoCambiado).LogExceptions();

            UpdateTabsIngresosGastosNeto();
            // The three reports load at the same time. Each catches its own exceptions and shows
            // an error report, so one failure does not stop the other two.
            await Task.WhenAll(
                UpdateInformeIngresosGastosPorCategorias(),
                UpdateInformeDistribucionGastos(),
                UpdateInformeRankingGastos()
            );
        }

        /// <summary>
        /// Looks up the selected date in the income and expense series, and a missing point counts
        /// as 0. In discreet mode masked text replaces all three totals.
        /// </summary>
        private void UpdateTabsIngresosGastosNeto()
        {
            double ingresoTotal = 0;
            double gastoTotal = 0;
            ChartDataPointPfm ingresoDato = InformeIngresosGastos.Ingresos.Valores.FirstOrDefault(val => val.Date == _currentState.FechaSeleccionada);
            if (ingresoDato != null)
                ingresoTotal = ingresoDato.Valor;
            ChartDataPointPfm gastoDato = InformeIngresosGastos.Gastos.Valores.FirstOrDefault(val => val.Date == _currentState.FechaSeleccionada);
            // Amounts are formatted as whole numbers (N0) with a fixed euro sign. For example,
            // income 1234.6 and expense 1000 give a net of "235 €".
            string currency = "€";
            if (gastoDato != null)
                gastoTotal = gastoDato.Valor;


            if (OcultarInfoSensible)
            {
                var simbolo = "**** €";
                TabGastosTotalText = TabNetoTotalText = TabIngresosTotalText = simbolo;
            }
            else
            {
                TabIngresosTotalText = $"{ingresoTotal:N0} {currency}";
                TabGastosTotalText = $"{gastoTotal:N0} {currency}";
                TabNetoTotalText = $"{ingresoTotal - gastoTotal:N0} {currency}";
            }

            RaiseTabIngresosGastosSelectedPropertyChanges();
        }

        /// <summary>
        /// Builds the category report for the selected date and series from the response cached in
        /// the state, so switching between income and expense does not reload the main chart. A
        /// null cached response ends in the catch with an error report.
        /// </summary>
        private async Task UpdateInformeIngresosGastosPorCategorias()
        {
            try
            {
                InformeFinanzasPorCategoriaViewModel informeTmp = InformeFinanzasPorCategoriaViewModel.CreateFromResponse(_currentState.IngresosGastosCategoriasResponse.Select(_currentState.FechaSeleccionada), _currentState.TipoSerie);
                // Both casts hold because the two commands are always created as
                // MvxCommand<ChartCategoriaPfm>.
                informeTmp.SeleccionarCategoriaCommand = (MvxCommand<ChartCategoriaPfm>)SeleccionarCategoriaCommand;
                informeTmp.SeleccionarCategoriaEspecialCommand = (MvxCommand<ChartCategoriaPfm>)SeleccionarCategoriaEspecialCommand;
                InformeFinanzasPorCategoria = informeTmp;
                // The tab totals are recomputed here too, so a series switch refreshes them.
                UpdateTabsIngresosGastosNeto();
            }
            catch (Exception ex)
            {

                InformeFinanzasPorCategoria = InformeFinanzasPorCategoriaViewModel.CreateWithError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the distribution report for the selected date and, for monthly or yearly
        /// periodicity, the spending comparison. The favourite event is moved from the old report
        /// to the new one, and finally subscribes whichever report ends up assigned, error report
        /// included.
        /// </summary>
        private async Task UpdateInformeDistribucionGastos()
        {
            try
            {
                if (InformeFinanzasPorDistribucion != null)
                {
                    // Unsubscribes from the old report before replacing it, so one tap cannot fire
                    // the favourite command more than once.
                    InformeFinanzasPorDistribucion.SeleccionadoComoFavorito -= OnInformeSeleccionadoComoFavorito;
                }

                InformeFinanzasPorDistribucionViewModel informeDistribucionGastos = null;

                // Global periodicity has no distribution chart, so an empty report is used instead
                // of querying.
                if (_currentState.Periodicidad.TipoPeriodicidad != TipoPeriodicidad.Global)
                {
                    informeDistribucionGastos = InformeFinanzasPorDistribucionViewModel.CreateFromResponse
                    (
                        await _finanzasManager.GetDistribucionGastos(_currentState.FechaSeleccionada),
                        _currentState.Periodicidad);
                    // Only a queried report gets the tap command; the empty report used for Global
                    // has none.
                    informeDistribucionGastos.SeleccionarFechaCommand = (MvxCommand<ChartDistribucionPfm>)SeleccionarFechaInformeFinanzasPorDistribucionCommand;
                }
                else
                {
                    informeDistribucionGastos = InformeFinanzasPorDistribucionViewModel.CreateEmpty();
                }
                SetInformeFavorito(informeDistribucionGastos);

                // Global periodicity gets no title here.
                switch (_currentState.Periodicidad.TipoPeriodicidad)
                {
                    case TipoPeriodicidad.Semanal:
                        informeDistribucionGastos.Titulo = GetLocalizedText("TituloInformeDistribucionGastoSemanal");
                        break;
                    case TipoPeriodicidad.Mensual:
                        informeDistribucionGastos.Titulo = GetLocalizedText("TituloInformeDistribucionGastoMensual");
                        break;
                    case TipoPeriodicidad.Anual:
                        informeDistribucionGastos.Titulo = GetLocalizedText("TituloInformeDistribucionGastoAnual");
                        break;
                    default:
                        break;
                }


                InformeFinanzasPorDistribucion = informeDistribucionGastos;

                // Gastos comparación
                if (InformeIngresosGastos.Periodicidad.TipoPeriodicidad == TipoPeriodicidad.Mensual)
                {
                    await CalculateGastoComparacionMensual(InformeIngresosGastos.Gastos.Valores);
                }

                if (InformeIngresosGastos.Periodicidad.TipoPeriodicidad == TipoPeriodicidad.Anual)
                {
                    await CalculateGastoComparacionAnual(InformeIngresosGastos.Gastos.Valores);
                }

            }
            catch (Exception ex)
            {
                // An error report here also sets GastoComparativaVisible from its HasErrors
                // through the property setter.
                InformeFinanzasPorDistribucion = InformeFinanzasPorDistribucionViewModel.CreateWithError(ex);
            }
            finally
            {
                if (InformeFinanzasPorDistribucion != null)
                {
                    InformeFinanzasPorDistribucion.SeleccionadoComoFavorito += OnInformeSeleccionadoComoFavorito;
                }
            }
        }

        private async Task CalculateGastoComparacionMensual(IEnumerable<ChartDataPointPfm> listaGastos)
        {
            // Position of the current month in the chart series. A value of 0 or -1 means there is
            // no earlier point to compare against.
            int indexCurrent = listaGastos.ToList().FindIndex(val => val.Date.Month == DateTime.Today.Month && val.Date.Year == DateTime.Today.Year);
            // The selected point is found by exact date. When it is missing, the general text
            // below shows 0.
            ChartDataPointPfm gastoSeleccionado = listaGastos.FirstOrDefault(x => x.Date == _currentState.FechaSeleccionada);
            string comparadorConmesesAnteriores = string.Empty;
            double totalDeGastosHastaFecha = 0;
            // Compares only when the selected point is the current calendar month and that month
            // is not the first point of the chart (indexCurrent > 0). gastoSeleccionado must
            // exist for the selected date.
            if (indexCurrent > 0 && gastoSeleccionado != null && (gastoSeleccionado.Date.Month == DateTime.Today.Month) && (gastoSeleccionado.Date.Year == DateTime.Today.Year))
            {
                // The average spans the four previous months: from FechaSeleccionada minus 4
                // months up to the selected month minus one.
                int numeroMesesPeriodo = 4;
                int diaActualDelMes = DateTime.Today.Day;
                // Example: with the selected date in June, fechaInicio is February and the query
                // ends in May, the month before the selected one.
                DateTime fechaInicio = _currentState.FechaSeleccionada.AddMonths(-numeroMesesPeriodo);
                InformeFinanzasPorDistribucionViewModel gastoAnteriorMes = InformeFinanzasPorDistribucionViewModel.CreateFromResponse
                    (
                        await _finanzasManager.GetDistribucionGastos(fechaInicio.Date, gastoSeleccionado.Date.AddMonths(-1)),
                        _currentState.Periodicidad
                    );
                var listTiposGastos = gastoAnteriorMes.Serie.Valores.ToList();
                foreach (ChartDistribucionPfm item in listTiposGastos)
                {
                    // Only days up to today's day of the month are summed, so each earlier month
                    // is cut at the same point. For example, on the 10th, days 1 to 10 of each of
                    // the four months count. NaN totals are skipped so they don't poison the sum.
                    if (item.FechaInicio.Day <= diaActualDelMes && !Double.IsNaN(item.Total))
                        totalDeGastosHastaFecha += item.Total;
                }

                // A net negative sum (refunds outweighing spending) is shown as zero instead of a
                // negative average.
                if (totalDeGastosHastaFecha < 0)
                {
                    totalDeGastosHastaFecha = 0;
                }
                // Divides by the fixed count of 4 months even if fewer months returned data. For
                // example, 800 spent up to the same day across the four months shows as "200 €".
                comparadorConmesesAnteriores = $"{totalDeGastosHastaFecha / numeroMesesPeriodo:N0} {"€"}";
            }
            if (!String.IsNullOrEmpty(comparadorConmesesAnteriores))
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionPeriodoMesesAnterior"), $"{gastoSeleccionado.Valor:N0} {"€"}", comparadorConmesesAnteriores);
                // Masked twin built from the same template, with both amounts replaced by "****
                // €".
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionPeriodoMesesAnterior"),"**** €", "**** €");
            }
            else
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralMes"), $"{(gastoSeleccionado?.Valor ?? 0):N0} {"€"}");
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralMes"), "**** €");
            }
        }

        /// <summary>
        /// Yearly version of the comparison. The current year's spending is set against last year's
        /// spending from January up to the current month, summed and not averaged.
        /// </summary>
        private async Task CalculateGastoComparacionAnual(IEnumerable<ChartDataPointPfm> listaGastos)
        {            
            int indexCurrent = listaGastos.ToList().FindIndex(val => val.Date.Year == DateTime.Today.Year);
            ChartDataPointPfm gastoSeleccionado = listaGastos.FirstOrDefault(x => x.Date == _currentState.FechaSeleccionada);
            string comparadorConmesesAnteriores = string.Empty;
            double totalDeGastosHastaFecha = 0;
            // Compares only when the selected year is the current year and it is not the first
            // point of the chart. gastoSeleccionado must exist for the selected date.
            if (indexCurrent > 0 && gastoSeleccionado != null && (gastoSeleccionado.Date.Year == DateTime.Today.Year))
            {
                int mesActualdelAño = DateTime.Today.Month;
                // The query date is one year before the selected date, and the single-date
                // overload of GetDistribucionGastos is used.
                DateTime fechaInicio = _currentState.FechaSeleccionada.AddYears(-1);
                InformeFinanzasPorDistribucionViewModel gastoAnteriorAño = InformeFinanzasPorDistribucionViewModel.CreateFromResponse
                    (
                        await _finanzasManager.GetDistribucionGastos(fechaInicio),
                        _currentState.Periodicidad
                    );
                List<ChartDistribucionPfm> listTiposGastos = gastoAnteriorAño.Serie.Valores.ToList();
                // index is -1 when no month of last year matches the current month, and then the
                // loop adds nothing. Otherwise it sums January up to the current month inclusive.
                // For example, in March it sums 3 entries.
                int index = listTiposGastos.FindIndex(index => index.FechaInicio.Month == mesActualdelAño);
                // Assumes last year's series is ordered by month from January, so the first
                // index+1 entries are the months so far.
                for (int i = 0; i <= index; i++)
                {
                    var objetoactual = listTiposGastos.ElementAt(i);
                    totalDeGastosHastaFecha += objetoactual.Total;
                }

                // Unlike the monthly case, a negative sum is not clamped to zero and NaN totals
                // are not skipped.
                comparadorConmesesAnteriores = $"{totalDeGastosHastaFecha:N0} {"€"}";
            }
            if (!String.IsNullOrEmpty(comparadorConmesesAnteriores))
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionAñoAnterior"), $"{gastoSeleccionado.Valor:N0} {"€"}", comparadorConmesesAnteriores);
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionAñoAnterior"), "**** €", "**** €");
            }
            else
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralAño"), $"{(gastoSeleccionado?.Valor ?? 0):N0} {"€"}");
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralAño"), "**** €");
            }
        }

        /// <summary>
        /// Top five merchants for the selected period. The same count goes to the query and to the
        /// report builder.
        /// </summary>
        private async Task UpdateInformeRankingGastos()
        {
            try
            {
                int count = 5;
                InformeFinanzasPorRankingViewModel informe = InformeFinanzasPorRankingViewModel.CreateFromResponse(
                    await _finanzasManager.GetComerciosTop(_currentState.FechaSeleccionada, count), count);
                informe.SeleccionarComercioCommand = (MvxCommand<ChartRankingPfm>)SeleccionarComercioInformeRankingGastosCommand;
                informe.Titulo = GetLocalizedText("TituloInformeRankingGastos");
                SetInformeFavorito(informe);
                InformeRankingGastos = informe;
            }
            catch (Exception ex)
            {
                InformeRankingGastos = InformeFinanzasPorRankingViewModel.CreateWithError(ex);
            }
        }

        #endregion

        #region Method's control's movimientos 

        private async Task RequestNavigateToHomePrivada()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }

        /// <summary>
        /// Failures, navigation included, are swallowed, so the only effect is that the prompt is
        /// not shown.
        /// </summary>
        public async Task MostrarValoracionMarkets()
        {
            if (valoracionComprobada == false)
            {
                valoracionComprobada = true;

                // The rating prompt is considered only on the first launch of a new app version,
                // and at most once per view model instance.
                if (VersionTracking.IsFirstLaunchForCurrentVersion)
                {
                    try
                    {
                        // The user manager returns the id of a satisfaction survey to show.
                        long idSatisfaccion = await Mvx.IoCProvider.Resolve<IUsuarioManager>().SatisfaccionConsultarCrearNuevo();

                        // -1 means there is no satisfaction survey to show.
                        if (idSatisfaccion != -1)
                        {
                            var args = new GiveMeFiveViewModelArgs()
                            {
                                IdSatisfacion = idSatisfaccion
                            };

                            await _navigationService.Navigate<GiveMeFiveViewModel, GiveMeFiveViewModelArgs>(args);
                        }
                    }
                    catch (Exception)
                    {
                        //Si no ha ido bien, simplemente no se muestra la valoración.
                        return;
                    }
                }
            }
        }

        #endregion

        #region Adobe

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #endregion

        #region Control's metas tab

        public IMvxAsyncCommand SeleccionarMetaTabCommand => _seleccionarMetaTabCommand
            ?? (_seleccionarMetaTabCommand = new MvxAsyncCommand(
        async () => { await ExecuteSeleccionarMetaTabCommand(); },
        () => { return CanExecuteSeleccionarMetaTabCommand(); },
        false)
        );
        private IMvxAsyncCommand _seleccionarMetaTabCommand;
        /// <summary>
        /// Loads goal accounts and goals first, then switches the flags to the goal tab. The
        /// operations menu is built only when there are at least two goals, as in Initialize.
        /// </summary>
        private async Task ExecuteSeleccionarMetaTabCommand()
        {
            try
            {
                IsBusy = true;
                await GetCuentaMeta();

                MetaTabSeleccionado = true;
                FeedTabSeleccionado = false;
                InformesTabSeleccionado = false;
                ResetCalculadora();
                OperativasVisible = Metas?.Count > 1;
                if (OperativasVisible)
                    Operations = GetOperativas();
                RegistrarInicioMisMetasAdobe();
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
        /// A single operation link whose action runs TraspasoMetaViewModelCommand. The label and
        /// icon are fixed strings.
        /// </summary>
        private List<Enlace> GetOperativas()
        {
            return new List<Enlace>
            {
                new Enlace(0, "Traspaso entre\nMetas", string.Empty, "icon_transfer_bag_inverse", new Accion
                {
                    Tipo = TipoAccion.InternalPage,
                    Texto = "TraspasoMeta",
                    Valor = "app:Metas",
                    CommandToExecute = TraspasoMetaViewModelCommand
                })
            };
        }

        public IMvxAsyncCommand TraspasoMetaViewModelCommand => _traspasoMetaViewModelCommand
            ?? (_traspasoMetaViewModelCommand = new MvxAsyncCommand(
        async () => { await ExecuteTraspasoMetaViewModelCommand(); },
        () => { return CanExecuteTraspasoMetaViewModelCommand(); },
        false)
        );
        private IMvxAsyncCommand _traspasoMetaViewModelCommand;
        /// <summary>
        /// Writes the transfer process fields into the shared _flat before passing it on, so later
        /// uses of _flat carry these values too. CuentaMetaSeleccionada must be set, which
        /// GetCuentaMeta does when at least one goal account exists.
        /// </summary>
        private async Task ExecuteTraspasoMetaViewModelCommand()
        {
            try
            {
                _flat.ProcessOrigin = "menu operativas";
                _flat.ProcessName = "traspaso dashboard a meta";
                _flat.ProductName = "cuenta ahorro metas";
                _flat.Subsection3 = "traspaso dashboard a meta";
                var args = new TraspasoMetaViewModelArgs()
                {
                    Flat = _flat,
                    Metas = Metas,
                    IbanCuentaMeta = CuentaMetaSeleccionada.Iban
                };

                await _navigationService.Navigate<TraspasoMetaViewModel, TraspasoMetaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteTraspasoMetaViewModelCommand() { return true; }

        /// <summary>
        /// Loads the user's accounts, keeps the goal accounts (EsCuentaMeta) and, only when one
        /// exists, fetches goals and goal-account balances. It then builds one card per goal
        /// account and selects the first. Metas is null at the start of every call, so
        /// CuentaMetaVisible is false unless goals come back.
        /// </summary>
        private async Task GetCuentaMeta()
        {
            Metas = null;
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            List<CuentaManagerModel> listaCuentasMeta = null;
            if (cuentas != null && cuentas.Any())
            {
                listaCuentasMeta = cuentas.Where(x => EsCuentaMeta(x)).ToList();
            }
            // Goals are requested only if the user holds at least one goal account.
            tengoCuentaMeta = listaCuentasMeta?.Count >= 1;

            if (tengoCuentaMeta)
            {
                ObtenerMetasResponse metasResponse = await Mvx.IoCProvider.Resolve<IConsultasMetasManager>().ObtenerMetas();
                if (metasResponse != null && metasResponse?.Metas?.Any() == true)
                {
                    // The goal totals (MetaTotal, AhorroTotal, percentage) are set inside
                    // MappingMetas as a side effect.
                    Metas = await MappingMetas(metasResponse?.Metas?.ToList());
                    if (metasResponse.SaldosCuentaMetas != null && metasResponse.SaldosCuentaMetas.Any())
                        SaldosCuentaMetas = await MappingSaldoCuentaMetas(metasResponse.SaldosCuentaMetas.ToList());
                }
            }

            CuentaMetaVisible = Metas != null && Metas.Any();

            List<CuentaMetaItemViewModel> cuentasModal = new List<CuentaMetaItemViewModel>();

            if (listaCuentasMeta != null && listaCuentasMeta.Any())
            {
                foreach (var cuentaActual in listaCuentasMeta)
                {
                    // The assigned savings on each card are the sum of all goals' savings, the
                    // same figure for every goal account. For example, goals that have saved 100
                    // and 250 show 350 on each card.
                    var objetoAhorroTotal = new AmountViewModel(0, "€");
                    if (Metas != null)
                        objetoAhorroTotal = new AmountViewModel(Metas.Sum(m => m.ImporteAhorro.AmountValue), "€");
                    var cuentaItemVM = new CuentaMetaItemViewModel
                    {
                        Id = cuentaActual.IdInternoCuenta,
                        Alias = cuentaActual.Alias,
                        NumCuenta = cuentaActual.Numero,
                        Iban = cuentaActual.Iban,
                        IbanFormateado = cuentaActual.IbanFormateado,
                        SaldoAsignadoMetasStr = GetLocalizedText("AsignadoMetas"),
                        SaldoCapitalStr = GetLocalizedText("TotalMetas"),
                        SaldoCapital = new AmountViewModel(cuentaActual.SaldoCapital, cuentaActual.SimboloMoneda),
                        SaldoAsignadoMetas = objetoAhorroTotal,
                        SimboloMoneda = cuentaActual.SimboloMoneda,
                        EsCredito = cuentaActual.EsCuentaCredito,
                        VerDetalleCommand = VerDetalleCuentaMetaCommand,
                        ImporteDiscreto = "**** " + cuentaActual.SimboloMoneda,
                        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
                    };

                    // The progress bar is shown only while the assigned savings are below the
                    // account balance; equal amounts hide it.
                    cuentaItemVM.MostrarBarraProgreso = cuentaItemVM.SaldoAsignadoMetas.AmountValue < cuentaItemVM.SaldoCapital.AmountValue;
                    cuentasModal.Add(cuentaItemVM);
                }
                CuentasMeta = cuentasModal;
                // The first goal account is selected by default.
                CuentaMetaSeleccionada = cuentasModal[0];
            }

            // True when at least one goal-account card has been built.
            MostrarCuentasMeta = (CuentasMeta != null ? (CuentasMeta.Count() >= 1) : false);
        }

        /// <summary>
        /// Copies the balance entries into item view models. The unassigned-balance card reads only
        /// items[0], so with several goal accounts the first entry decides it. SaldoSinAsignar must
        /// have a value there, or the exception ends in the caller's error handling.
        /// </summary>
        private async Task<IList<SaldoCuentaMetaItemViewModel>> MappingSaldoCuentaMetas(List<SaldosCuentaMetas> saldosCuentaMetas)
        {
            List<SaldoCuentaMetaItemViewModel> items = new();

            if (saldosCuentaMetas != null && saldosCuentaMetas.Any())
            {
                foreach (SaldosCuentaMetas item in saldosCuentaMetas)
                {
                    SaldoCuentaMetaItemViewModel saldoCuentaMetaItemViewModel = new SaldoCuentaMetaItemViewModel
                    {
                        CuentaMetasAsociada = item.CuentaMetasAsociada,
                        SaldoCuentaMetasAsociada = item.SaldoCuentaMetasAsociada,
                        SaldoSinAsignar = item.SaldoSinAsignar,
                        SaldoTotalAsignadoAMetas = item.SaldoTotalAsignadoAMetas
                    };

                    items.Add(saldoCuentaMetaItemViewModel);
                }

                // The unassigned balance card uses only the first balance entry.
                this.SaldoSinAsignar = new AmountViewModel(Convert.ToDouble(items[0].SaldoSinAsignar.Value), "€");
                // The card is visible only for a positive unassigned amount; zero or a negative
                // amount hides it.
                this.CardSaldoSinAsignarVisible = (this.SaldoSinAsignar.AmountValue > 0) ? true : false;
            }

            return items;
        }

        public bool EsCuentaMeta(CuentaManagerModel cuenta)
        {
            // A goal account is identified by account mode "90" and agreement 0.
            return cuenta.Modo == "90" && cuenta.Convenio == 0;
        }
        private bool CanExecuteSeleccionarMetaTabCommand() { return true; }

        /// <summary>
        /// Maps each goal to an item, builds its savings-method text, decodes the base64 image and
        /// then sets MetaTotal, AhorroTotal and the progress percentage from all items. A null or
        /// empty list returns no items and leaves those totals unchanged.
        /// </summary>
        private async Task<IList<MetaItemViewModel>> MappingMetas(List<Meta> metas)
        {
            List<MetaItemViewModel> items = new();

            if (metas != null && metas.Any())
            {
                foreach (var item in metas)
                {
                    // The method text gets one line for each kind present: periodic transfers, a
                    // percentage of income, card round-ups. For example, a goal with periodic
                    // transfers and round-ups gets two lines.
                    string metodoAhorro = string.Empty;
                    if (item?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.Any() == true)
                        metodoAhorro = "Ahorro periódico\n";
                    if (item?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.Any() == true)
                        metodoAhorro = metodoAhorro + "Ahorro porcentaje de ingresos\n";
                    if (item?.MetodosAhorroAsociados?.RedondeosTarjeta?.Any() == true)
                        metodoAhorro = metodoAhorro + "Ahorro redondeo en compras";

                    var meta = new MetaItemViewModel
                    {
                        Id = item.Id,
                        Categoria = item.Categoria,
                        NombreCategoria = GetCategoria(item.Categoria),
                        Nombre = item.Nombre,
                        Importe = new AmountViewModel(Convert.ToDouble(item.Importe), "€"),
                        ImporteDecimales = new AmountViewModel(Convert.ToDouble(item.Importe), "€"),
                        CreatorNici = item.CreatorNici,
                        CuentaMeta = item.CuentaMetasAsociada,
                        Estado = item.Estado,
                        FechaObjetivo = item.FechaLimite,
                        FechaCreacion = item.FechaCreacion,
                        FechaLimite = item.FechaLimite,
                        FechaLimiteStr = string.Format(GetLocalizedText("FechaLimite"), item.FechaLimite.ToString("dd/MM/yyyy")),
                        FechaModificacion = item.FechaModificacion,
                        MetodosAhorroAsociados = item.MetodosAhorroAsociados,
                        EditarMetaCommand = EditarMetaCommand,
                        EditarMeta = GetLocalizedText("Editar"),
                        SeleccionarMetaCommand = SeleccionarMetaCommand,
                        VerDetalle = GetLocalizedText("VerDetalle"),
                        ObjetivoStr = GetLocalizedText("ObjetivoStr"),
                        AhorroStr = GetLocalizedText("AhorroStr"),
                        MostrarMenuMetasCommand = MostrarMenuMetasCommand,
                        MostrarMenuMetasVisible = false,
                        Metodo = metodoAhorro,
                        FechaInicio = item.FechaCreacion,
                        ImagenMeta = !string.IsNullOrEmpty(item.ImagenBase64) ? Convert.FromBase64String(item.ImagenBase64) : null,
                        ImporteAhorro = new AmountViewModel(Convert.ToDouble(item.SaldoMeta), "€"),
                        ImporteDiscreto = "**** €",
                        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
                    };
                    items.Add(meta);
                }
                // The totals are computed after every item is built, and the percentage is
                // computed last because it reads both totals.
                this.MetaTotal = new AmountViewModel(items.Sum(m => m.Importe.AmountValue), "€");
                this.AhorroTotal = new AmountViewModel(items.Sum(m => m.ImporteAhorro.AmountValue), "€");
                this.AvaibleLimitPercentTotal = this.GetAvaibleLimitPercentTotal();
            }
            return items;
        }

        /// <summary>
        /// Known categories get a readable label; any other value falls back to the enum name.
        /// </summary>
        private string GetCategoria(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.CategoriaEnum categoria)
        {
            string categoriaConvertida = string.Empty;
            switch (categoria)
            {
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.CategoriaEnum.IncrementarAhorros:
                    categoriaConvertida = "Incrementar Ahorros";
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.CategoriaEnum.MiBoda:
                    categoriaConvertida = "Mi Boda";
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.CategoriaEnum.MisEstudios:
                    categoriaConvertida = "Mis Estudios";
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.CategoriaEnum.ProyectoProfesional:
                    categoriaConvertida = "Proyecto Profesional";
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.CategoriaEnum.SegundaResidencia:
                    categoriaConvertida = "Segunda Residencia";
                    break;
                default:
                    categoriaConvertida = categoria.ToString();
                    break;
            }

            return categoriaConvertida;
        }

        public double AvaibleLimitPercentTotal
        {
            get => avaibleLimitPercentTotal;
            set => SetProperty(ref avaibleLimitPercentTotal, value, nameof(AvaibleLimitPercentTotal));
        }
        private double avaibleLimitPercentTotal;

        /// <summary>
        /// Returns 0 when there is no goal total or it is not positive, which also avoids dividing
        /// by zero.
        /// </summary>
        private double GetAvaibleLimitPercentTotal()
        {
            if (MetaTotal != null && MetaTotal.AmountValue > 0)
            {
                double percent = (AhorroTotal.AmountValue / MetaTotal.AmountValue) * 100;
                if (percent > 100) percent = 100;

                // The percentage is capped at 100 and negative savings are shown as a positive
                // value. For example, 300 saved of a 1200 total gives 25.
                return (percent >= 0) ? percent : (percent * -1);
            }
            return 0;
        }

        public AmountViewModel AhorroTotal
        {
            get => ahorroTotal;
            set => SetProperty(ref ahorroTotal, value, nameof(AhorroTotal));
        }
        private AmountViewModel ahorroTotal;

        public AmountViewModel MetaTotal
        {
            get => metaTotal;
            set => SetProperty(ref metaTotal, value, nameof(MetaTotal));
        }
        private AmountViewModel metaTotal;

        public bool CuentaMetaVisible
        {
            get => cuentaMetaVisible;
            set => SetProperty(ref cuentaMetaVisible, value, nameof(CuentaMetaVisible));
        }
        private bool cuentaMetaVisible;

        public bool MostrarCuentasMeta
        {
            get => mostrarCuentasMeta;
            set => SetProperty(ref mostrarCuentasMeta, value, nameof(MostrarCuentasMeta));
        }
        private bool mostrarCuentasMeta;

        public bool MetaTabSeleccionado
        {
            get => metaTabSeleccionado;
            set => SetProperty(ref metaTabSeleccionado, value, nameof(MetaTabSeleccionado));
        }
        private bool metaTabSeleccionado;

        public IList<MetaItemViewModel> Metas
        {
            get => metas;
            set => SetProperty(ref metas, value, nameof(Metas));
        }
        private IList<MetaItemViewModel> metas;

        public IMvxAsyncCommand CrearMetaCommand => _crearMetaCommand ?? (_crearMetaCommand = new MvxAsyncCommand(
         async () => { await ExecuteCrearMetaCommand(); },
         () => { return CanExecuteCrearMetaCommand(); }, false));
        private IMvxAsyncCommand _crearMetaCommand;

        private async Task ExecuteCrearMetaCommand()
        {
            try
            {
                // Users without a goal account are sent to the welcome screen to open one.
                if (tengoCuentaMeta)
                {
                    // At most 5 goals can be created; at the limit an alert is shown instead of
                    // navigating.
                    if (this.Metas?.Count >= 5)
                    {
                        await this._navigationService.ShowAlertDialogAsync(GetLocalizedText("LimiteMetasAlcanzado"), GetLocalizedText("LimiteMetasAlcanzadoTitulo"), GetLocalizedSharedText("Ok"));
                    }
                    else
                    {
                        // The creation flow gets its own analytics Flat with origin "mis finanzas"
                        // and the goal account currently selected.
                        var input = new CrearMetaViewModelArgs
                        {
                            Flat = new PropiedadesFlat
                            {
                                ProcessOrigin = "mis finanzas"
                            },
                            CuentaMetaSeleccionada = CuentaMetaSeleccionada
                        };
                        RegistrarInicioCrearMetaAdobe();
                        await _navigationService.Navigate<CrearMetaViewModel, CrearMetaViewModelArgs>(input);
                    }
                }
                else
                {
                    var input = new MetaWelcomeViewModelArgs
                    {
                    };
                    // No arguments are passed to the welcome screen.
                    await _navigationService.Navigate<MetaWelcomeViewModel, MetaWelcomeViewModelArgs>(input);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCrearMetaCommand() { return true; }

        public bool MostrarMetas
        {
            get => mostrarMetas;
            set => SetProperty(ref mostrarMetas, value, nameof(MostrarMetas));
        }
        private bool mostrarMetas;

        public IList<CuentaMetaItemViewModel> CuentasMeta
        {
            get => _cuentasMeta;
            set => SetProperty(ref _cuentasMeta, value);
        }
        private IList<CuentaMetaItemViewModel> _cuentasMeta;

        public CuentaMetaItemViewModel CuentaMetaSeleccionada
        {
            get => _cuentaMetaSeleccionada;
            set => SetProperty(ref _cuentaMetaSeleccionada, value);
        }
        private CuentaMetaItemViewModel _cuentaMetaSeleccionada;

        /// <summary>
        /// Concurrent runs are allowed. Execute repeats the CanExecute check, so tapping the
        /// already selected account, or null, does nothing.
        /// </summary>
        public IMvxAsyncCommand<CuentaMetaItemViewModel> SeleccionarCuentaMetaCommand => _seleccionarCuentaMetaCommand ??
           (_seleccionarCuentaMetaCommand = new MvxAsyncCommand<CuentaMetaItemViewModel>(
               async (CuentaMetaItemViewModel cuenta) => { await SeleccionarCuentaMetaExecute(cuenta); }, (CuentaMetaItemViewModel scan) => CanExecuteSeleccionarCuentaMeta(scan), allowConcurrentExecutions: true));
        private IMvxAsyncCommand<CuentaMetaItemViewModel> _seleccionarCuentaMetaCommand;
        private async Task SeleccionarCuentaMetaExecute(CuentaMetaItemViewModel cuenta)
        {
            try
            {
                //Si clickan en la misma cuenta meta, no permitimos seleccionar, y salimos de aquí.
                if (cuenta == null || cuenta == CuentaMetaSeleccionada)
                    return;

                CuentaMetaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaMeta(CuentaMetaItemViewModel cuenta)
        {
            return cuenta != null && cuenta != CuentaMetaSeleccionada;
        }


        public IMvxAsyncCommand<CuentaMetaItemViewModel> VerDetalleCuentaMetaCommand => _verDetalleCuentaMetaCommand
            ?? (_verDetalleCuentaMetaCommand = new MvxAsyncCommand<CuentaMetaItemViewModel>(
                async (CuentaMetaItemViewModel seleccion) => { await ExecuteVerDetalleCuentaMetaCommandCommand(seleccion); }, (CuentaMetaItemViewModel account) => { return CanExecuteVerDetalleCuentaMetaCommand(account); }, false));
        private IMvxAsyncCommand<CuentaMetaItemViewModel> _verDetalleCuentaMetaCommand;
        /// <summary>
        /// Opens the account detail with the card's account number as ProductoId.
        /// </summary>
        private async Task ExecuteVerDetalleCuentaMetaCommandCommand(CuentaMetaItemViewModel cuenta)
        {
            try
            {
                var input = new CuentaDetailViewModelArgs()
                {
                    ProductoId = cuenta.NumCuenta
                };

                await _navigationService.Navigate<CuentaDetailViewModel, CuentaDetailViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerDetalleCuentaMetaCommand(CuentaMetaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        public IMvxAsyncCommand<MetaItemViewModel> SeleccionarMetaCommand => _seleccionarMetaCommand
            ?? (_seleccionarMetaCommand = new MvxAsyncCommand<MetaItemViewModel>(
                async (MetaItemViewModel meta) => { await ExecuteSeleccionarMetaCommand(meta); },
                (MetaItemViewModel meta) => CanExecuteSeleccionarMetaCommand(), false));
        private IMvxAsyncCommand<MetaItemViewModel> _seleccionarMetaCommand;

        /// <summary>
        /// Writes the selected goal account's IBAN onto the goal item before opening its dashboard.
        /// Transfers between goals are allowed there only when there is more than one goal.
        /// </summary>
        private async Task ExecuteSeleccionarMetaCommand(MetaItemViewModel meta)
        {
            try
            {
                meta.Iban = CuentaMetaSeleccionada.Iban;
                var input = new DashboardMetaViewModelArgs()
                {
                    Meta = meta,
                    Metas = Metas,
                    PermiteTraspasoEntreMetas = (Metas?.Count > 1),
                    Flat = new PropiedadesFlat
                    {
                        ProcessOrigin = "mis finanzas"
                    }
                };

                await _navigationService.Navigate<DashboardMetaViewModel, DashboardMetaViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Ignores the parameter and is enabled whenever any goals are loaded.
        /// </summary>
        private bool CanExecuteSeleccionarMetaCommand()
        {
            return Metas != null && Metas.Any();
        }

        public IMvxAsyncCommand<MetaItemViewModel> EditarMetaCommand => _editarMetaCommand
            ?? (_editarMetaCommand = new MvxAsyncCommand<MetaItemViewModel>(
            async (MetaItemViewModel meta) => { await ExecuteEditarMetaCommand(meta); },
            (MetaItemViewModel meta) => { return CanExecuteEditarMetaCommand(meta); }, false));
        private IMvxAsyncCommand<MetaItemViewModel> _editarMetaCommand;
        /// <summary>
        /// Opens the goal editor with the tapped item; CanExecute rejects null.
        /// </summary>
        private async Task ExecuteEditarMetaCommand(MetaItemViewModel meta)
        {
            try
            {
                var input = new ModificarMetaViewModelArgs
                {
                    Meta = meta
                };

                await _navigationService.Navigate<ModificarMetaViewModel, ModificarMetaViewModelArgs>(input);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteEditarMetaCommand(MetaItemViewModel meta) { return meta != null; }


        public IMvxAsyncCommand<MetaItemViewModel> MostrarMenuMetasCommand => _mostrarMenuMetasCommand
             ?? (_mostrarMenuMetasCommand = new MvxAsyncCommand<MetaItemViewModel>(
                 async (MetaItemViewModel seleccion) => { await ExecuteMostrarMenuMetasCommand(seleccion); }));
        private IMvxAsyncCommand<MetaItemViewModel> _mostrarMenuMetasCommand;
        /// <summary>
        /// Per-goal menu: toggles the item's own flag and forces it closed after three seconds.
        /// </summary>
        private async Task ExecuteMostrarMenuMetasCommand(MetaItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuMetasVisible = !seleccion.MostrarMenuMetasVisible;

                await Task.Delay(3000);

                seleccion.MostrarMenuMetasVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand ActualizarMetasCommand => _actualizarMetasCommand
            ?? (_actualizarMetasCommand = new MvxAsyncCommand(
            async () => { await ExecuteActualizarMetasCommand(); },
            () => { return CanExecuteActualizarMetasCommand(); }, false));
        private IMvxAsyncCommand _actualizarMetasCommand;
        /// <summary>
        /// Reloads goal accounts and goals only. The tab flags and the operations menu are left as
        /// they are.
        /// </summary>
        private async Task ExecuteActualizarMetasCommand()
        {
            try
            {
                IsBusy = true;
                await GetCuentaMeta();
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
        private bool CanExecuteActualizarMetasCommand() { return true; }
        #endregion

        #region Control's saldoCuentaMetaItem

        public IList<SaldoCuentaMetaItemViewModel> SaldosCuentaMetas
        {
            get => saldoCuentaMetas;
            set => SetProperty(ref saldoCuentaMetas, value, nameof(SaldosCuentaMetas));
        }
        private IList<SaldoCuentaMetaItemViewModel> saldoCuentaMetas;

        public AmountViewModel SaldoSinAsignar
        {
            get => this._saldoSinAsignar;
            set => SetProperty(ref _saldoSinAsignar, value);
        }
        private AmountViewModel _saldoSinAsignar;
        /// <summary>
        /// Fixed masked amount for discreet mode, independent of SaldoSinAsignar.
        /// </summary>
        public string ImporteDiscreto
        {
            get => "**** €";
        }

        public bool CardSaldoSinAsignarVisible
        {
            get => this._cardSaldoSinAsignarVisible;
            set => SetProperty(ref _cardSaldoSinAsignarVisible, value);
        }
        private bool _cardSaldoSinAsignarVisible;

        public bool MostrarMenuAsignarImporteVisible
        {
            get => mostrarMenuAsignarImporteVisible;
            set => SetProperty(ref mostrarMenuAsignarImporteVisible, value, nameof(MostrarMenuAsignarImporteVisible));
        }
        private bool mostrarMenuAsignarImporteVisible;

        public IMvxAsyncCommand MostrarMenuAsignarImporteCommand => _mostrarMenuAsignarImporteCommand
            ?? (_mostrarMenuAsignarImporteCommand = new MvxAsyncCommand(
                () => { return ExecuteMostrarMenuAsignarImporteCommand(); },
                () => { return CanExecuteMostrarMenuAsignarImporteCommand(); }, false));
        private IMvxAsyncCommand _mostrarMenuAsignarImporteCommand;
        /// <summary>
        /// Same toggle-then-close pattern with a three-second delay.
        /// </summary>
        private async Task ExecuteMostrarMenuAsignarImporteCommand()
        {
            try
            {
                MostrarMenuAsignarImporteVisible = !MostrarMenuAsignarImporteVisible;

                await Task.Delay(3000);

                MostrarMenuAsignarImporteVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMostrarMenuAsignarImporteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand AsignarImporteAMeta => _asignarImporteAMeta
            ?? (_asignarImporteAMeta = new MvxAsyncCommand(
            async () => { await ExecuteAsignarAMetaCommand(); },
            () => { return CanExecuteAsignarAMetaCommand(); }, false));
        private IMvxAsyncCommand _asignarImporteAMeta;

        /// <summary>
        /// Labels the goal account with the masked number of the first balance entry followed by
        /// the selected account's alias. SaldosCuentaMetas needs at least one entry and
        /// CuentaMetaSeleccionada must be set, or the exception goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteAsignarAMetaCommand()
        {
            try
            {
                var input = new AsignarIngresoMetaViewModelArgs()
                {
                    CuentaMetaAsociada = TorteZa.Core.Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(SaldosCuentaMetas[0].CuentaMetasAsociada) + " - " + CuentaMetaSeleccionada.Alias,
                    ImporteAsignado = SaldoSinAsignar,
                    Metas = Metas
                };

                await _navigationService.Navigate<AsignarIngresoMetaViewModel, AsignarIngresoMetaViewModelArgs>(input);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }
        private bool CanExecuteAsignarAMetaCommand() { return true; }
        #endregion

        #region Calculadora
        /// <summary>
        /// Sets the total to zero, hides the calculator and unselects every feed movement. It is
        /// called on each tab, series or filter change, so a total never mixes movements from an
        /// earlier feed.
        /// </summary>
        private void ResetCalculadora()
        {
            CantidadCalCuladora = 0;
            CalculadoraVisible = false;
            if(InformeFeedMovimientos?.Movimientos != null && InformeFeedMovimientos.Movimientos.Any())
            {
                foreach (var movBloque in InformeFeedMovimientos?.Movimientos)
                {
                    movBloque.ForEach(m => { m.Seleccionado = false; });
                }
            }                
        }

        /// <summary>
        /// Parameters that are not feed movements are ignored without any message.
        /// </summary>
        public IMvxCommand SelectedMovimientoCalculadoraCommand => _SelectedMovimientoCalculadoraCommand
            ?? (_SelectedMovimientoCalculadoraCommand = new MvxCommand<Object>(
               async (selection) => { if (selection is PfmFeedMovimientoViewModel) { PfmFeedMovimientoViewModel movSeleccionado = (PfmFeedMovimientoViewModel)selection; await SelectedMovimientoCalculadoraExecute(movSeleccionado);} }));
        private IMvxCommand _SelectedMovimientoCalculadoraCommand;
        /// <summary>
        /// The mov parameter shadows the mov field, so only the tapped item is used here.
        /// </summary>
        private async Task SelectedMovimientoCalculadoraExecute(PfmFeedMovimientoViewModel mov)
        {
            try
            {
                // The calculator is disabled in discreet mode so hidden amounts cannot be revealed
                // by adding them up.
                if (OcultarInfoSensible)
                {
                    await _navigationService.ShowConfirmationDialogAsync(
                        "Pulsa el icono que desactiva el modo discreto para poder usar la calculadora", 
                        "Modo discreto activado",
                        "OK", 
                        null,
                        null,
                        ConfirmationButtonStyle.Azul,
                        ConfirmationButtonStyle.Blanco,
                        false,
                        true,
                        false,
                        false,
                        TextMensajeAligment.Left);
                    return;
                }
                // Example: selecting 12.30 and then 7.25 gives 19.55, and unselecting 7.25 brings
                // it back to 12.30. Amount.Amount.Value must be set.
                mov.Seleccionado = !mov.Seleccionado;
                double cantidad = 0;
                if (mov.Seleccionado)
                {
                    cantidad = CantidadCalCuladora + mov.Amount.Amount.Value;
                }

                else
                {
                    cantidad = CantidadCalCuladora - mov.Amount.Amount.Value;
                }

                // Rounded to cents to avoid floating point drift from repeated additions and
                // subtractions.
                CantidadCalCuladora = Math.Round(cantidad,2);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        public double CantidadCalCuladora 
        { 
            get => _CantidadCalCuladora;
            set
            {
                SetProperty(ref _CantidadCalCuladora, value);
                // Setting the amount also rebuilds its display text, so both always change
                // together.
                CantidadCalculadoraStr = $"= {this.CantidadCalCuladora} €";
            }
        }
        private double _CantidadCalCuladora;

        /// <summary>
        /// Display text such as "= 19.55 €". The number uses the current culture's default format,
        /// so the decimal separator can vary.
        /// </summary>
        public string CantidadCalculadoraStr 
        {
            get => _CantidadCalculadoraStr;
            set => SetProperty(ref _CantidadCalculadoraStr, value);
        }
        private string _CantidadCalculadoraStr;

        

        public IMvxAsyncCommand CalculadoraCommand => _calculadoraCommand
            ?? (_calculadoraCommand = new MvxAsyncCommand(
            async () => { await ExecuteCalculadoraCommand(); },
            () => { return CanExecuteCalculadoraCommand(); }, false));
        private IMvxAsyncCommand _calculadoraCommand;
        /// <summary>
        /// Opens the calculator welcome screen. Its BoolViewModelResult is not read.
        /// </summary>
        private async Task ExecuteCalculadoraCommand()
        {
            try
            {
                await _navigationService.Navigate<CalculadoraMovimientosWelcomeViewModel,BoolViewModelResult>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCalculadoraCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCalculadoraCommand => _cerrarCalculadoraCommand
            ?? (_cerrarCalculadoraCommand = new MvxAsyncCommand(
            async () => { await ExecuteCerrarCalculadoraCommand(); },
            () => { return CanExecuteCerrarCalculadoraCommand(); }, false));
        private IMvxAsyncCommand _cerrarCalculadoraCommand;
        /// <summary>
        /// Clears the selections and the total, then flips CalculadoraVisible, so the same command
        /// both opens and closes the calculator bar.
        /// </summary>
        private async Task ExecuteCerrarCalculadoraCommand()
        {
            try
            {
                InformeFeedMovimientos?.Movimientos?.ToList().ForEach(movBloque => movBloque?.ForEach(m => { m.Seleccionado = false; }));

                CantidadCalCuladora = 0;
                CalculadoraVisible = !CalculadoraVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCerrarCalculadoraCommand()
        {
            return true;
        }

        public bool CalculadoraVisible 
        { 
            get => _CalculadoraVisible;
            set
            {
                // Changing visibility re-evaluates NavegarABusquedaAvanzadaCommand.
                SetProperty(ref _CalculadoraVisible, value);
                NavegarABusquedaAvanzadaCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _CalculadoraVisible;

        public IMvxAsyncCommand CopiarTextoCalculadoraCommand => _copiarTextoCalculadoraCommand
            ?? (_copiarTextoCalculadoraCommand = new MvxAsyncCommand(
            async () => { await ExecuteCopiarTextoCalculadoraCommand(); },
            () => { return CanExecuteCopiarTextoCalculadoraCommand(); }, false));
        private IMvxAsyncCommand _copiarTextoCalculadoraCommand;
        /// <summary>
        /// Copies only the number, without "=" or "€", using the default string format of the
        /// double.
        /// </summary>
        private async Task ExecuteCopiarTextoCalculadoraCommand()
        {
            try
            {
                await Clipboard.SetTextAsync($"{this.CantidadCalCuladora}");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCopiarTextoCalculadoraCommand()
        {
            return true;
        }

        public IMvxCommand ActivarModoDiscretoCommand => _activarModoDiscretoCommand
            ?? (_activarModoDiscretoCommand = new MvxCommand(
            () => { ExecuteActivarModoDiscretoCommand(); },
            () => { return CanExecuteActivarModoDiscretoCommand(); }));
        private IMvxCommand _activarModoDiscretoCommand;
        /// <summary>
        /// Flips discreet mode on this screen and app-wide, then applies it again to every loaded
        /// report.
        /// </summary>
        private void ExecuteActivarModoDiscretoCommand()
        {
            OcultarInfoSensible = !OcultarInfoSensible;
            // The choice is stored app-wide, so ViewAppearing on this and other screens picks it
            // up.
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
        }
        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return this.ModoDiscretoVisible;
        }

        /// <summary>
        /// Pushes OcultarInfoSensible into each loaded report. The tab totals are recomputed,
        /// category and ranking values are reassigned to raise a change, distribution values and
        /// goal items are flagged in place, and the feed is regrouped into a new collection.
        /// Reports not loaded yet are skipped by the null checks.
        /// </summary>
        private void ActualizarModoDiscreto()
        {
            // The tab totals are recomputed only when both series exist, because
            // UpdateTabsIngresosGastosNeto reads both.
            if (this.InformeIngresosGastos?.Gastos != null)
            {
                if (this.InformeIngresosGastos?.Ingresos != null)
                    UpdateTabsIngresosGastosNeto();
            }

            //Informe gasto por categoria
            if (this.InformeFinanzasPorCategoria?.CategoriaEspecial != null)
            {
                this.InformeFinanzasPorCategoria.CategoriaEspecial.ImporteDiscretoVisible = OcultarInfoSensible;
            }

            //Informe gasto por categoria
            if (this.InformeFinanzasPorCategoria?.Serie?.Valores != null)
            {
                // Reassigns the values and raises a change so the chart re-renders with the new
                // visibility.
                var listaObjetosFinanzasInformeCategorias = this.InformeFinanzasPorCategoria.Serie.Valores.Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();
                this.InformeFinanzasPorCategoria.Serie.Valores = listaObjetosFinanzasInformeCategorias;
                this.RaisePropertyChanged(() => this.InformeFinanzasPorCategoria);
            }

            //Informe gasto por distribución
            this.InformeFinanzasPorDistribucion?.Serie?.Valores?.Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();

            //Informe gasto por ranking
            if (this.InformeRankingGastos?.Serie?.Valores != null)
            {
                // Same reassignment pattern as the category report, so the ranking chart
                // re-renders.
                var listaObjetosFinanzasInformeRanking = this.InformeRankingGastos.Serie.Valores.Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();
                this.InformeRankingGastos.Serie.Valores = listaObjetosFinanzasInformeRanking;
                this.RaisePropertyChanged(() => this.InformeRankingGastos);
            }


            //Informe MiDia
            if (this.InformeFeedMovimientos?.Movimientos != null)
            {
                // The inner Select ends in ToList, so it runs and sets each movement's flag. The
                // outer Select is lazy and only runs when the ObservableCollection below
                // enumerates it.
                var nuevaListaInformeFeedMovimientos = this.InformeFeedMovimientos.Movimientos.Select(mg =>
                {
                    mg.Select(m =>
                    {
                        m.ImporteDiscretoVisible = OcultarInfoSensible;
                        return mg;
                    }).ToList();
                    return mg;
                });

                // Wrapping the groups in a new collection makes bindings refresh. The items inside
                // are the same instances, now flagged.
                this.InformeFeedMovimientos.Movimientos = new ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>>(nuevaListaInformeFeedMovimientos);

                this.RaisePropertyChanged(() => this.InformeFeedMovimientos);
            }

            //Informe Metas
            if (this.CuentasMeta != null)
            {
                // Select followed by ToList here only runs the flag assignment; the list itself is
                // not replaced.
                this.CuentasMeta.ToList().Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();
            }

            if (this.Metas != null)
            {
                this.Metas.ToList().Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();
            }
        }

        /// <summary>
        /// Set in Initialize from the profile. The setter re-evaluates ActivarModoDiscretoCommand,
        /// whose CanExecute reads this value.
        /// </summary>
        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                SetProperty(ref _modoDiscretoVisible, value);
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _modoDiscretoVisible;

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Records the feed screen for analytics with its three subsections.
        /// </summary>
        private void RegistrarInicioMiDiaADiaAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "pantalla principal", "mi dia a dia")
                .Build());
        }

        private void RegistrarInicioMisInformesAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "pantalla principal", "mis informes")
                .Build());
        }

        /// <summary>
        /// The goal screen adds product type, area and name to the tracked state.
        /// </summary>
        private void RegistrarInicioMisMetasAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "pantalla principal", "mis metas")
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductName("cuenta ahorro metas")
                .Build());
        }

        /// <summary>
        /// The process fields come from the incoming Flat. Without arguments they are passed as
        /// null.
        /// </summary>
        private void RegistrarInicioCrearMetaAdobe()
        {
            // The product name is set on the incoming Flat when there is one.
            if (InputParameter?.Flat != null)
                InputParameter.Flat.ProductName = "cuenta ahorro metas";
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "pantalla principal")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("operativa cliente")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }
        #endregion

    }
}
