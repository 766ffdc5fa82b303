/*
 * Drives a screen for one finance category: a chart of its income or spending over a four-period
 * window, and below it that category's movements for the selected month or year, grouped by day.
 * Initialize copies the navigation arguments into a shared state object. ViewAppearing then nudges
 * the selected date away from the oldest allowed period, builds the chart, restores the selection
 * and loads the movements. Chart taps, single-step arrows and page jumps each rewrite
 * _currentState.FechaSeleccionada, rebuild the chart only when its window has to move, then
 * refresh the total and reload the movements. The window bounds live in fechaInicioGrafica and
 * fechaFinGrafica, which each chart build resets.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class MisFinanzasDetalleCategoriaConMovimientosViewModel : BaseViewModel<MisFinanzasDetalleCategoriaConMovimientosViewModelArgs>
	{
		private const int SALTOSPORPAGINA = 3;
		private readonly IPFMFinanzasManager _finanzasManager;
		private readonly IProductsManager _productsManager;
		private readonly IEventoManager _eventoManager;
		/// <summary>
		/// Single mutable state shared by every command: selected date, periodicity, series type,
		/// category and subcategory flag. Commands change it first and then rebuild the chart and
		/// movements from it.
		/// </summary>
		private readonly MisFinanzasDetalleCategoriaConMovimientosCurrentState _currentState;
		private readonly IFormatProvider _formatProvider;
		/// <summary>
		/// Bounds of the chart window currently shown. The start is always three periods before the
		/// end, so the chart covers four periods. The arrows and page commands compare against
		/// these bounds.
		/// </summary>
		private DateTime fechaInicioGrafica;
		private DateTime fechaFinGrafica;
		public MisFinanzasDetalleCategoriaConMovimientosViewModel(IPFMFinanzasManager finanzasManager, IProductsManager productsManager, IEventoManager eventoManager, ILocalizationService localizationService)
		{
			// This culture is used only to build the day headers of the movement groups, so the
			// month abbreviations follow the user's language.
			_formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
			_finanzasManager = finanzasManager;
			_productsManager = productsManager;
			// These defaults (monthly, today, expenses) only cover the time before Initialize.
			// InitCurrentState then overwrites them with the navigation arguments.
			_currentState = new MisFinanzasDetalleCategoriaConMovimientosCurrentState()
			{
				Periodicidad = new PeriodicidadFinanzas(TipoPeriodicidad.Mensual),
				FechaSeleccionada = DateTime.Today,
				TipoSerie = MisFinanzasTipoSerieEnum.Gastos
			};
			_eventoManager = eventoManager;
		}

		public override void Prepare(MisFinanzasDetalleCategoriaConMovimientosViewModelArgs args)
		{
			base.Prepare(args);
		}
		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				IsBusy = true;

				Title = GetLocalizedText("Title");

				// A missing global preference counts as "show amounts".
				OcultarInfoSensible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false;

				// This must run before ViewAppearing, which reads _currentState and expects it to
				// hold the caller's date, category and series.
				InitCurrentState(this.InputParameter);
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		public override async void ViewAppearing()
		{
			base.ViewAppearing();

			try
			{
				IsBusy = true;

				IsExcluido = (this.InputParameter?.IsExcluido).Value;
				// The series type decides the chart title, the total label and which chart series
				// the total is read from.
				TipoSerie = _currentState.TipoSerie;
				EsIngreso = TipoSerie == MisFinanzasTipoSerieEnum.Ingresos;
				Categoria = GetNombreCategoriaOrDefault(_currentState.CategoriaId);
				CategoriaId = _currentState.CategoriaId;

				switch (TipoSerie)
				{
					case MisFinanzasTipoSerieEnum.Ingresos:
						TituloGrafica = GetLocalizedSharedText("Ingresos");
						break;
					case MisFinanzasTipoSerieEnum.Gastos:
						TituloGrafica = GetLocalizedSharedText("Gastos");
						break;
					case MisFinanzasTipoSerieEnum.Excluidos:
						// Excluded categories use the category name as the chart title. Any series
						// type not listed here keeps the previous title.
						TituloGrafica = Categoria;
						break;
				}

				var periodo = this.InputParameter.Periodicidad.TipoPeriodicidad;
				// This call can move _currentState.FechaSeleccionada forward so that the chart
				// window does not start before the oldest allowed period. It returns how many
				// periods it moved.
				int saltosPeriodoAtras = GetInicioFechaMinimaGrafica(periodo);

				// The chart is built with the shifted date as its end, so the four-period window
				// stays inside the allowed range.
				await InitInformeFinanzas(_currentState);

				// The date is moved back by the same count, so the period the user chose is the
				// one highlighted and used for movements, even though the chart ends later.
				if (saltosPeriodoAtras > 0)
				{
					if (periodo == TipoPeriodicidad.Mensual)
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddMonths(-saltosPeriodoAtras);
					else if (periodo == TipoPeriodicidad.Anual)
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddYears(-saltosPeriodoAtras);
				}
				InformeFinanzas.SetFechaSeleccionada(_currentState.FechaSeleccionada);
				await InitMovimientos();
				// Not awaited, so the screen does not wait for the audit event.
				_eventoManager.RegistrarEvento(EventoAuditoriaEnum.MFVerDetalleCategoria).LogExceptions();

				this.ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
				this.OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
				// This runs after the movements are loaded, so the hide-amounts flag reaches the
				// new items as well as the total.
				this.ActualizarModoDiscreto();
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Returns how far the selected date was moved forward, and mutates _currentState as a side
		/// effect. Quarterly periodicity, and any other value not listed, returns 0 and leaves the
		/// date alone.
		/// </summary>
		private int GetInicioFechaMinimaGrafica(TipoPeriodicidad tipoPeriodicidad)
		{
			var _finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();

			int saltosPeriodo = 0;
			// Oldest period the chart may show: now minus the configured number of years, plus one
			// month.
			DateTime inicioFechaMinimaGrafica = (DateTime.Now.AddYears(-1 * _finanzasManager.GetNumerosAniosMostrarGrafica())).AddMonths(1);

			// Saltos para no mostrar contra el pasado 
			// -> Periodicidad mes: desplazaremos la fecha máxima al primer período disponible (fin gráfica) cuando no todos los meses de la gráfica están habilitados
			// -> Periodicidad trimestre: No hay saltos porque no mostramos el trimestre actual. El máximo es el anterior.
			// -> Periodicidad año: desplazaremos la fecha máxima al primer período disponible (fin gráfica) cuando no todos los años de la gráfica están habilitados
			switch (tipoPeriodicidad)
			{
				case TipoPeriodicidad.Mensual:
					// Whole-month distance between the selected date and that minimum; the day of
					// the month is ignored.
					int mesesDesdeInicio = (_currentState.FechaSeleccionada.Year - inicioFechaMinimaGrafica.Year) * 12 + _currentState.FechaSeleccionada.Month - inicioFechaMinimaGrafica.Month;
					if (mesesDesdeInicio == 0)
					{
						// The selected month is the minimum itself. Moving it forward 3 makes the
						// four-month window (selected minus 3 up to selected) start exactly at the
						// minimum. With a distance of 1 the shift is 2 and with 2 it is 1, so each
						// case lands 3 months after the minimum. A distance of 3 or more needs no
						// shift.
						saltosPeriodo = 3;
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddMonths(saltosPeriodo);
					}
					else if (mesesDesdeInicio == 1)
					{
						saltosPeriodo = 2;
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddMonths(saltosPeriodo);
					}
					else if (mesesDesdeInicio == 2)
					{
						saltosPeriodo = 1;
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddMonths(saltosPeriodo);
					}
					break;
				case TipoPeriodicidad.Anual:
					// Yearly works the same way but compares only years and shifts by at most 2.
					if (_currentState.FechaSeleccionada.Year == inicioFechaMinimaGrafica.Year)
					{
						saltosPeriodo = 2;
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddYears(saltosPeriodo);
					}
					else if (_currentState.FechaSeleccionada.Year == inicioFechaMinimaGrafica.Year + 1)
					{
						saltosPeriodo = 1;
						_currentState.FechaSeleccionada = _currentState.FechaSeleccionada.AddYears(saltosPeriodo);
					}
					break;
			}

			return saltosPeriodo;

		}
		/// <summary>
		/// Copies the navigation arguments into the shared state. No other method reads args
		/// directly for these values, except ViewAppearing for IsExcluido and the periodicity.
		/// </summary>
		private void InitCurrentState(MisFinanzasDetalleCategoriaConMovimientosViewModelArgs args)
		{
			_currentState.Periodicidad = args.Periodicidad;
			_currentState.TipoSerie = args.TipoSerie;
			_currentState.FechaSeleccionada = args.FechaSeleccionada;
			_currentState.CategoriaId = args.CategoriaId;
			_currentState.IncluirSubcategorias = args.IncluirSubcategorias;
		}
		/// <summary>
		/// Builds a display name from the user's cached category list. A subcategory gets its
		/// parent's name in front, so child "B" under parent "A" becomes "A / B". An unknown id
		/// returns defaultValue, which is null unless given.
		/// </summary>
		private string GetNombreCategoriaOrDefault(int categoriaId, string defaultValue = null)
		{
			string nombreCategoria = defaultValue;
			var catNode = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == categoriaId);
			if (catNode != null)
			{
				nombreCategoria = catNode.Nombre;
				if (catNode.IdCategoriaPadre.HasValue)
				{
					var catPadre = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == catNode.IdCategoriaPadre.Value);
					if (catPadre != null)
						nombreCategoria = catPadre.Nombre + " / " + nombreCategoria;
				}
			}
			return nombreCategoria;
		}
		/// <summary>
		/// Builds the first chart for the window that ends at the selected date. When called from
		/// ViewAppearing, args is the same object as _currentState.
		/// </summary>
		private async Task InitInformeFinanzas(MisFinanzasDetalleCategoriaConMovimientosCurrentState args)
		{
			try
			{
				// Fecha fin y fecha inicio para la grafica
				fechaFinGrafica = _currentState.FechaSeleccionada;

				// The window start is three periods back. For monthly with an end at month 6, the
				// start is month 3, which gives four bars.
				fechaInicioGrafica = _finanzasManager.AddPeriodToDate(_currentState.FechaSeleccionada, _currentState.Periodicidad.TipoPeriodicidad, -3);

				var response = await _finanzasManager.GetIngresosGastos(args.CategoriaId, _currentState.FechaSeleccionada);

				InformeFinanzasViewModel vm = null;
				// A response that reports errors becomes an error chart and skips the total
				// refresh. A null response goes to the normal branch.
				if (response != null && response.HasErrors)
				{
					vm = InformeFinanzasViewModel.CreateWithError(response.ErrorString);
					vm.Titulo = GetNombreCategoriaOrDefault(args.CategoriaId);
					InformeFinanzas = vm;
				}
				else
				{
					if (args.TipoSerie == MisFinanzasTipoSerieEnum.Excluidos)
					{
						vm = InformeFinanzasViewModel.CreateFromResponseCategoriaExcluidos(response, args.Periodicidad);
					}
					else
					{
						vm = InformeFinanzasViewModel.CreateFromResponse(response, args.Periodicidad);
					}

					vm.Titulo = GetNombreCategoriaOrDefault(args.CategoriaId);
					// The cast holds because the property getter always creates an
					// MvxCommand<ChartDataPointPfm>. Tapping a bar then runs
					// ExecuteSeleccionarValorInformeIngresosGastosCommand.
					vm.SeleccionarValorCommand = (MvxCommand<ChartDataPointPfm>)SeleccionarValorInformeIngresosGastosCommand;
					InformeFinanzas = vm;
					// This must come after InformeFinanzas is assigned, because the total is read
					// from the new chart's series.
					RefreshTotalIngresoGastoSeleccionado();
				}
			}
			catch (Exception ex)
			{
				// Any exception also ends as an error chart titled with the category, so the
				// screen still shows something instead of failing.
				var vm = InformeFinanzasViewModel.CreateWithError(ex);
				vm.Titulo = GetNombreCategoriaOrDefault(args.CategoriaId);
				InformeFinanzas = vm;
			}
		}
		/// <summary>
		/// Kept as a separate step so ViewAppearing reads as chart first, then movements.
		/// </summary>
		private async Task InitMovimientos()
		{
			await ReloadTransacciones();
		}


		#region Properties

		private MisFinanzasTipoSerieEnum _tipoSerie;
		public MisFinanzasTipoSerieEnum TipoSerie
		{
			get { return _tipoSerie; }
			private set { SetProperty(ref _tipoSerie, value); }
		}
		private bool _esIngreso;
		public bool EsIngreso
		{
			get { return _esIngreso; }
			private set { SetProperty(ref _esIngreso, value); }
		}

		private int _categoriaId;
		public int CategoriaId
		{
			get { return _categoriaId; }
			private set { SetProperty(ref _categoriaId, value); }
		}
		private string _categoria;
		public string Categoria
		{
			get { return _categoria; }
			private set { SetProperty(ref _categoria, value); }
		}
		private string _tituloGrafica;
		public string TituloGrafica
		{
			get { return _tituloGrafica; }
			private set { SetProperty(ref _tituloGrafica, value); }
		}

		private InformeFinanzasViewModel _informeFinanzas;
		public InformeFinanzasViewModel InformeFinanzas
		{
			get { return _informeFinanzas; }
			private set { SetProperty(ref _informeFinanzas, value); }
		}

		private string _totalSeleccionadoLabel;
		public string TotalSeleccionadoLabel
		{
			get { return _totalSeleccionadoLabel; }
			private set { SetProperty(ref _totalSeleccionadoLabel, value); }
		}
		private string _totalSeleccionado;
		public string TotalSeleccionado
		{
			get { return _totalSeleccionado; }
			private set { SetProperty(ref _totalSeleccionado, value); }
		}

		private IEnumerable<ItemGroup<MovimientoViewModel>> _transacciones;
		public IEnumerable<ItemGroup<MovimientoViewModel>> Transacciones
		{
			get { return _transacciones; }
			set { SetProperty(ref _transacciones, value); }
		}

		#region Selección Gráfica de Ingresos Gastos
		private IMvxCommand _seleccionarValorInformeIngresosGastos;
		public IMvxCommand SeleccionarValorInformeIngresosGastosCommand
		{
			get
			{
				// Created once and cached. The same instance is handed to each new chart, so
				// rebuilding the chart keeps a single command.
				return _seleccionarValorInformeIngresosGastos ?? (_seleccionarValorInformeIngresosGastos = new MvxCommand<ChartDataPointPfm>(async (datapoint) => await ExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint), (datapoint) => CanExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint)));
			}
		}
		/// <summary>
		/// A tap only changes the selected period inside the current window. The chart is not
		/// rebuilt, only re-highlighted, and the total and movements are reloaded.
		/// </summary>
		private async Task ExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
		{
			try
			{
				IsBusy = true;

				_currentState.FechaSeleccionada = datapoint.Date;
				InformeFinanzas.SetFechaSeleccionada(_currentState.FechaSeleccionada);

				RefreshTotalIngresoGastoSeleccionado();

				await ReloadTransacciones();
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
		private bool CanExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
		{
			return datapoint != null;
		}
		#endregion

		private IMvxCommand _seleccionarTransaccion;
		public IMvxCommand SeleccionarTransaccionCommand
		{
			get
			{
				// Takes object because the list binding passes the tapped item untyped. Anything
				// that is not a MovimientoViewModel becomes null and fails the can-execute check.
				return _seleccionarTransaccion ?? (_seleccionarTransaccion = new MvxCommand<object>(async (mov) => await ExecuteSeleccionarTransaccionCommand(mov as MovimientoViewModel), (mov) => CanExecuteSeleccionarTransaccionCommand(mov as MovimientoViewModel)));
			}
		}

		/// <summary>
		/// Holds the tapped item so ShowDetalleMovimiento and ShowDetalleTransaccion can read its
		/// associated product number. It must be set before either one runs.
		/// </summary>
		private MovimientoViewModel movimientomodel { get; set; }
		private async Task ExecuteSeleccionarTransaccionCommand(MovimientoViewModel mov)
		{
			try
			{
				IsBusy = true;
				movimientomodel = mov;

				Movimiento detalleMovimiento = null;
				string movimientoPfmId = null;

				// The lookup always uses TalvotixPfmId, which the can-execute check requires.
				detalleMovimiento = await _productsManager.GetMovimientoFakeTalvotixPfmById(mov.TalvotixPfmId);
				movimientoPfmId = mov.TalvotixPfmId;

				// El detalle tiene transacciones Resto?
				// SI => es un Movimiento, NO => es una Transacción
				if (detalleMovimiento.PFMRestoTransacciones.Any())

					await ShowDetalleMovimiento(detalleMovimiento, movimientoPfmId);
				else
					await ShowDetalleTransaccion(detalleMovimiento, movimientoPfmId);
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
		/// Used when the detail carries remaining transactions, so the target screen gets the whole
		/// movement with no transaction id.
		/// </summary>
		private async Task ShowDetalleMovimiento(Movimiento movimiento, string pfmId)
		{
			var args = new PfmDetalleMovimientoViewModelArgs
			{
				Movimiento = movimiento,
				NumeroOperacion = null,
				MovimientoPfmId = pfmId,
				NumeroCuenta = movimientomodel.NumeroProductoAsociado,
			};
			await _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(args);
		}
		/// <summary>
		/// Used for a single transaction. It passes the principal transaction's id along with the
		/// movement.
		/// </summary>
		private async Task ShowDetalleTransaccion(Movimiento movimiento, string pfmId)
		{
			var args = new PfmDetalleTransaccionViewModelArgs
			{
				NumeroOperacion = null,
				MovimientoPfmId = pfmId,
				Movimiento = movimiento,
				TransaccionId = movimiento.PFMTransaccionPrincipal.Id,
				NumeroCuenta = movimientomodel.NumeroProductoAsociado
			};
			await _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(args);
		}

		private bool CanExecuteSeleccionarTransaccionCommand(MovimientoViewModel mov)
		{
			// Requires a non-empty PFM id because the detail lookup is keyed only on it.
			return mov != null && !string.IsNullOrEmpty(mov.TalvotixPfmId);
		}

		private bool mostrarMenuVisible;
		public bool MostrarMenuVisible
		{
			get { return mostrarMenuVisible; }
			set { SetProperty(ref mostrarMenuVisible, value); }
		}
		private IMvxAsyncCommand _mostrarMenuCommand;
		public IMvxAsyncCommand MostrarMenuCommand
		{
			get
			{
				// The final false stops the command from running again while a previous run is
				// still awaiting.
				return _mostrarMenuCommand ?? (_mostrarMenuCommand = new MvxAsyncCommand(async () => await ExecuteMostrarMenuCommand(), () => CanExecuteMostrarMenuCommand(), false));
			}
		}
		/// <summary>
		/// Toggles the menu and always hides it four seconds later, whatever the toggle did. A
		/// second tap during the wait is blocked by the non-concurrent command.
		/// </summary>
		private async Task ExecuteMostrarMenuCommand()
		{
			try
			{
				MostrarMenuVisible = !MostrarMenuVisible;
				await Task.Delay(4000);
				MostrarMenuVisible = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		private bool CanExecuteMostrarMenuCommand()
		{
			return true;
		}

		private IMvxCommand mvxCommand;
		public IMvxCommand CompararIngresosGastosCommand
		{
			get
			{
				return mvxCommand ?? (mvxCommand = new MvxCommand(async () => await ExecuteCompararIngresosGastosCommand(), () => CanExecuteCompararIngresosGastosCommand()));
			}
		}
		/// <summary>
		/// Opens the comparison selector with the current category, periodicity and series type, so
		/// the comparison starts from what this screen shows.
		/// </summary>
		private async Task ExecuteCompararIngresosGastosCommand()
		{
			try
			{
				MisFinanzasComparativaSelectorViewModelArgs args = new MisFinanzasComparativaSelectorViewModelArgs()
				{
					CategoriaSeleccionada = _currentState.CategoriaId,
					Periodicidad = _currentState.Periodicidad,
					TipoSerie = _currentState.TipoSerie
				};
				await _navigationService.Navigate<MisFinanzasComparativaSelectorViewModel, MisFinanzasComparativaSelectorViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		private bool CanExecuteCompararIngresosGastosCommand()
		{
			return true;
		}

		/// <summary>
		/// Rebuilds the chart so its window ends at fechaFin. Unlike InitInformeFinanzas, it
		/// re-highlights the selection and recomputes all four arrow flags itself, but leaves the
		/// total to the caller.
		/// </summary>
		private async Task ReloadInformeFinanzas(DateTime fechaFin)
		{
			try
			{
				fechaFinGrafica = fechaFin;

				// The new window is fechaFin minus 3 periods up to fechaFin.
				fechaInicioGrafica = _finanzasManager.AddPeriodToDate(fechaFin, _currentState.Periodicidad.TipoPeriodicidad, -3);

				var response = await _finanzasManager.GetIngresosGastos(_currentState.CategoriaId, fechaFin);

				InformeFinanzasViewModel vm = null;
				if (response != null && response.HasErrors)
				{
					vm = InformeFinanzasViewModel.CreateWithError(response.ErrorString);
					vm.Titulo = GetNombreCategoriaOrDefault(_currentState.CategoriaId);
					InformeFinanzas = vm;
				}
				else
				{
					if (_currentState.TipoSerie == MisFinanzasTipoSerieEnum.Excluidos)
					{
						vm = InformeFinanzasViewModel.CreateFromResponseCategoriaExcluidos(response, _currentState.Periodicidad);
					}
					else
					{
						vm = InformeFinanzasViewModel.CreateFromResponse(response, _currentState.Periodicidad);
					}

					vm.Titulo = GetNombreCategoriaOrDefault(_currentState.CategoriaId);
					vm.SeleccionarValorCommand = (MvxCommand<ChartDataPointPfm>)SeleccionarValorInformeIngresosGastosCommand;
					InformeFinanzas = vm;
				}
				InformeFinanzas.SetFechaSeleccionada(_currentState.FechaSeleccionada);

				LeftArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, -1);
				RightArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, 1);

				// Double arrows test one period beyond the window edges, so they show only when a
				// further page exists on that side.
				LeftDoubleArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(fechaInicioGrafica, -1);
				RightDoubleArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(fechaFinGrafica, 1);
			}
			catch (Exception ex)
			{
				var vm = InformeFinanzasViewModel.CreateWithError(ex);
				vm.Titulo = GetNombreCategoriaOrDefault(_currentState.CategoriaId);
				InformeFinanzas = vm;
			}
			finally
			{
				// Clears the busy flag even though the commands that call this method also clear
				// it in their own finally.
				IsBusy = false;
			}
		}

		#region Navegación de movimientos/transacciones
		private IMvxCommand _cambiarPeriodoCommand;
		public IMvxCommand CambiarPeriodoCommand
		{
			get
			{
				return _cambiarPeriodoCommand ?? (_cambiarPeriodoCommand = new MvxCommand<int>(async (direction) => await ExecuteCambiarPeriodoCommand(direction), (direction) => CanExecuteCambiarPeriodoCommand(direction)));
			}
		}
		/// <summary>
		/// Moves the selection one period in the given direction (-1 or 1). When the new date
		/// leaves the window, the chart slides by one period: stepping right past the end at month
		/// 6 rebuilds with end 7, so the window becomes months 4 to 7.
		/// </summary>
		private async Task ExecuteCambiarPeriodoCommand(int direction)
		{
			try
			{
				IsBusy = true;
				var nuevaFecha = _finanzasManager.CambiarPeriodo(_currentState.FechaSeleccionada, direction);
				_currentState.FechaSeleccionada = nuevaFecha;

				if (nuevaFecha < fechaInicioGrafica || nuevaFecha > fechaFinGrafica)
				{
					var fechaGrafica = _finanzasManager.AddPeriodToDate(fechaFinGrafica, _currentState.Periodicidad.TipoPeriodicidad, direction);
					await ReloadInformeFinanzas(fechaGrafica);
				}

				// The total and the highlight are refreshed after a possible chart rebuild, so
				// they read the chart that is now current.
				RefreshTotalIngresoGastoSeleccionado();

				InformeFinanzas.SetFechaSeleccionada(_currentState.FechaSeleccionada);

				await ReloadTransacciones();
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
		private bool CanExecuteCambiarPeriodoCommand(int direction)
		{
			// The same manager check also drives the single-arrow visibility flags.
			return _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, direction);
		}

		private IMvxAsyncCommand _irPeriodoAnteriorCommand;
		public IMvxAsyncCommand IrPeriodoAnteriorCommand
		{
			get
			{
				return _irPeriodoAnteriorCommand ?? (_irPeriodoAnteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPeriodoAnteriorCommand(), () => CanExecuteIrPeriodoAnteriorCommand(), false));
			}
		}
		private async Task ExecuteIrPeriodoAnteriorCommand()
		{
			try
			{
				await ExecuteCambiarPeriodoCommand(-1);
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
		private bool CanExecuteIrPeriodoAnteriorCommand()
		{
			return true;
		}

		private IMvxAsyncCommand _irPeriodoPosteriorCommand;
		public IMvxAsyncCommand IrPeriodoPosteriorCommand
		{
			get
			{
				return _irPeriodoPosteriorCommand ?? (_irPeriodoPosteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPeriodoPosteriorCommand(), () => CanExecuteIrPeriodoPosteriorCommand(), false));
			}
		}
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
			finally
			{
				IsBusy = false;
			}
		}
		private bool CanExecuteIrPeriodoPosteriorCommand()
		{
			return true;
		}

		private bool _leftArrowVisibility;
		public bool LeftArrowVisibility
		{
			get { return _leftArrowVisibility; }
			private set { SetProperty(ref _leftArrowVisibility, value); }
		}
		private bool _rightArrowVisibility;
		public bool RightArrowVisibility
		{
			get { return _rightArrowVisibility; }
			private set { SetProperty(ref _rightArrowVisibility, value); }
		}
		#endregion

		#region Navegación Tira Meses/Años
		private IMvxCommand _AdelantarPaginaCommand;
		public IMvxCommand AdelantarPaginaCommand
		{
			get
			{
				return _AdelantarPaginaCommand ?? (_AdelantarPaginaCommand = new MvxCommand<int>(async (direction) => await ExecuteAdelantarPaginaCommand(direction), (direction) => CanExecuteAdelantarPaginaCommand(direction)));
			}
		}
		/// <summary>
		/// Pages forward to a window that ends up to direction periods after the current end, but
		/// never in the future. With 4, the offsets 4, 3, 2, and so on are tried in turn until the
		/// resulting date is not after now.
		/// </summary>
		private async Task ExecuteAdelantarPaginaCommand(int direction)
		{
			try
			{
				IsBusy = true;

				int saltosPeriodo = direction;
				var fecha = fechaFinGrafica;

				do
				{
					// The offset is taken before the decrement, so the first attempt uses the full
					// direction.
					fecha = _finanzasManager.AddPeriodToDate(fechaFinGrafica, _currentState.Periodicidad.TipoPeriodicidad, saltosPeriodo--);
				}
				while (fecha > DateTime.Now);

				// The selection becomes the new window end, so after paging the newest period of
				// the page is selected.
				_currentState.FechaSeleccionada = fecha;

				await ReloadInformeFinanzas(fecha);

				RefreshTotalIngresoGastoSeleccionado();

				InformeFinanzas.SetFechaSeleccionada(_currentState.FechaSeleccionada);

				await ReloadTransacciones();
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
		/// Depends on a flag that only changes when the total or chart is refreshed.
		/// </summary>
		private bool CanExecuteAdelantarPaginaCommand(int direction)
		{
			return RightDoubleArrowVisibility;
		}

		private IMvxCommand _AtrasarPaginaCommand;
		public IMvxCommand AtrasarPaginaCommand
		{
			get
			{
				return _AtrasarPaginaCommand ?? (_AtrasarPaginaCommand = new MvxCommand<int>(async (direction) => await ExecuteAtrasarPaginaCommand(direction), (direction) => CanExecuteAtrasarPaginaCommand(direction)));
			}
		}
		/// <summary>
		/// Pages backward. With direction -4, the offsets -4, -3, and so on from the window start
		/// are tried until the date is no older than now minus the configured years.
		/// </summary>
		private async Task ExecuteAtrasarPaginaCommand(int direction)
		{
			try
			{
				IsBusy = true;

				int saltosPeriodo = direction;
				var fecha = fechaInicioGrafica;

				int numerosAniosMostrarGrafica = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();

				do
				{
					fecha = _finanzasManager.AddPeriodToDate(fechaInicioGrafica, _currentState.Periodicidad.TipoPeriodicidad, saltosPeriodo++);
				}
				while (fecha < DateTime.Now.AddYears(-numerosAniosMostrarGrafica));

				// Moves forward -direction-1 periods from the page start, which is 3 for direction
				// -4. The selection therefore lands on the last period of the new four-period
				// page: if the first try succeeded, that is one period before the old window
				// start.
				_currentState.FechaSeleccionada = _finanzasManager.AddPeriodToDate(fecha, _currentState.Periodicidad.TipoPeriodicidad, -direction - 1);

				// Rebuilding with the selection as the end makes the chart show exactly that page.
				await ReloadInformeFinanzas(_currentState.FechaSeleccionada);

				RefreshTotalIngresoGastoSeleccionado();

				InformeFinanzas.SetFechaSeleccionada(_currentState.FechaSeleccionada);

				await ReloadTransacciones();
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
		private bool CanExecuteAtrasarPaginaCommand(int direction)
		{
			return LeftDoubleArrowVisibility;
		}

		private IMvxAsyncCommand _IrPaginaAnteriorCommand;
		public IMvxAsyncCommand IrPaginaAnteriorCommand
		{
			get
			{
				return _IrPaginaAnteriorCommand ?? (_IrPaginaAnteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPaginaAnteriorCommand(), () => CanExecuteIrPaginaAnteriorCommand(), false));
			}
		}
		private async Task ExecuteIrPaginaAnteriorCommand()
		{
			try
			{
				// Direction -4 makes the new page end right before the current window, as worked
				// out in ExecuteAtrasarPaginaCommand.
				await ExecuteAtrasarPaginaCommand(-4);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		private bool CanExecuteIrPaginaAnteriorCommand()
		{
			return true;
		}

		private IMvxAsyncCommand _IrPaginaPosteriorCommand;
		public IMvxAsyncCommand IrPaginaPosteriorCommand
		{
			get
			{
				return _IrPaginaPosteriorCommand ?? (_IrPaginaPosteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPaginaPosteriorCommand(), () => CanExecuteIrPaginaPosteriorCommand(), false));
			}
		}
		private async Task ExecuteIrPaginaPosteriorCommand()
		{
			try
			{
				// Direction 4 tries to show the next four periods after the current window,
				// clamped so none of them are in the future.
				await ExecuteAdelantarPaginaCommand(4);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}

		}
		private bool CanExecuteIrPaginaPosteriorCommand()
		{
			return true;
		}

		private bool _leftDoubleArrowVisibility;
		public bool LeftDoubleArrowVisibility
		{
			get { return _leftDoubleArrowVisibility; }
			private set { SetProperty(ref _leftDoubleArrowVisibility, value); }
		}
		private bool _rightDoubleArrowVisibility;
		public bool RightDoubleArrowVisibility
		{
			get { return _rightDoubleArrowVisibility; }
			private set { SetProperty(ref _rightDoubleArrowVisibility, value); }
		}
		#endregion

		#region Funcionalidad Ocultar Cantidades
		/// <summary>
		/// Reads the value of the selected period from the chart series that matches the series
		/// type, and updates the label, the amount text and all four arrow flags. This needs
		/// InformeFinanzas to be assigned.
		/// </summary>
		private void RefreshTotalIngresoGastoSeleccionado()
		{
			string moneda = "€";

			double totalSeleccionado = 0;
			IEnumerable<ChartDataPointPfm> valores = null;

			switch (_currentState.TipoSerie)
			{
				case MisFinanzasTipoSerieEnum.Ingresos:
					TotalSeleccionadoLabel = GetLocalizedText("Ingresos");
					valores = InformeFinanzas.Ingresos.Valores;
					break;
				case MisFinanzasTipoSerieEnum.Gastos:
					TotalSeleccionadoLabel = GetLocalizedText("Gastos");
					valores = InformeFinanzas.Gastos.Valores;
					break;
				case MisFinanzasTipoSerieEnum.Neto:
					TotalSeleccionadoLabel = GetLocalizedText("Netos");
					valores = InformeFinanzas.Netos.Valores;
					break;
				case MisFinanzasTipoSerieEnum.Excluidos:
					TotalSeleccionadoLabel = GetLocalizedText("Excluidos");
					valores = InformeFinanzas.Excluidos.Valores;
					break;
			}

			// The match is on the exact DateTime, so the selected date must equal the chart
			// point's date. If nothing matches, the total stays 0.
			var setSeleccionado = valores.FirstOrDefault(val => val.Date == _currentState.FechaSeleccionada);

			LeftArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, -1);
			RightArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, 1);

			LeftDoubleArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(fechaInicioGrafica, -1);
			RightDoubleArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(fechaFinGrafica, 1);

			if (setSeleccionado != null)
				totalSeleccionado = setSeleccionado.Valor;

			// N0 rounds to whole units with group separators, so 1234.6 shows as "1,235 €" in an
			// English culture. With amounts hidden, the figure is replaced by asterisks.
			this.TotalSeleccionado = this.OcultarInfoSensible ? $"**** {moneda}" : $"{totalSeleccionado:N0} {moneda}";
		}
		#endregion

		/// <summary>
		/// Loads the movements of the selected period and category, optionally including
		/// subcategories, and groups them by day, newest first. Any failure leaves an empty list.
		/// </summary>
		private async Task ReloadTransacciones()
		{
			try
			{
				var fechaSeleccionada = _currentState.FechaSeleccionada;
				var categoriaId = _currentState.CategoriaId;
				var inclucionSubcategorias = _currentState.IncluirSubcategorias;
				var response = await _finanzasManager.GetTransaccionesPorCategoria(fechaSeleccionada, categoriaId, inclucionSubcategorias);

				// Fetch product data
				var _cuentasJaltatixManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
				var _tarjetasJaltatixManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
				// Accounts and cards are fetched on every reload. Selecting a different period
				// therefore fetches them again.
				var cuentas = await _cuentasJaltatixManager.GetMisCuentas();
				var tarjetas = await _tarjetasJaltatixManager.GetMisTarjetas(ampliarInformacion: false);

				// Sorting newest first before grouping matters: GroupBy keeps the order in which
				// keys first appear, so the day groups also come out newest first.
				var movs = response.Transacciones.Select(model => new MovimientoViewModel(model));
				var allMovs = movs.OrderByDescending(mov => mov.Date).ToList();

				DateTime prevDate = DateTime.MinValue;
				foreach (var mov in allMovs)
				{
					if (prevDate.Year == mov.Date.Year && prevDate.Month == mov.Date.Month && prevDate.Day == mov.Date.Day)
						continue;

					prevDate = mov.Date;
				}

				// Dia.Mes.Año
				var orden = 0;
				// The key is the day formatted in the screen's culture, uppercased, with dots
				// removed from abbreviated months. orden numbers the groups 0, 1, 2 in display
				// order.
				var groupedMovimientos = allMovs.GroupBy(mov => mov.Date.ToString("dd MMM yy", this._formatProvider).ToUpper().Replace(".", "")).Select(grp => new MovimientoGroup(orden++, grp.Key, grp.ToList())).ToList();
				Transacciones = groupedMovimientos;

				if (Transacciones != null && Transacciones.Any())
				{
					// An empty string hides the no-data message. Otherwise the text depends on
					// whether a year or a month is selected.
					NoDataStr = string.Empty;
				}
				else
				{
					if (_currentState.Periodicidad.TipoPeriodicidad == TipoPeriodicidad.Anual)
						NoDataStr = "No existen movimientos para el año seleccionado";
					else
						NoDataStr = "No existen movimientos para el mes seleccionado";
				}
			}
			catch (Exception)
			{
				Transacciones = new List<MovimientoGroup>();
			}
		}


		#region Modo Discreto

		private IMvxCommand _activarModoDiscretoCommand;
		public IMvxCommand ActivarModoDiscretoCommand
		{
			get
			{
				return _activarModoDiscretoCommand ?? (_activarModoDiscretoCommand = new MvxCommand(ExecuteActivarModoDiscretoCommand, CanExecuteActivarModoDiscretoCommand));
			}
		}

		/// <summary>
		/// Toggles hiding of amounts, stores the choice globally so other screens share it, and
		/// reapplies it here.
		/// </summary>
		private void ExecuteActivarModoDiscretoCommand()
		{
			OcultarInfoSensible = !OcultarInfoSensible;
			App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
			ActualizarModoDiscreto();
		}

		private bool CanExecuteActivarModoDiscretoCommand()
		{
			// The toggle is only available when the user's profile has discreet mode enabled.
			return ModoDiscretoVisible;
		}

		private void ActualizarModoDiscreto()
		{
			RefreshTotalIngresoGastoSeleccionado();

			// ToList forces the lazy Select to run, which is what sets ImporteDiscretoVisible on
			// every movement in every group.
			Transacciones?.Select(mg => { mg.Select(m => { m.ImporteDiscretoVisible = OcultarInfoSensible; return mg; }).ToList(); return mg; }).ToList();
		}
		private bool _modoDiscretoVisible;
		public bool ModoDiscretoVisible
		{
			get => _modoDiscretoVisible;
			set
			{
				SetProperty(ref _modoDiscretoVisible, value);
				// The can-execute result depends on this flag, so bound controls are told to query
				// it again.
				ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
			}
		}

		#endregion

		private bool _isExcluido;

		public bool IsExcluido
		{
			get => _isExcluido;
			set
			{
				SetProperty(ref _isExcluido, value);
			}
		}
		#endregion
	}
}
