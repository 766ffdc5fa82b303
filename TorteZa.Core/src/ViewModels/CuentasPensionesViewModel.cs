using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    public class CuentasPensionesViewModel : BaseOperativesViewModel<CuentasPensionesViewModelArgs>
    {
        private int pagina = 0;
        private PropiedadesFlat _flat;
        public CuentasPensionesViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // apply busy
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Without an incoming Flat, analytics data defaults to the "mis productos" origin.
                // The same object is passed on when navigating to a plan.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "mis productos" };

                // LoadDatos may already select an account and load its plans. The planes tab is
                // then opened afterwards, so its empty-data text reflects what was loaded.
                await LoadDatos();
                await ExecuteSeleccionarTabPlanesCommand();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // return isBusy flag and loading so the user can go back
                IsBusy = false;
                // The finally block clears the loading flag as well, because a selection inside
                // LoadDatos sets it and could be interrupted by an exception.
                IsLoadingGeneral = false;
            }
        }

        #region Propiedades y comandos

        #region Cuentas Carrusel
        /// <summary>
        /// Listado de cuentas de planes de pensiones del carrusel informado desde el servicio
        /// </summary>
        public IList<CuentasPlanPensionesItemViewModel> CuentasCarrusel
        {
            get => _CuentasCarrusel;
            set => SetProperty(ref _CuentasCarrusel, value);
        }
        private IList<CuentasPlanPensionesItemViewModel> _CuentasCarrusel;

        /// <summary>
        /// CuentaPlanPensionesItemViewModel con la cuenta seleccionada del carrusel de cuentas
        /// </summary>
        public CuentasPlanPensionesItemViewModel CuentaCarruselSeleccionada
        {
            get => _CuentaCarruselSeleccionada;
            set => SetProperty(ref _CuentaCarruselSeleccionada, value);
        }
        private CuentasPlanPensionesItemViewModel _CuentaCarruselSeleccionada;

        /// <summary>
        /// Mvx async command que seleccionar la cuenta en el carrusel de cuentas
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> SeleccionarCuentasCarruselCommand => _seleccionarCuentasCarruselCommand ??= new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async cuenta => await ExecuteSeleccionarCuentasCarruselCommand(cuenta), cuenta => CanExecuteSeleccionarCuentasCarruselCommand());
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _seleccionarCuentasCarruselCommand;

        /// <summary>
        /// Accion del mvx async command que selecciona una cuenta en el carrusel
        /// </summary>
        /// <param name="cuenta"></param>
        /// <returns></returns>
        private async Task ExecuteSeleccionarCuentasCarruselCommand(CuentasPlanPensionesItemViewModel cuenta)
        {
            try
            {
                // Selecting the account that is already selected does nothing. No reload, no
                // analytics event. The comparison is by reference.
                if (CuentaCarruselSeleccionada != cuenta)
                {
                    // Cancel any API calls still running for the previously selected account, then
                    // take the fresh token. The checks further down use this token so that a
                    // selection overtaken by a newer one stops before it overwrites the newer
                    // account's data.
                    ApiSettings.CancelApiCalls();
                    // The token must be read after CancelApiCalls, because the old token source is
                    // the one being cancelled. The new token only trips if another selection
                    // cancels again.
                    _cancellationToken = ApiSettings.CancelTokenSource.Token;
                    IsLoadingGeneral = true;
                    TabPlanesSeleccionado = true;
                    // Reset de la pagina
                    pagina = 0;

                    // The selection is stored before mapping, so the account shown in the carousel
                    // changes at once, even though its plans are still loading.
                    CuentaCarruselSeleccionada = cuenta;

                    // Comprobacion de cancelacion de tarea 
                    _cancellationToken.ThrowIfCancellationRequested();

                    // Mapeo de los datos de la cuenta
                    await MappingSituacionCuentaPlanes(cuenta);

                    // EsOperable is read after MappingSituacionCuentaPlanes because the mapping
                    // can switch it to false. Reading it earlier would fetch operations for an
                    // account that ends up non-operable.
                    if (CuentaCarruselSeleccionada.EsOperable)
                    {
                        // consultamos las operaciones disponible
                        Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.Pensiones, false, true);
                    }
                    else
                    {
                        Operations = null;
                    }

                    // Comprobacion de cancelacion de tarea 
                    _cancellationToken.ThrowIfCancellationRequested();
                    // Only published after the second cancellation check, so a superseded
                    // selection never shows its plans.
                    PlanesPensiones = cuenta.PlanesPensiones;

                    if (PlanesPensiones == null || !PlanesPensiones.Any())
                    {
                        NoDataStr = "Actualmente no dispones de ningún plan";
                    }
                    else
                    {
                        NoDataStr = null;
                    }
                    // raise changing to refresh binding of collection after new colection is created
                    await this.RaisePropertyChanged(nameof(PlanesPensiones));
                    // Analytics are recorded once per successful change of account, after the data
                    // has loaded.
                    RegistrarSeleccionCuentaPlanPensionFlat();
                }

            }
            catch (Exception ex)
            {
                // On failure the plans are cleared and an error text shown. This also covers
                // cancellation by a newer selection.
                PlanesPensiones = null;
                NoDataStr = "Ha ocurrido un error obteniendo los planes";
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx async command de seleccion de cuenta
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarCuentasCarruselCommand()
        {
            return true;
        }
        #endregion
        #region Ver detalle cuentas planes pensiones
        /// <summary>
        /// Mvx async command que ejecuta la oepracion de ver detalle de la cuenta
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> VerDetalleCuentaPlanPensionesCommand => _VerDetalleCuentaPlanPensionesCommand ??= new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async seleccion => await ExecuteVerDetalleCuentaPlanPensionesCommand(seleccion), seleccion => CanExecuteVerDetalleCuentaPlanPensionesCommand());
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _VerDetalleCuentaPlanPensionesCommand;

        /// <summary>
        /// Accion del mvx async command que ejecuta la oepracion de ver detalle de la cuenta
        /// </summary>
        /// <param name="seleccion"></param>
        /// <returns></returns>
        private async Task ExecuteVerDetalleCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel seleccion)
        {
            try
            {
                var args = new CuentaPensionDetailViewModelArgs()
                {
                    Cuenta = seleccion
                };

                await _navigationService.Navigate<CuentaPensionDetailViewModel, CuentaPensionDetailViewModelArgs>(args)
                    ;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx async command de ver detalle de cuenta de planes de pensiones
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteVerDetalleCuentaPlanPensionesCommand()
        {
            return true;
        }
        #endregion
        #region Mas informacion cuentas planes pensiones
        /// <summary>
        /// Mvx async command que ejecuta la operacion de mostrar los permisos del plan de pensiones
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> MasInformacionCuentaPlanPensionesCommand => _masInformacionCuentaPlanPensionesCommand ??= new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async seleccion => await ExecuteMasInformacionCuentaPlanPensionesCommand(seleccion), seleccion => CanExecuteMasInformacionCuentaPlanPensionesCommand());
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _masInformacionCuentaPlanPensionesCommand;

        /// <summary>
        /// Accion del mvx async command que ejecuta la operacion de mostrar los permisos del plan de pensiones
        /// </summary>
        /// <param name="seleccion"></param>
        /// <returns></returns>
        private async Task ExecuteMasInformacionCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel seleccion)
        {
            try
            {
                await _navigationService.Navigate<CuentasPensionesMasInformacionViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx async command de mostrar los permisos del plan de pensiones
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteMasInformacionCuentaPlanPensionesCommand()
        {
            return true;
        }
        #endregion
        #region Mostrar menu
        /// <summary>
        /// Mvx async command que ejecuta la operacion de mostrar el menu contextual de la cuenta del plan de pensiones
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> MostrarMenuCuentaPlanPensionesCommand => _mostrarMenuCuentaPlanPensionesCommand ??= new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async seleccion => await ExecuteMostrarMenuCuentaPlanPensionesCommand(seleccion), seleccion => CanExecuteMostrarMenuCuentaPlanPensionesCommand());
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _mostrarMenuCuentaPlanPensionesCommand;

        /// <summary>
        /// Accion del mvx async command que ejecuta la operacion de mostrar el menu contextual de la cuenta del plan de pensiones
        /// </summary>
        /// <param name="seleccion"></param>
        /// <returns></returns>
        private async Task ExecuteMostrarMenuCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuCuentaPlanPensionesVisible = !seleccion.MostrarMenuCuentaPlanPensionesVisible;
                // The context menu hides itself 3 seconds after the toggle, whatever state the
                // toggle left it in.
                await Task.Delay(3000);
                seleccion.MostrarMenuCuentaPlanPensionesVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx async command de mostrar el menu contextual de la cuenta del plan de pensiones
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteMostrarMenuCuentaPlanPensionesCommand()
        {
            return true;
        }
        #endregion
        #region Procesos inciales
        

        /// <summary>
        /// Funcion que carga los datos de cuentas y planes cuando se iniciliza el VM
        /// </summary>
        /// <returns></returns>
        private async Task LoadDatos()
        {

            // recuperamos los datos de la cuenta

            var posicionGlobal = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(TipoPosicionGlobal.Inversion_PLANES_PENSION.ToString());
            // This is not null-guarded. A position without Inversion or PlanesPension throws, and
            // Initialize handles it through HandleTalvotixError.
            List<PosicionGlobalCuentaPerfiladaDto> responseCuentasPlanes = posicionGlobal.Inversion.PlanesPension.ToList();
            MappingCuentasPlanes(responseCuentasPlanes);

            // seleccionamos la cuenta del carrusel si procede
            if (CuentasCarrusel != null && CuentasCarrusel.Any())
            {
                // En caso de llegar con un parametro desde el MasMenus iniciamos por la cuenta a la que se quiere acceder
                var cuentaSeleccionadaMasMenus = CuentasCarrusel.Where(c => c.Numero == InputParameter?.Numero).FirstOrDefault();
                if (cuentaSeleccionadaMasMenus != null)
                {
                    await SeleccionarCuentasCarruselCommand.ExecuteAsync(cuentaSeleccionadaMasMenus);
                }
            }
            else
            {
                // An empty or null account list shows an alert and leaves the carousel empty.
                await _dialogService.AlertAsync("No dispone de cuentas", "", "Ok");
            }
        }


        /// <summary>
        /// Funcion que mapea las cuentas de la respuesta a los VM de cuenta
        /// </summary>
        /// <param name="responseCuentasPlanes"></param>
        private void MappingCuentasPlanes(List<PosicionGlobalCuentaPerfiladaDto> responseCuentasPlanes)
        {

            // The carousel always receives a list, empty when the service returns none, so
            // bindings never see null from here.
            List<CuentasPlanPensionesItemViewModel> cuentas = new List<CuentasPlanPensionesItemViewModel>();
            // Obtenemos los datos de la cuenta para el carrusel    
            if (responseCuentasPlanes != null && responseCuentasPlanes.Any())
            {
                foreach (var cuenta in responseCuentasPlanes)
                {


                    CuentasPlanPensionesItemViewModel cuentaPlanPensiones = new CuentasPlanPensionesItemViewModel()
                    {
                        Nombre = cuenta.NombreProducto,
                        Alias = cuenta.Alias,
                        Numero = cuenta.Numero,
                        Saldo =  new AmountViewModel(Convert.ToDouble(cuenta.Saldo), "€"),
                        EsOperable = cuenta.EsOperable,
                        MostrarMenuCuentaPlanPensionesVisible = false,
                        MostrarMenuCuentaPlanPensionesoCommand = MostrarMenuCuentaPlanPensionesCommand,
                        VerDetalleCuentaPlanPensionesCommand = VerDetalleCuentaPlanPensionesCommand,
                        MasInformacionCuentaPlanPensionesCommand = MasInformacionCuentaPlanPensionesCommand,
                        VerDetalle = GetLocalizedText("VerDetalle"),
                        MasInformacion = GetLocalizedText("MasInformacion")
                    };
                    cuentas.Add(cuentaPlanPensiones);
                }
            }

            CuentasCarrusel = cuentas;
        }

        /// <summary>
        /// Funcion que mapea los datos de la cuenta de la respuesta al VM 
        /// </summary>
        /// <param name="cuenta"></param>
        /// <returns></returns>
        private async Task MappingSituacionCuentaPlanes(CuentasPlanPensionesItemViewModel cuenta)
        {
            GetSituacionCuentaPlanesResponse responseSituacion = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetSituacionCuentaPlanes(cuenta.Numero, true, true, true);

            // This access is not null-guarded. A response without SituacionCuenta or DatosCuenta
            // throws here, and the selection handler then shows the "error obteniendo los planes"
            // text.
            cuenta.CuentaAsociada = responseSituacion.SituacionCuenta.DatosCuenta.CuentaAsociada;
            cuenta.AportacionMaximaAnual = new AmountViewModel(Convert.ToDouble(responseSituacion?.SituacionCuenta?.DatosCuenta?.AportacionMaximaAnual), "€");
            cuenta.Titular = responseSituacion?.SituacionCuenta?.DatosCuenta?.Titular;
            cuenta.PlanesPensiones = await MappingPlanes(responseSituacion.SituacionCuenta.DatosPlanes.ToList());
            // PlanesPensiones is null when the service returned no plans or the plan mapping
            // failed. In that case the operable flag is left as the service gave it.
            if (cuenta?.PlanesPensiones is not null)
            {
                // An account holding any plan whose code starts with this prefix is forced to
                // non-operable, whatever the service reported. The plan navigation args and the
                // operations query both read this flag.
                if (cuenta.PlanesPensiones.Any(p => p.CodigoPlan.StartsWith("0360003338")))
                {
                    cuenta.EsOperable = false;
                }
            }
        }

        /// <summary>
        /// Funcion que mapea los planes obtenidos del servicio al VM de planes de pensiones
        /// </summary>
        /// <param name="datosPlanes"></param>
        /// <returns></returns>
        private async Task<IList<PlanPensionesItemViewModel>> MappingPlanes(List<DatosPlanesDto> datosPlanes)
        {
            // Stays null for a null or empty plan list, and also when mapping throws, because the
            // error is handled here and not rethrown. Callers read null as "no plans".
            List<PlanPensionesItemViewModel> listPlanesPensiones = null;
            try
            {
                if (datosPlanes != null && datosPlanes.Any())
                {
                    listPlanesPensiones = new List<PlanPensionesItemViewModel>();
                    // recorremos los planes y generamos su informacion
                    foreach (var plan in datosPlanes)
                    {
                        PlanPensionesItemViewModel planPensiones = new PlanPensionesItemViewModel()
                        {

                            Nombre = plan.NombrePlan,
                            NombreAbreviado = plan.DatosExtra.NombreAbreviado,
                            RentabilidadTramos = plan.DatosExtra.RentabilidadTramos.ToList(),
                            FechaValorLiquidativo = plan.FechaValorLiquidativo,
                            CodigoPlan = plan.Plan,
                            FechaProvision = plan.FechaProvision,
                            Activo = plan.Activo,
                            AportacionesAnioActual = plan.AportacionesAnioActual,
                            ContingenciaCubierta = plan.ContingenciaCubierta,
                            DatosExtra = plan.DatosExtra,
                            IndicadorAportacion = plan.IndicadorAportacion,
                            IndicadorPrestacion = plan.IndicadorPrestacion,
                            PrestacionAnioActual = plan.PrestacionAnioActual,
                            ProvisionMatematica = plan.ProvisionMatematica,
                            Saldo = new AmountViewModel(Convert.ToDouble(plan.Saldo), "€"),
                            TieneAportacionPeriodica = plan.TieneAportacionPeriodica,
                            DerechosText = GetLocalizedText("DerechosText"),
                            Derechos = new AmountViewModel(Convert.ToDouble(plan.Saldo), "€"),
                            SeleccionarPlanPensionesCommand = SeleccionarPlanPensionesCommand
                        };
                        listPlanesPensiones.Add(planPensiones);
                    }
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

            return listPlanesPensiones;
        }

        /// <summary>
        /// Funcion que mapea las ordenes obtenidas del servicio a los VM de ordenes agrupadas por fecha
        /// </summary>
        /// <param name="ordenes"></param>
        /// <returns></returns>
        private ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> MappingOrdenes(IEnumerable<OrdenPlan> ordenes)
        {
            List<OrdenPlanPensionesItemViewModel> listOrdenes = null;
            ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> ordenesAgrupadas = null;
            if (ordenes != null && ordenes.Any())
            {
                listOrdenes = new List<OrdenPlanPensionesItemViewModel>();
                // recorremos las ordenes y generamos su informacion
                foreach (var orden in ordenes)
                {
                    string tipoAportacionStr;
                    // The order type picks the localized suffix. Anything other than an internal
                    // or external transfer is labelled as an extra contribution.
                    if (orden.TipoAportacion == TipoOperacionPlanesEnum.TraspasoEntrePlanes)
                    {
                        tipoAportacionStr = GetTipoAccionStr(orden.TipoAccion) + GetLocalizedText("TraspasoInterno");
                    }
                    else if (orden.TipoAportacion == TipoOperacionPlanesEnum.TraspasoExterno)
                    {
                        tipoAportacionStr = GetTipoAccionStr(orden.TipoAccion) + GetLocalizedText("TraspasoExterno");
                    }
                    else
                    {
                        tipoAportacionStr = GetTipoAccionStr(orden.TipoAccion) + GetLocalizedText("AportacionExtra");
                    }

                    OrdenPlanPensionesItemViewModel ordenPlanPensiones = new OrdenPlanPensionesItemViewModel()
                    {
                        AnulacionFinalizada = orden.AnulacionFinalizada,
                        Contrato = orden.Contrato,
                        Estado = orden.Estado,
                        FechaOperacion = orden.Fecha,
                        FechaOperacionStr = orden.Fecha.ToString("dd MMM").ToUpper().Replace(".", ""),
                        IdOperacion = orden.IdOperacion,
                        Nombre = orden.NombrePlan,
                        Importe = new AmountViewModel(Convert.ToDouble(orden.Importe), "€"),
                        IsFirmaUsuarioPendiente = orden.FirmaUsuarioPendiente,
                        PermiteAnulacion = orden.PermiteAnulacion && App.Usuario.TipoUsuario == TipoDeLogin.Particular,
                        TipoAccion = orden.TipoAccion,
                        TipoAportacionStr = tipoAportacionStr,
                        CompletadaFinalizadaStr = GetTipoAccionStr(orden.TipoAccion) + GetLocalizedText("CompletadaFinalizadaStr"),
                        TipoOperacion = orden.TipoAportacion,
                        MostrarMenuOrdenesCommand = MostrarMenuOrdenesCommand,
                        VerDetalleCommand = VerDetalleOrdenesCommand,
                        VerDetalle = GetLocalizedText("VerDetalle")
                    };
                    // Orders that cannot be cancelled keep AnularCommand and the Anular text
                    // unset, so the view has no cancel action to bind for them.
                    if (ordenPlanPensiones.PermiteAnulacion)
                    {
                        ordenPlanPensiones.AnularCommand = AnularOrdenCommand;
                        ordenPlanPensiones.Anular = GetLocalizedText("Anular");
                    }
                    listOrdenes.Add(ordenPlanPensiones);
                }

                // agrupamos las ordenes por fecha segun la cultura actual
                var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                IFormatProvider formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
                // The group key includes the two-digit year and uses the app's current culture.
                // The same day in different years forms separate groups, even though the item's
                // own FechaOperacionStr shows no year. The upper-casing and dot removal turn an
                // abbreviation such as "05 mar. 24" into "05 MAR 24".
                var grupos = listOrdenes.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", formatProvider).ToUpper().Replace(".", ""));
                if (grupos.Any())
                {
                    // GroupBy keeps the first-seen order of the keys, so the groups appear in the
                    // order of the service's list.
                    ordenesAgrupadas = new ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>>(grupos.Select(m => new ItemGroup<OrdenPlanPensionesItemViewModel>(0, m.Key, m.AsEnumerable())));
                }
            }
            return ordenesAgrupadas;
        }

        /// <summary>
        /// Funcion que devuelve el texto del tipo de accion de la orden
        /// </summary>
        /// <param name="tipoAccion"></param>
        /// <returns></returns>
        private string GetTipoAccionStr(TipoAccionPlanesEnum tipoAccion)
        {
            // Only cancellation, suspension and modification get a prefix. Every other action
            // yields an empty string, so the localized suffix stands alone. Each prefix ends with
            // a space to separate it from that suffix.
            string tipoAccionStr = string.Empty;
            switch (tipoAccion)
            {
                case TipoAccionPlanesEnum.Anular:
                    tipoAccionStr = "Anulación ";
                    break;
                case TipoAccionPlanesEnum.Suspension:
                    tipoAccionStr = "Suspensión ";
                    break;
                case TipoAccionPlanesEnum.Modificacion:
                    tipoAccionStr = "Modificación ";
                    break;
            }
            return tipoAccionStr;
        }

        /// <summary>
        /// Funcion que mapea los movimientos obtenidos del servicio a los VM de movimientos agrupados por fecha
        /// </summary>
        /// <param name="movimientos"></param>
        /// <returns></returns>
        private async Task<ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>>> MappingMovimientos(IEnumerable<MovimientoPlanDto> movimientos)
        {
            ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> movimientosAgrupados = null;
            try
            {
                if (movimientos != null && movimientos.Any())
                {
                    List<MovimientosPlanPensionesItemViewModel> listMovimientos = new List<MovimientosPlanPensionesItemViewModel>();
                    // recorremos los movimientos y generamos su informacion
                    foreach (var movimiento in movimientos)
                    {
                        MovimientosPlanPensionesItemViewModel movimientoPlanPensiones = new MovimientosPlanPensionesItemViewModel()
                        {
                            NombrePlan = movimiento.NombrePlan,
                            SaldoParticipacionesMovimiento = movimiento.SaldoParticipacionesMovimiento,
                            ValorLiquidativoMovimiento = movimiento.ValorLiquidativoMovimiento,
                            FechaValorLiquidativoPlan = movimiento.FechaValorLiquidativoPlan,
                            CuentaAsociada = movimiento.CuentaAsociada,
                            NombreTitular = movimiento.NombreTitular,
                            SaldoParticipacionesPlan = movimiento.SaldoParticipacionesPlan,
                            ParticipacionesPlan31Diciembre2006 = movimiento.ParticipacionesPlan31Diciembre2006,
                            ValorLiquidativoPlan = movimiento.ValorLiquidativoPlan,
                            SaldoPlan = movimiento.SaldoPlan,
                            FechaOperacion = movimiento.FechaOperacionMovimiento,
                            FechaOperacionStr = movimiento.FechaOperacionMovimiento.ToString("dd MMM").ToUpper().Replace(".", ""),
                            TipoOperacionMovimiento = movimiento.TipoOperacionMovimiento,
                            Importe = new AmountViewModel(Convert.ToDouble(movimiento.ImporteMovimiento), "€"),
                            MostrarMenuMovimientosCommand = MostrarMenuMovimientosCommand,
                            VerDetalle = GetLocalizedText("VerDetalle"),
                            VerDetalleMovimientosCommand = VerDetalleMovimientosCommand
                        };
                        listMovimientos.Add(movimientoPlanPensiones);
                    }

                    // agrupamos los movimientos por fecha segun la cultura actual
                    var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                    IFormatProvider formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
                    var grupos = listMovimientos.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", formatProvider).ToUpper().Replace(".", ""));
                    if (grupos.Any())
                    {
                        movimientosAgrupados = new ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>>(grupos.Select(m => new ItemGroup<MovimientosPlanPensionesItemViewModel>(0, m.Key, m.AsEnumerable())));
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return movimientosAgrupados;
        }
        #endregion

        #region Navegacion a plan
        /// <summary>
        /// Caja que alberga el plan de pensiones seleccionado
        /// </summary>
        public PlanPensionesItemViewModel PlanPensionesSeleccionado
        {
            get => _PlanPensionesSeleccionado;
            set => SetProperty(ref _PlanPensionesSeleccionado, value);
        }
        private PlanPensionesItemViewModel _PlanPensionesSeleccionado;

        /// <summary>
        /// Mvx async command de seleccion de plan
        /// </summary>
        public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesCommand => _SeleccionarPlanPensionesCommand ??= new MvxAsyncCommand<PlanPensionesItemViewModel>(async plan => await ExecuteSeleccionarPlanPensionesCommand(plan));
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _SeleccionarPlanPensionesCommand;

        /// <summary>
        /// Accion del mvx async command de seleccion de plan
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        private async Task ExecuteSeleccionarPlanPensionesCommand(PlanPensionesItemViewModel plan)
        {
            try
            {
                // regla principal del VM
                if (PlanPensionesSeleccionado != plan)
                {
                    PlanPensionesSeleccionado = plan;
                }

                // Nos desplazamos a la vista de detalle del plan
               var planesPensionesViewModelArgs = new PlanesPensionesViewModelArgs
                {
                    Planes = CuentaCarruselSeleccionada.PlanesPensiones,
                    CodigoPlan = plan.CodigoPlan,
                    EsOperable = CuentaCarruselSeleccionada.EsOperable,
                    Cuenta = CuentaCarruselSeleccionada,
                   Flat = _flat

                };


                await _navigationService.Navigate<PlanesPensionesViewModel, PlanesPensionesViewModelArgs>(planesPensionesViewModelArgs)
                  ;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        #region Tabs Planes
        /// <summary>
        /// Listado de planes de pensiones de la cuenta seleccionada en el carrusel
        /// </summary>
        public IList<PlanPensionesItemViewModel> PlanesPensiones
        {
            get => _PlanesPensiones;
            private set => SetProperty(ref _PlanesPensiones, value);
        }
        private IList<PlanPensionesItemViewModel> _PlanesPensiones;

        /// <summary>
        /// Mvx async command para la seleccion de la tab de planes de pensiones
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabPlanesCommand => _SeleccionarTabPlanesCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTabPlanesCommand(), () => CanExecuteSeleccionarTabPlanesCommand());
        private IMvxAsyncCommand _SeleccionarTabPlanesCommand;

        /// <summary>
        /// Accion del mvx async command que selecciona la tab de planes de pensiones
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteSeleccionarTabPlanesCommand()
        {
            try
            {
                TabPlanesSeleccionado = true;
                if (PlanesPensiones == null || !PlanesPensiones.Any())
                {
                    NoDataStr = "Actualmente no dispones de ningún plan";
                }
                else
                {
                    NoDataStr = null;
                }
                // raise changing to refresh binding of collection after new colection is created
                await this.RaisePropertyChanged(nameof(PlanesPensiones));
            }
            catch (Exception ex)
            {
                PlanesPensiones = null;
                NoDataStr = "Ha ocurrido un error obteniendo los planes";
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx async command de planes
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarTabPlanesCommand()
        {
            return true;
        }
        /// <summary>
        /// Mvx async command para la seleccion de la tab de consultas de planes de pensiones
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabConsultasCommand => _seleccionarTabConsultasCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTabConsultasCommand(), () => CanExecuteSeleccionarTabConsultasCommand());
        private IMvxAsyncCommand _seleccionarTabConsultasCommand;

        /// <summary>
        /// Accion del mvx async command que selecciona la tab de consultas de planes de pensiones
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteSeleccionarTabConsultasCommand()
        {
            try
            {
                // The consultas tab has no content of its own. Opening it loads the orders sub-tab
                // first.
                TabConsultasSeleccionado = true;
                // Llamamos a una de las opciones del submenu (carga tabs)
                await ExecuteSeleccionarTabOrdenesCommand();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx async command de consultas
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarTabConsultasCommand()
        {
            return true;
        }
        #endregion

        #region  Tabs Transaccion
        /// <summary>
        /// Mvx async command para la seleccion de la tab de ordenes de planes de pensiones
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabOrdenesCommand => _SeleccionarTabOrdenesCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTabOrdenesCommand());
        private IMvxAsyncCommand _SeleccionarTabOrdenesCommand;

        /// <summary>
        /// Accion del mvx async command que selecciona la tab de ordenes de planes de pensiones
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteSeleccionarTabOrdenesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                TabOrdenesSeleccionada = true;
                // Opening the orders tab always restarts from page 0 with 15 records per page,
                // dropping any pages already appended.
                pagina = 0;

                var manager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                var request = new GetOrdenesRequest
                {
                    Cuenta = CuentaCarruselSeleccionada.Numero,
                    NumeroPagina = 0,
                    RegistrosPorPagina = 15
                };
                var response = await manager.GetOrdenes(request);
                if (response != null)
                {
                    VerMas = response.VerMas;
                    // The mapped orders are also kept on the account item. The Ordenes property
                    // points at that same collection, so appended pages reach the account item
                    // too.
                    CuentaCarruselSeleccionada.Ordenes = MappingOrdenes(response.Ordenes);
                    Ordenes = CuentaCarruselSeleccionada.Ordenes;
                }
                else
                {
                    // With no response, VerMas is cleared so "ver más" cannot ask for a page after
                    // a missing first one.
                    VerMas = false;
                    Ordenes = null;
                }

                if (Ordenes == null || !Ordenes.Any())
                {
                    NoDataStr = "Actualmente no dispones de ninguna órden";
                }
                else
                {
                    NoDataStr = null;
                }
                // raise changing to refresh binding of collection after new colection is created
                await this.RaisePropertyChanged(nameof(Ordenes));
            }
            catch (Exception ex)
            {
                // On error, paging is switched off and the list cleared, so "ver más" cannot
                // continue from stale data.
                NoDataStr = "Ha ocurrido un error obteniendo las órdenes";
                VerMas = false;
                Ordenes = null;
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }


        /// <summary>
        /// Mvx async command para la seleccion de la tab de movimientos de planes de pensiones
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionTabMovimientosCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTabMovimientosCommand());
        private IMvxAsyncCommand _seleccionTabMovimientosCommand;

        /// <summary>
        /// Accion del mvx async command que selecciona la tab de movimientos de planes de pensiones
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteSeleccionarTabMovimientosCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                TabMovimientosSeleccionado = true;

                // recuperamos los movimientos de la cuenta
                ListadoMovimientosPlanResponse response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().ListadoMovimientosPlan
                (
                    CuentaCarruselSeleccionada.Numero
                );

                // mapeamos los movimientos a los VM
                if (response != null)
                {
                    // MappingMovimientos handles its own errors and returns null on failure, which
                    // here shows the "no movements" text rather than the error text.
                    CuentaCarruselSeleccionada.Movimientos = await MappingMovimientos(response?.Movimientos);
                    Movimientos = CuentaCarruselSeleccionada.Movimientos;
                }
                else
                {
                    Movimientos = null;
                }

                if (Movimientos == null || !Movimientos.Any())
                {
                    NoDataStr = "Actualmente no dispones de ningún movimiento";
                }
                else
                {
                    NoDataStr = null;
                }
                // raise changing to refresh binding of collection after new colection is created
                await this.RaisePropertyChanged(nameof(Movimientos));
            }
            catch (Exception ex)
            {
                Movimientos = null;
                NoDataStr = "Ha ocurrido un error obteniendo los movimientos";
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }
        #endregion

        #region Vsibilidad tabs
        /// <summary>
        /// Bool que alberga el valor de visibilidad de la tab de planes de pensiones
        /// </summary>
        public bool TabPlanesSeleccionado
        {
            get => _TabPlanesSeleccionado;
            set
            {
                // Tab flags work in pairs: planes against consultas, and ordenes against
                // movimientos. Setting one to true clears its partner. Setting one to false never
                // turns the partner on.
                SetProperty(ref _TabPlanesSeleccionado, value);
                if (value)
                {
                    TabConsultasSeleccionado = false;
                }
            }
        }
        private bool _TabPlanesSeleccionado;

        /// <summary>
        /// Bool que alberga el valor de visibilidad de la tab de consultas de planes de pensiones
        /// </summary>
        public bool TabConsultasSeleccionado
        {
            get => _TabConsultasSeleccionado;
            set
            {
                // This is the counterpart of TabPlanesSeleccionado. The mutual calls end because
                // SetProperty raises nothing on an unchanged value, and the partner receives
                // false, which does not recurse back.
                SetProperty(ref _TabConsultasSeleccionado, value);
                if (value)
                {
                    TabPlanesSeleccionado = false;
                }
            }
        }
        private bool _TabConsultasSeleccionado;

        /// <summary>
        /// Bool que alberga el valor de visibilidad de la tab de ordenes de planes de pensiones
        /// </summary>
        public bool TabOrdenesSeleccionada
        {
            get => _TabOrdenesSeleccionada;
            set
            {
                SetProperty(ref _TabOrdenesSeleccionada, value);
                if (value)
                {
                    TabMovimientosSeleccionado = false;
                }
            }
        }
        private bool _TabOrdenesSeleccionada;

        /// <summary>
        /// Bool que alberga el valor de visibilidad de la tab de movimientos de planes de pensiones
        /// </summary>
        public bool TabMovimientosSeleccionado
        {
            get => _TabMovimientosSeleccionado;
            set
            {
                SetProperty(ref _TabMovimientosSeleccionado, value);
                if (value)
                {
                    TabOrdenesSeleccionada = false;
                }
            }
        }
        private bool _TabMovimientosSeleccionado;
        #endregion

        #region Ordenes
        /// <summary>
        /// Listado de ordenes del plan seleccionado
        /// </summary>
        public ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> Ordenes
        {
            get => _ordenes;
            private set => SetProperty(ref _ordenes, value);
        }
        private ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> _ordenes;

        /// <summary>
        /// Mvx async command que muestra el menu contextual de la orden
        /// </summary>
        public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> MostrarMenuOrdenesCommand => _mostrarMenuOrdenesCommand ??= new MvxAsyncCommand<OrdenPlanPensionesItemViewModel>(async seleccion => await ExecuteMostrarMenuOrdenesCommand(seleccion));
        private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _mostrarMenuOrdenesCommand;
        /// <summary>
        /// Accion del mvx async command que muestra el menu contextual de la orden
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteMostrarMenuOrdenesCommand(OrdenPlanPensionesItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuOrdenesVisible = !seleccion.MostrarMenuOrdenesVisible;
                // Same timed auto-hide as the account menu, applied to an order's menu.
                await Task.Delay(3000);
                seleccion.MostrarMenuOrdenesVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Mvx async command de ver detalle de la orden de planes de pensiones seleccionada
        /// </summary>
        public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> VerDetalleOrdenesCommand => _VerDetalleOrdenesCommand ??= new MvxAsyncCommand<OrdenPlanPensionesItemViewModel>(async orden => await ExecuteVerDetalleOrdenesCommand(orden));
        private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _VerDetalleOrdenesCommand;

        /// <summary>
        /// Accion del mvx async command de ver detalle de la orden de planes de pensiones seleccionada
        /// </summary>
        /// <param name="orden"></param>
        /// <returns></returns>
        private async Task ExecuteVerDetalleOrdenesCommand(OrdenPlanPensionesItemViewModel orden)
        {
            try
            {
                var args = new OrdenPensionDetailViewModelArgs()
                {
                    Orden = orden,
                    Cuenta = CuentaCarruselSeleccionada.Numero,
                    CuentaCargo = CuentaCarruselSeleccionada.CuentaAsociada,
                    Titular = CuentaCarruselSeleccionada.Titular?.Titular
                };
                await _navigationService.Navigate<OrdenPensionDetailViewModel, OrdenPensionDetailViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Mvx async command que anula la operacion seleccionada
        /// </summary>
        public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> AnularOrdenCommand => _AnularOrdenCommand ??= new MvxAsyncCommand<OrdenPlanPensionesItemViewModel>(async seleccion => await ExecuteAnularOrdenCommand(seleccion));
        private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _AnularOrdenCommand;
        /// <summary>
        /// Accion del mvx async command que anula la operacion seleccionada
        /// </summary>
        /// <param name="seleccion"></param>
        /// <returns></returns>
        private async Task ExecuteAnularOrdenCommand(OrdenPlanPensionesItemViewModel seleccion)
        {
            try
            {
                var anularOrdenPensionesViewModelArgs = new AnularOrdenPensionesViewModelArgs
                {
                    CuentaSeleccionada = CuentaCarruselSeleccionada.Numero,
                    OrdenSeleccionada = seleccion.IdOperacion.ToString()
                };

                await _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(anularOrdenPensionesViewModelArgs)
                    ;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Bool que indica que hay mas ordenes que recuperar en los siguientes segmentos
        /// </summary>
        public bool VerMas
        {
            get => verMas;
            set
            {
                SetProperty(ref verMas, value);
                // The can-execute of VerMasOrdenesCommand depends only on VerMas, so every change
                // has to be pushed to the bound button here.
                VerMasOrdenesCommand.RaiseCanExecuteChanged();
            }
        }
        private bool verMas;
        /// <summary>
        /// Bool que indica si el observable collection de pagina esta cargando 
        /// </summary>
        public bool IsBusyVerMas
        {
            get => isBusyVerMas;
            set => SetProperty(ref isBusyVerMas, value);
        }
        private bool isBusyVerMas;
        /// <summary>
        /// Mvx command que ejecuta la recuperacion de las ordenes siguietes a partir de la pagina definida dentro del command
        /// </summary>
        public IMvxAsyncCommand VerMasOrdenesCommand => _verMasOrdenesCommand ??= new MvxAsyncCommand(async () => await ExecuteVerMasOrdenesCommand(), () => CanExecuteVerMasOrdenesCommand());
        private IMvxAsyncCommand _verMasOrdenesCommand;

        /// <summary>
        /// Accion del mvx command de recuperacion de las ordenes siguientes
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteVerMasOrdenesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                var manager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                var request = new GetOrdenesRequest
                {
                    Cuenta = CuentaCarruselSeleccionada.Numero,
                    NumeroPagina = pagina + 1,
                    RegistrosPorPagina = 15
                };
                var response = await manager.GetOrdenes(request);
                // The page counter only advances after the request returns without throwing. A
                // failed "ver más" therefore asks for the same page again on the next try.
                pagina++;
                // A null response ends paging. VerMas goes false, which disables
                // VerMasOrdenesCommand through the setter below.
                VerMas = response?.VerMas ?? false;
                if (response != null && response.Ordenes is not null && response.Ordenes.Any())
                {
                    // añadimos las operaciones a la coleccion principal
                    var orderGroupList = MappingOrdenes(response.Ordenes);

                    AddOrdenesToGroup(orderGroupList);

                    await this.RaisePropertyChanged(nameof(Ordenes));
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }
        /// <summary>
        /// Funcion que comprueba si se puede ejecutar el mvx command de recuperacion de siguientes ordenes
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteVerMasOrdenesCommand()
        {
            return VerMas;
        }
        /// <summary>
        /// Funcion que añade las ordenes siguientes a la coleccion principal
        /// </summary>
        /// <param name="group"></param>
        private void AddOrdenesToGroup(ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> group)
        {
            // Ordenes can be null after an empty first page or an error. In that case a collection
            // is created so later pages still have somewhere to go.
            if (Ordenes == null)
            {
                Ordenes = new ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>>();
            }

            foreach (var item in group)
            {
                // Groups are matched by their date key. A day split across two pages is merged
                // into the existing group instead of appearing twice. For example, a second page
                // starting with more "05 MAR 24" orders appends them to the "05 MAR 24" group
                // already shown.
                var grupo = Ordenes.FirstOrDefault(x => x.Key == item.Key);
                if (grupo != null && grupo.Any())
                {
                    foreach (var orden in item)
                    {
                        grupo.Add(orden);
                    }
                }
                else
                {
                    // Dates not yet shown become new groups at the end, which keeps the order in
                    // which the service returned them.
                    Ordenes.Add(item);
                }
            }
        }
        #endregion

        #region Movimientos

        /// <summary>
        /// Listado de movimientos del plan seleccionado
        /// </summary>
        public ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> Movimientos
        {
            get => _movimientos;
            private set => SetProperty(ref _movimientos, value);
        }
        private ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> _movimientos;

        public IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> MostrarMenuMovimientosCommand => _mostrarMenuMovimientosCommand ??= new MvxAsyncCommand<MovimientosPlanPensionesItemViewModel>(async seleccion => await ExecuteMostrarMenuMovimientosCommand(seleccion));
        private IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> _mostrarMenuMovimientosCommand;
        private async Task ExecuteMostrarMenuMovimientosCommand(MovimientosPlanPensionesItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuMovimientosVisible = !seleccion.MostrarMenuMovimientosVisible;
                // Same timed auto-hide, applied to a movement's menu.
                await Task.Delay(3000);
                seleccion.MostrarMenuMovimientosVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteMostrarMenuMovimientosCommand()
        {
            return true;
        }
        /// <summary>
        /// Mvx async command para ver detalle del movimiento seleccionado
        /// </summary>
        public IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> VerDetalleMovimientosCommand => _VerDetalleMovimientosCommand ??= new MvxAsyncCommand<MovimientosPlanPensionesItemViewModel>(async movimiento => await ExecuteVerDetalleMovimientosCommand(movimiento));
        private IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> _VerDetalleMovimientosCommand;

        /// <summary>
        /// Accion del mvx async command para ver detalle del movimiento seleccionado
        /// </summary>
        /// <param name="movimiento"></param>
        /// <returns></returns>
        private async Task ExecuteVerDetalleMovimientosCommand(MovimientosPlanPensionesItemViewModel movimiento)
        {
            try
            {
                var args = new MovimientoPensionDetailViewModelArgs()
                {
                    Movimiento = movimiento
                };
                await _navigationService.Navigate<MovimientoPensionDetailViewModel, MovimientoPensionDetailViewModelArgs>(args)
                    ;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool _IsLoadingGeneral;
        /// <summary>
        /// Bool que indica si se esta cargando informacion en la vista
        /// </summary>
        public bool IsLoadingGeneral
        {
            get => _IsLoadingGeneral;
            set => SetProperty(ref _IsLoadingGeneral, value);
        }
        #endregion Movimientos

        #endregion

        public static readonly string ArgTabOrdenesVisible = "TabOrdenes";

        

        #region DataLayer
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // This screen contributes no data layer of its own. Its analytics go through
            // RegistrarSeleccionCuentaPlanPensionFlat.
            return null;
        }

        /// <summary>
        /// Register change plan pensiones with page 'detalle cuenta'
        /// </summary>
        private void RegistrarSeleccionCuentaPlanPensionFlat()
        {
            // Each account change is tracked as the "detalle cuenta" state, carrying the selected
            // account's name and number as product name and code.
            TrackState(
                new Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(
                "planes de pensiones",
                "detalle cuenta", 
                string.Empty,
                string.Empty, 
                string.Empty,
                string.Empty)
                .WithProcessType("planes de pensiones")
                .WithProductName(CuentaCarruselSeleccionada?.Nombre)
                .WithProductCode(CuentaCarruselSeleccionada?.Numero) 
                .Build()
                );
        }
        #endregion DataLayer

    }
}
