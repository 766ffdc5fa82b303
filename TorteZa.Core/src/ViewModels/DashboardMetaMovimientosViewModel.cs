/*
 * Drives a savings-goal movements screen from the navigation argument InputParameter. Initialize
 * maps the argument's movements into item view models kept in movimientosResponse.
 * FiltrarMovimientos then keeps the categories whose four flags are on, and AgruparMovimientos
 * groups them by day into Movimientos, which the view binds to. Four toggle commands each flip one
 * flag and re-run the filter over the full mapped list. The discreet-mode command flips
 * OcultarInfoSensible, writes it to the app-wide App.OcultarInfoSensibleGeneral and updates the
 * items and summary strings. GenerarDataLayer builds the analytics data for the screen.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Collections.ObjectModel;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// ViewModel: DashboardMetaMovimientosViewModel
    /// </summary>
    public class DashboardMetaMovimientosViewModel : BaseViewModel<DashboardMetaMovimientosViewModelArgs>
    {
        #region Propiedades

        #region Campos

        int orden;
        /// <summary>
        /// Full, unfiltered mapping of the input movements. Every FiltrarMovimientos call starts
        /// from this list, so turning a category flag back on brings its movements back. It must be
        /// filled (LoadMovimientos) before filtering or the per-method totals run.
        /// </summary>
        List<MovimientosMetaItemViewModel> movimientosResponse;
        private byte[] _imagenMeta;
		string _FechaObjetivo;
        double avaibleLimitPercent;
        AmountViewModel _Ahorro;
		string _AhorroStr;
        AmountViewModel _Objetivo;
		string _ObjetivoStr;
		bool _NoDataVisible;
		/// <summary>
		/// Savings methods from the argument; Initialize fills each one's AhorroTotalPeriodo before
		/// assigning them here.
		/// </summary>
		IEnumerable<TransferenciaPeriodicaPorcentajeItemViewModel> metodosDeAhorros;
        IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _mostrarMenuCommand;
        IMvxAsyncCommand<MovimientosMetaItemViewModel> _verDetalleMovimientoCommand;
        IMvxAsyncCommand _FiltroVisibleCommand;

        #endregion 

        #region Campos User Interface

        private ObservableCollection<ItemGroup<MovimientosMetaItemViewModel>> movimientos;
        private string nombre;
        private string importe;
        private AmountViewModel importeAhorro;
        private string fechaMeta;
        private string periodicidad;
        private string periodo;
        string textoFiltrado;
        bool filtroVisible;
        IMvxAsyncCommand _seleccionarMostrarAhorroPeriodicoCommand;
        IMvxAsyncCommand _seleccionarMostrarPorcentajeIngresoCommandCommand;
        IMvxAsyncCommand _seleccionarMostrarAportacionRetiradaTraspasoCommand;
        IMvxAsyncCommand _seleccionarMostrarRedondeoTarjetaCommand;

        /// <summary>
        /// These four category flags start false, but Initialize sets all of them to true before
        /// the first filter pass, so every supported category is shown on entry.
        /// </summary>
        private bool _AportacionRetiradaTraspasoSeleccionado = false;
        private bool _AhorroPeriodicoSeleccionado = false;
        private bool _PorcentajeIngresoSeleccionado = false;
        private bool _RedondeoTarjetaSeleccionado = false;
        private IMvxCommand _activarModoDiscretoCommand;
		private bool _modoDiscretoVisible = false;
		#endregion



		#endregion

		#region Método Constructor y/o Override: ("Solo Si Procede")

		public DashboardMetaMovimientosViewModel()
        {

		}
        #endregion

        #region Métodos Principales


        #region Carga de datos

        /// <summary>
        /// Steps run in a fixed order: flags first, then movements (which fills
        /// movimientosResponse), then per-method totals that sum over that list, and then the goal
        /// card. Moving LoadMovimientos after the totals loop would make the totals read an empty
        /// field.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialisation runs outside the try, so an exception from it is not routed
            // to HandleTalvotixError here.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = InputParameter?.Titulo.CapitalizeFirst();
                // The screen starts from the app-wide discreet flag; a null value counts as not
                // hidden.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
                // A fixed 300 ms pause runs while IsBusy is already true.
                await Task.Delay(300);

                // Chained assignment sets all four flags to true. If they were false, the first
                // FiltrarMovimientos would keep nothing and NoDataVisible would turn on.
                RedondeoTarjetaSeleccionado = PorcentajeIngresoSeleccionado = AhorroPeriodicoSeleccionado = AportacionRetiradaTraspasoSeleccionado = true;
                LoadMovimientos();

                // FechaMeta stays null when the argument or its goal is null, because the whole
                // expression short-circuits.
                FechaMeta = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");
                var transferenciasPeriodicas = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas;
                // Count() on a null sequence yields null, and null > 0 is false, so Periodicidad
                // is left unset when there are no periodic transfers; otherwise only the first
                // transfer's periodicity is shown.
                if (transferenciasPeriodicas?.Count() > 0)
                    Periodicidad = transferenciasPeriodicas?.ElementAt(0).Periodicidad.ToString();

                // Importe shows the goal's target amount through the same "AhorroStr" template
                // that AhorroStr uses for the saved amount.
                Importe = string.Format(GetLocalizedText("AhorroStr"), InputParameter?.Meta?.Importe);
                Periodo = CapitalizeFirst(InputParameter?.Titulo);
                FiltroVisible = false;
                // This loop dereferences InputParameter and MetodosDeAhorros without null checks,
                // so a null here throws and goes to the catch below.
                foreach (var metodo in InputParameter.MetodosDeAhorros)
                {
                    // Each method's total is the sum of mapped movement amounts of its own type
                    // over the full, unfiltered list, in €. For example, periodic-transfer
                    // movements of 20 and 30 give 50 €. Methods of any other type keep whatever
                    // total they already had.
                    if (metodo.Tipo == TipoMetodoAhorro.TransferenciaPeriodica) // Ahorro Periodico
                        metodo.AhorroTotalPeriodo = new AmountViewModel(Convert.ToDouble(movimientosResponse?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.TransferenciaPeriodica).Sum(p => p.Importe.AmountValue)), "€");
                    if (metodo.Tipo == TipoMetodoAhorro.AhorroPorcentualIngreso) // Porcentaje de Ingreso
                        metodo.AhorroTotalPeriodo = new AmountViewModel(Convert.ToDouble(movimientosResponse?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.AhorroPorcentualIngreso).Sum(p => p.Importe.AmountValue)), "€");
                    if (metodo.Tipo == TipoMetodoAhorro.RedondeoTarjeta) // Redondeo Tarjeta
                        metodo.AhorroTotalPeriodo = new AmountViewModel(Convert.ToDouble(movimientosResponse?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.RedondeoTarjeta).Sum(p => p.Importe.AmountValue)), "€");
                }
                // Assigned after the loop, so the collection handed to the view already carries
                // the new totals.
                MetodosDeAhorros = InputParameter?.MetodosDeAhorros;
                ObtenerInformacionTarjetaMeta();
				// Only an explicit true in the user's profile configuration enables discreet mode.
				// The setter also refreshes the discreet-mode command's CanExecute.
				ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo == true;
			}
            catch (Exception ex)
            {
                // Passing true to HandleTalvotixError distinguishes load failures from the command
                // failures below, which pass no flag. IsBusy is still cleared in finally.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // IsBusy is cleared on both success and failure.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills the goal card from the argument's goal. ImporteAhorro is the signed sum of the raw
        /// input movements, so movements of +100 and -40 give 60 €. Ahorro, by contrast, is the
        /// goal's own ImporteAhorro value.
        /// </summary>
        public void ObtenerInformacionTarjetaMeta()
        {
            ImagenMeta = InputParameter?.Meta?.ImagenMeta;
            Nombre = InputParameter?.Meta?.Nombre;
            ImporteAhorro = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimientos.Sum(mn => mn.Importe)), "€");
            // Unlike its neighbours, this line uses no null-conditional, so a null argument or
            // goal throws here.
            AvaibleLimitPercent = InputParameter.Meta.AvaibleLimitPercent;
            Ahorro = InputParameter?.Meta?.ImporteAhorro;
            Objetivo = InputParameter?.Meta?.Importe;
            FechaObjetivo = string.Format(GetLocalizedText("FechaCumplimiento"), InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy"));
            // AhorroStr and ObjetivoStr use the masked text when OcultarInfoSensible is on.
            // ActualizarModoDiscreto rebuilds both with the same expressions, so the two places
            // must change together.
            AhorroStr = string.Format(GetLocalizedText("AhorroStr"), OcultarInfoSensible ? ImporteDiscreto : InputParameter?.Meta?.ImporteAhorro.ToString());
            ObjetivoStr = string.Format(GetLocalizedText("ObjetivoStr"), OcultarInfoSensible ? ImporteDiscreto : InputParameter?.Meta?.Importe.ToString());
        }

        public byte[] ImagenMeta
        {
            get { return _imagenMeta; }
            set
            {
                SetProperty(ref _imagenMeta, value);
            }
        }

        public string FechaObjetivo
        {
            get { return _FechaObjetivo; }
            set
            {
                SetProperty(ref _FechaObjetivo, value);
            }
        }
        public double AvaibleLimitPercent
        {
            get { return avaibleLimitPercent; }
            set
            {
                SetProperty(ref avaibleLimitPercent, value);
            }
        }
        public AmountViewModel Ahorro
        {
            get { return _Ahorro; }
            set
            {
                SetProperty(ref _Ahorro, value);
            }
        }
        public string AhorroStr
        {
            get { return _AhorroStr; }
            set
            {
                SetProperty(ref _AhorroStr, value);
            }
        }
        public AmountViewModel Objetivo
        {
            get { return _Objetivo; }
            set
            {
                SetProperty(ref _Objetivo, value);
            }
        }
        public string ObjetivoStr
        {
            get { return _ObjetivoStr; }
            set
            {
                SetProperty(ref _ObjetivoStr, value);
            }
        }

        /// <summary>
        /// Set only by AgruparMovimientos, from whether the grouped list ended up empty.
        /// </summary>
        public bool NoDataVisible
		{
			get { return _NoDataVisible; }
			set
			{
				SetProperty(ref _NoDataVisible, value);
			}
		}

        public IEnumerable<TransferenciaPeriodicaPorcentajeItemViewModel> MetodosDeAhorros
        {
            get { return metodosDeAhorros; }
            set
            {
                SetProperty(ref metodosDeAhorros, value);
            }
        }

        /// <summary>
        /// The command is created on first access and cached, so every binding shares one instance.
        /// </summary>
        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> MostrarMenuCommand
        {
            get
            {
                return _mostrarMenuCommand = _mostrarMenuCommand
                    ?? new MvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel>(async (TransferenciaPeriodicaPorcentajeItemViewModel seleccion) => await ExecuteMostrarMenuCommand(seleccion));
            }

        }

        /// <summary>
        /// Toggles the item's menu, waits three seconds, and then hides it whatever its state. An
        /// opened menu therefore closes on its own after about 3 s, and one toggled closed stays
        /// closed.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand(TransferenciaPeriodicaPorcentajeItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuVisible = !seleccion.MostrarMenuVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuVisible = false;
            }
            catch (Exception ex)
            {
				await HandleTalvotixError(ex);

			}
        }


        /// <summary>
        /// Movimientos is assigned twice here: first from the full list, then from the filtered
        /// list. The second assignment, which reflects the current flags, is the one that remains.
        /// </summary>
        void LoadMovimientos()
        {
            movimientosResponse = MappingMovimientos(InputParameter?.Movimientos);
            AgruparMovimientos(movimientosResponse);
            FiltrarMovimientos();
		}


        /// <summary>
        /// The localization service is resolved from the IoC container on each call, so the day
        /// labels follow the culture current at the time of grouping.
        /// </summary>
        private void AgruparMovimientos(List<MovimientosMetaItemViewModel> movimientos)
        {
            ILocalizationService localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
            var cultureInfo = new CultureInfo(localizationService.GetCurrentCulture());
            // Movements are grouped by a day label formatted in the current culture as "dd MMM
            // yy", with dots removed and upper-cased. Groups are ordered by the latest date they
            // contain, and movements inside each group are ordered by date, newest first.
            var listMapped = movimientos?.GroupBy(m => m.FechaReal.ToString("dd MMM yy", cultureInfo).Replace(".", "").ToUpper())?.OrderByDescending(g => g.Max(x => x.FechaReal))?.Select(m => new ItemGroup<MovimientosMetaItemViewModel>(0, m.Key, m?.Select(me => new MovimientosMetaItemViewModel(me))?.OrderByDescending(a => a.FechaReal)?.AsEnumerable()));
            // The ObservableCollection constructor rejects a null sequence, which listMapped is
            // when the movement list passed in is null.
            var list = new ObservableCollection<ItemGroup<MovimientosMetaItemViewModel>>(listMapped);
            Movimientos = list;

            // For example, this is true when every category flag is off, or when no input movement
            // falls into a selected category.
            NoDataVisible = Movimientos == null || !Movimientos.Any();
        }


        /// <summary>
        /// Projects each input movement into an item view model. Amounts are converted to double
        /// and tagged in €. Every item gets the same shared detail command.
        /// </summary>
        private List<MovimientosMetaItemViewModel> MappingMovimientos(List<MovimientoMeta> movimientos)
        {
            List<MovimientosMetaItemViewModel> MovimientosMetaViewModel = new List<MovimientosMetaItemViewModel>();
            // The incoming list is enumerated directly, so a null movement list throws here.
            // Initialize catches that and passes it to HandleTalvotixError.
            foreach (MovimientoMeta movimiento in movimientos)
            {
                // EsMovimientoNegativo is true for any amount of zero or less, and for every
                // extraordinary withdrawal even with a positive amount: an amount of 0 is
                // negative, and a withdrawal of +25 is negative too. The masked flag comes from
                // the app-wide value at mapping time, not from this view model's
                // OcultarInfoSensible.
                MovimientosMetaViewModel.Add(new MovimientosMetaItemViewModel
                {
                    IdMovimiento = movimiento.IdMovimiento,
                    FechaReal = movimiento.FechaMovimiento,
                    Importe = new AmountViewModel(Convert.ToDouble(movimiento.Importe), "€"),
                    Cuenta = movimiento.TextoProcedenciaMovimiento,
                    Metodo = movimiento.TipoMovimiento,
                    TipoMetodoAhorro = movimiento.TipoMetodoAhorro,
                    EsMovimientoNegativo = (movimiento.Importe <= 0 || movimiento.TipoMetodoAhorro == TipoMetodoAhorro.RetiradaExtraordinaria),
					EsRetirada = movimiento.TipoMetodoAhorro == TipoMetodoAhorro.RetiradaExtraordinaria,
					VerDetalleMovimientoCommand = VerDetalleMovimientoCommand,
					CodigoProductoAsociado = movimiento.CodigoProductoAsociado,
                    ImporteDiscreto = "**** €",
                    ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,
				});
            }
            return MovimientosMetaViewModel;
        }

        /// <summary>
        /// Upper-cases only the first character and leaves the rest unchanged, so "ahorro mensual"
        /// becomes "Ahorro mensual". Null or empty input is returned as is.
        /// </summary>
        public string CapitalizeFirst(string value)
        {
            return string.IsNullOrEmpty(value) || value.Length <= 0
                ? value
                : char.ToUpper(value[0]) + value.Substring(1);
        }


		#endregion

		#region Ver Detalle

		/// <summary>
		/// The command is cached on first access. Its CanExecute runs per item, so detail
		/// navigation can be disabled for individual rows.
		/// </summary>
		public IMvxAsyncCommand<MovimientosMetaItemViewModel> VerDetalleMovimientoCommand
        {
            get
            {
                return _verDetalleMovimientoCommand = _verDetalleMovimientoCommand
                    ?? new MvxAsyncCommand<MovimientosMetaItemViewModel>(async (MovimientosMetaItemViewModel movimiento) => await ExecuteVerDetalleMovimientoCommand(movimiento),
                                                                        (MovimientosMetaItemViewModel movimiento) => CanExecuteVerDetalleMovimientoCommand(movimiento));
            }

        }

        /// <summary>
        /// Passes the tapped movement and the argument's goal to the detail screen. Navigation
        /// errors are handled by HandleTalvotixError instead of propagating.
        /// </summary>
        private async Task ExecuteVerDetalleMovimientoCommand(MovimientosMetaItemViewModel movimiento)
        {
            try
            {
                DashboardMetaMovimientosDetalleViewModelArgs args = new DashboardMetaMovimientosDetalleViewModelArgs { Movimiento = movimiento, Meta = InputParameter?.Meta };
                await _navigationService.Navigate<DashboardMetaMovimientosDetalleViewModel, DashboardMetaMovimientosDetalleViewModelArgs>(args);
            }
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);

			}
		}

        /// <summary>
        /// Returning false only for plan-return movements makes those rows non-navigable, even
        /// though the filter still lists them.
        /// </summary>
        private bool CanExecuteVerDetalleMovimientoCommand(MovimientosMetaItemViewModel movimiento)
        {
            if (movimiento.TipoMetodoAhorro == TipoMetodoAhorro.RetornoPlanAhorro)
                return false;
            return true;
        }

        #endregion



		#region Filtrar

		/// <summary>
		/// Only shows or hides the filter panel; it does not re-run FiltrarMovimientos.
		/// </summary>
		public IMvxAsyncCommand FiltroVisibleCommand
        {
            get
            {
                return _FiltroVisibleCommand = _FiltroVisibleCommand
                    ?? new MvxAsyncCommand(async () => await ExecuteFiltroVisibleCommand(),
                                                                        () => CanExecuteFiltroVisibleCommand());
            }

        }

        private async Task ExecuteFiltroVisibleCommand()
        {
            try
            {
                FiltroVisible = !FiltroVisible;
            }
            catch (Exception ex)
            {

				await HandleTalvotixError(ex);

			}
        }

        private bool CanExecuteFiltroVisibleCommand()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the visible list from the full mapped list by appending one block per selected
        /// category. The four type sets are disjoint, so no movement is added twice. Block order
        /// does not matter, because AgruparMovimientos re-sorts by date. A movement whose type is
        /// in none of the four groups never appears, even with every flag on. For example, with
        /// only the card-rounding flag off, just the rounding movements disappear.
        /// </summary>
        private void FiltrarMovimientos()
        {
            // new List<T> throws on a null source, so this method needs LoadMovimientos to have
            // filled movimientosResponse first.
            IList<MovimientosMetaItemViewModel> movimientosIniciales = new List<MovimientosMetaItemViewModel>(movimientosResponse);
            List<MovimientosMetaItemViewModel> movimientosFiltrados = new List<MovimientosMetaItemViewModel>();

            if (AportacionRetiradaTraspasoSeleccionado)
            {
                var listAportacionRetiradaTraspaso = new List<MovimientosMetaItemViewModel>();
                // Extraordinary contributions, withdrawals, transfers between goals and plan
                // returns all share this one flag.
                listAportacionRetiradaTraspaso = movimientosIniciales?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.AportacionExtraordinaria || 
                                                                             m.TipoMetodoAhorro == TipoMetodoAhorro.RetiradaExtraordinaria || 
                                                                             m.TipoMetodoAhorro == TipoMetodoAhorro.TraspasoEntreMetas || 
                                                                             m.TipoMetodoAhorro == TipoMetodoAhorro.RetornoPlanAhorro)?.ToList();
                if (listAportacionRetiradaTraspaso != null && listAportacionRetiradaTraspaso.Any()) 
                { 
                    movimientosFiltrados.AddRange(listAportacionRetiradaTraspaso);
                }
            }

			if (AhorroPeriodicoSeleccionado)
			{
				var listAhorroPeriodico = new List<MovimientosMetaItemViewModel>();
				listAhorroPeriodico = movimientosIniciales?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.TransferenciaPeriodica)?.ToList();
				if (listAhorroPeriodico != null && listAhorroPeriodico.Any())
				{
					movimientosFiltrados.AddRange(listAhorroPeriodico);
				}
			}

			if (PorcentajeIngresoSeleccionado)
			{
				var listPorcentajeIngreso = new List<MovimientosMetaItemViewModel>();
				listPorcentajeIngreso = movimientosIniciales?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.AhorroPorcentualIngreso)?.ToList();
				if (listPorcentajeIngreso != null && listPorcentajeIngreso.Any())
				{
					movimientosFiltrados.AddRange(listPorcentajeIngreso);
				}
			}

			if (RedondeoTarjetaSeleccionado)
			{
				var listRedondeoTarjeta = new List<MovimientosMetaItemViewModel>();
				listRedondeoTarjeta = movimientosIniciales?.Where(m => m.TipoMetodoAhorro == TipoMetodoAhorro.RedondeoTarjeta)?.ToList();
				if (listRedondeoTarjeta != null && listRedondeoTarjeta.Any())
				{
					movimientosFiltrados.AddRange(listRedondeoTarjeta);
				}
			}

			// Grouping the filtered list also updates NoDataVisible.
			AgruparMovimientos(movimientosFiltrados);
		}

        #endregion

        #endregion

        #region Métodos de Object(Solo si procede)
        #endregion



        #region Propiedades User Interface

        /// <summary>
        /// Propiedad: Movimientos
        /// Hace el Binding con la Vista en relación al Campo "movimientos"
        /// </summary>
        /// <returns> Devuelve valor de "movimientos"; Devuelve valor de "movimientos" </returns>
        public ObservableCollection<ItemGroup<MovimientosMetaItemViewModel>> Movimientos
        {
            get
            {
                return movimientos;
            }
            set
            {
                SetProperty(ref movimientos, value);
            }
        }

        /// <summary>
        /// Propiedad: Nombre
        /// Hace el Binding con la Vista en relación al Campo "nombre"
        /// </summary>
        /// <returns> Devuelve valor de "nombre"; </returns>
        public string Nombre
        {
            get
            {
                return nombre;
            }
            set
            {
                SetProperty(ref nombre, value);
            }
        }

        /// <summary>
        /// Propiedad: Importe
        /// Hace el Binding con la Vista en relación al Campo "importe"
        /// </summary>
        /// <returns> Devuelve valor de "importe"; </returns>
        public string Importe
        {
            get
            {
                return importe;
            }
            set
            {
                SetProperty(ref importe, value);
            }
        }

        /// <summary>
        /// Propiedad: Importe Ahorro
        /// Hace el Binding con la Vista en relación al Campo "importeAhorro"
        /// </summary>
        /// <returns> Devuelve valor de "importeAhorro"; </returns>
        public AmountViewModel ImporteAhorro
        {
            get
            {
                return importeAhorro;
            }
            set
            {
                SetProperty(ref importeAhorro, value);
            }
        }

        /// <summary>
        /// Propiedad: Fecha Meta
        /// Hace el Binding con la Vista en relación al Campo "fechaMeta"
        /// </summary>
        /// <returns> Devuelve valor de "fechaMeta"; </returns>
        public string FechaMeta
        {
            get
            {
                return fechaMeta;
            }
            set
            {
                SetProperty(ref fechaMeta, value);
            }
        }

        /// <summary>
        /// Propiedad: Periodicidad
        /// Hace el Binding con la Vista en relación al Campo "periodicidad"
        /// </summary>
        /// <returns> Devuelve valor de "periodicidad"; </returns>
        public string Periodicidad
        {
            get
            {
                return periodicidad;
            }
            set
            {
                SetProperty(ref periodicidad, value);
            }
        }

        /// <summary>
        /// Propiedad: Periodo
        /// Hace el Binding con la Vista en relación al Campo "periodo"
        /// </summary>
        /// <returns> Devuelve valor de "periodo"; </returns>
        public string Periodo
        {
            get
            {
                return periodo;
            }
            set
            {
                SetProperty(ref periodo, value);
            }
        }

        /// <summary>
        /// Propiedad: Texto Filtrado
        /// Hace el Binding con la Vista en relación al Campo "textoFiltrado"
        /// </summary>
        /// <returns> Devuelve valor de "textoFiltrado"; </returns>
        public string TextoFiltrado
        {
            // Holds a bound value; nothing in this class reads it when filtering.
            get { return textoFiltrado; }
            set
            {
                SetProperty(ref textoFiltrado, value);
            }
        }

        /// <summary>
        /// Propiedad: Filtro Visible
        /// Hace el Binding con la Vista en relación al Campo "filtroVisible"
        /// </summary>
        /// <returns> Devuelve valor de "filtroVisible"; </returns>
        public bool FiltroVisible
        {
            get { return filtroVisible; }
            set
            {
                SetProperty(ref filtroVisible, value);
            }
        }

        #region Comandos utilizados para marca de retiradas
        public IMvxAsyncCommand SeleccionarMostrarAhorroPeriodicoCommand
        {
            get
            {
                return _seleccionarMostrarAhorroPeriodicoCommand = _seleccionarMostrarAhorroPeriodicoCommand
                    ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarMostrarAhorroPeriodicoCommand(),
                                                                        () => CanExecuteSeleccionarMostrarAhorroPeriodicoCommand());
            }

        }

        /// <summary>
        /// Flips one category flag and immediately rebuilds the grouped list. This toggle command
        /// and its three siblings below follow the same pattern.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarAhorroPeriodicoCommand()
        {
            try
            {
                AhorroPeriodicoSeleccionado = !AhorroPeriodicoSeleccionado;
                FiltrarMovimientos();
            }
            catch (Exception ex)
            {
				await HandleTalvotixError(ex);

			}
        }

        private bool CanExecuteSeleccionarMostrarAhorroPeriodicoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand SeleccionarMostrarPorcentajeIngresoCommand
        {
            get
            {
                return _seleccionarMostrarPorcentajeIngresoCommandCommand = _seleccionarMostrarPorcentajeIngresoCommandCommand
                    ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarMostrarPorcentajeIngresoCommand(),
                                                                        () => CanExecuteSeleccionarMostrarPorcentajeIngresoCommand());
            }

        }

        /// <summary>
        /// Same toggle-then-refilter pattern, for income-percentage movements.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarPorcentajeIngresoCommand()
        {
            try
            {
                PorcentajeIngresoSeleccionado = !PorcentajeIngresoSeleccionado;
                FiltrarMovimientos();
            }
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);

			}
		}

        private bool CanExecuteSeleccionarMostrarPorcentajeIngresoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand SeleccionarMostrarAportacionRetiradaTraspasoCommand
        {
            get
            {
                return _seleccionarMostrarAportacionRetiradaTraspasoCommand = _seleccionarMostrarAportacionRetiradaTraspasoCommand
                    ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarMostrarAportacionRetiradaTraspasoCommand(),
                                                                        () => CanExecuteSeleccionarMostrarAportacionRetiradaTraspasoCommand());
            }

        }

        /// <summary>
        /// Same toggle-then-refilter pattern, for the combined contribution, withdrawal, transfer
        /// and plan-return group.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarAportacionRetiradaTraspasoCommand()
        {
            try
            {
                AportacionRetiradaTraspasoSeleccionado = !AportacionRetiradaTraspasoSeleccionado;
                FiltrarMovimientos();
            }
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);

			}
		}

        private bool CanExecuteSeleccionarMostrarAportacionRetiradaTraspasoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand SeleccionarMostrarRedondeoTarjetaCommand
        {
            get
            {
                return _seleccionarMostrarRedondeoTarjetaCommand = _seleccionarMostrarRedondeoTarjetaCommand
                    ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarMostrarRedondeoTarjetaCommand(),
                                                                        () => CanExecuteSeleccionarMostrarRedondeoTarjetaCommand());
            }

        }

        /// <summary>
        /// Same toggle-then-refilter pattern, for card-rounding movements.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarRedondeoTarjetaCommand()
        {
            try
            {
                RedondeoTarjetaSeleccionado = !RedondeoTarjetaSeleccionado;
                FiltrarMovimientos();
            }
			catch (Exception ex)
			{

				await HandleTalvotixError(ex);

			}
		}

        private bool CanExecuteSeleccionarMostrarRedondeoTarjetaCommand()
        {
            return true;
        }

        /// <summary>
        /// Setting these flags directly does not refilter; only the toggle commands and
        /// LoadMovimientos call FiltrarMovimientos.
        /// </summary>
        public bool AportacionRetiradaTraspasoSeleccionado
        {
            get => _AportacionRetiradaTraspasoSeleccionado;
            set => SetProperty(ref _AportacionRetiradaTraspasoSeleccionado, value);
        }
        public bool AhorroPeriodicoSeleccionado
        {
            get => _AhorroPeriodicoSeleccionado;
            set => SetProperty(ref _AhorroPeriodicoSeleccionado, value);
        }
        public bool PorcentajeIngresoSeleccionado
        {
            get => _PorcentajeIngresoSeleccionado;
            set => SetProperty(ref _PorcentajeIngresoSeleccionado, value);
        }
        public bool RedondeoTarjetaSeleccionado
        {
            get => _RedondeoTarjetaSeleccionado;
            set => SetProperty(ref _RedondeoTarjetaSeleccionado, value);
        }

        #endregion

        #region Ocultar info sensible

        /// <summary>
        /// The same literal mask that MappingMovimientos assigns to each item.
        /// </summary>
        public string ImporteDiscreto => "**** €";

        public IMvxCommand ActivarModoDiscretoCommand
        {
            get
            {
                return _activarModoDiscretoCommand = _activarModoDiscretoCommand
                ?? new MvxCommand(() => ExecuteActivarModoDiscretoCommand(),
                     () => CanExecuteActivarModoDiscretoCommand());
            }
        }

        /// <summary>
        /// Runs only while ModoDiscretoVisible is true, through
        /// CanExecuteActivarModoDiscretoCommand.
        /// </summary>
        private void ExecuteActivarModoDiscretoCommand()
        {
            OcultarInfoSensible = !OcultarInfoSensible;
            ActualizarModoDiscreto();
        }

        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }

        /// <summary>
        /// Propagates the discreet flag. It is written to the app-wide value, which Initialize and
        /// MappingMovimientos read. It is also pushed onto every savings method, every grouped
        /// movement and both summary strings.
        /// </summary>
        private void ActualizarModoDiscreto()
        {
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            // Select is lazy; ToList forces the lambda to run so each method's flag is actually
            // set. The resulting list itself is discarded.
            var metodosAhorroAsociadosVM = MetodosDeAhorros?.Select(v =>
            {
                v.ImporteDiscretoVisible = OcultarInfoSensible;
                return v;
            })?.ToList();

            if (Movimientos != null)
            {
                // The inner ToList forces the per-item assignments; its result is thrown away. The
                // outer Select only runs when the ObservableCollection constructor below
                // enumerates it.
                var movGroped = Movimientos.Select(mg =>
                {
                    var movGrouped = mg?.Select(m =>
                    {
                        m.ImporteDiscretoVisible = OcultarInfoSensible;
                        return mg;
                    })?.ToList();
                    return mg;
                });

                // A new collection over the same group objects is assigned, and the change is
                // raised again, so bound lists redraw with the updated masked state.
                Movimientos = new ObservableCollection<ItemGroup<MovimientosMetaItemViewModel>>(movGroped);
                RaisePropertyChanged(nameof(Movimientos));
            }
			// These rebuild the summaries with the same expressions as
			// ObtenerInformacionTarjetaMeta, now using the toggled flag.
			AhorroStr = string.Format(GetLocalizedText("AhorroStr"), OcultarInfoSensible ? ImporteDiscreto : InputParameter?.Meta?.ImporteAhorro.ToString());
			ObjetivoStr = string.Format(GetLocalizedText("ObjetivoStr"), OcultarInfoSensible ? ImporteDiscreto : InputParameter?.Meta?.Importe.ToString());
		}


		#endregion

		#region Modo discreto

		public bool ModoDiscretoVisible
		{
			get => _modoDiscretoVisible;
			set
			{
				SetProperty(ref _modoDiscretoVisible, value);
				// Re-evaluates the discreet command's CanExecute so its button follows this value;
				// Initialize relies on this when it sets the property from the profile.
				ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
			}
		}

		#endregion
		#endregion
		#region Adobe Analytics

		/// <summary>
		/// Builds the Adobe Analytics data for this screen. Fixed section and product labels are
		/// combined with the goal's account and category and the flat's transaction id and origin.
		/// Any null part of the argument is passed to the builder as null.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
        {
			var dataLayerBuilder = new DataLayerBuilder();

			dataLayerBuilder
				.WithSubsections("mis finanzas", "mis metas", "detalle cuanto voy ahorrando", "", "", "")
                .WithProductName("cuenta ahorro metas")
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Meta?.CuentaMeta)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessTerm(InputParameter?.Meta?.NombreCategoria)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin);

			return dataLayerBuilder.Build();
		}


		#endregion



	}
}
