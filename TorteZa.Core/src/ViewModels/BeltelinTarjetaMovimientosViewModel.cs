namespace TorteZa.Core.ViewModels
{
	using TorteZa.Core.Helpers;
	using TorteZa.Core.JaltatixManagers;
	using TorteZa.Core.JaltatixManagers.Beltelin;
	using TorteZa.Core.Models;
	using TorteZa.Core.Presenters;
	using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
	using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
	using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
	using MvvmCross;
	using MvvmCross.Commands;
	using System;
	using System.Linq;
	using System.Threading.Tasks;
	using TorteZa.Core.Services;

	/// <summary>
	/// Representa la vista de detalle de la tarjeta Beltelin
	/// </summary>
	public class BeltelinTarjetaMovimientosViewModel : BaseViewModel<BeltelinTarjetaMovimientosViewModelArgs>
	{
		#region Private Fields
		/// <summary>
		/// El nombre del tutorial en liferay 
		/// </summary>
		private const string KeyTutorial = "tarjetas_movimientos_deslizar";

		/// <summary>
		/// El número de movimientos a solicitar cuando haya paginación
		/// </summary>
		private const int NumMovimientosSolicitar = 20;

		/// <summary>
		/// El gestor de movimientos de beltelin
		/// </summary>
		private readonly IBeltelinMovimientosManager _beltelinMovimientosManager;
		/// <summary>
		/// Gestor de localización
		/// </summary>
		private readonly ILocalizationService _localizationService;
		/// <summary>
		/// El gestor de beltelin
		/// </summary>
		private readonly IBeltelinManager _beltelinManager;

		/// <summary>
		/// Los movimientos retornados del servicio back end
		/// </summary>
		private IEnumerable<PmMovimientoTarjetaDto> todosMovimientos;

		/// <summary>
		/// El modelo a mostrar en la cabecera de la tarjeta
		/// </summary>
		private ModuloHomeProductoFavoritoTarjetaViewModel _tarjeta;

		/// <summary>
		/// Indica si se están cargando más movimientos
		/// </summary>
		private bool _cargandoMovimientos;

		/// <summary>
		/// El comando que navega a la vista detalle de tarjeta
		/// </summary>
		private IMvxAsyncCommand _verDetalleCommand;
		/// <summary>
		/// Los movimientos de la cuenta
		/// </summary>
		private IList<ItemGroup<BeltelinMovimientoViewModel>> _movimientos;
		/// <summary>
		/// El comando que carga más movimientos
		/// </summary>
		private IMvxAsyncCommand _verMasMovimientosCommand;
		/// <summary>
		/// Indica si el comando de paginación está disponible
		/// </summary>
		private bool _paginacionDisponible;

		#endregion
		#region constructor

		/// <summary>
		/// Inicializa una nueva instancia de la clase BeltelinTarjetaMovimientosViewModel
		/// </summary>
		public BeltelinTarjetaMovimientosViewModel()
		{
			this._beltelinMovimientosManager = Mvx.IoCProvider.Resolve<IBeltelinMovimientosManager>();
			this._localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
			this._beltelinManager = Mvx.IoCProvider.Resolve<IBeltelinManager>();
		}
		#endregion
		#region vm
		/// <summary>
		/// Inicia la vista
		/// </summary>
		/// <returns>El task</returns>
		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				this.IsBusy = true;

				this.Title = this.GetLocalizedText(nameof(this.Title));

				// A missing argument or card is thrown so the catch below sends it through
				// HandleTalvotixError, which leaves the view with no data.
				if (this.InputParameter == null || this.InputParameter.TarjetaSeleccionada == null)
				{
					throw new ArgumentNullException();
				}

				this.LoadInfoTarjeta();
				await this.LoadMovimientosIniciales();

				// The tip is only shown while this view model is still the current one, so a user
				// who has already navigated away during loading is not shown the dialog over
				// another screen.
				if (!this._beltelinManager.AyudaLeida(KeyTutorial) && Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel == this)
				{
					BeltelinDialogoAyudaViewModelArgs args = new()
					{
						NombreIcono = "icon_hand_scroll",
						TextoAyuda = GetLocalizedText("BeltelinAyuda"),
						TutorialKey = KeyTutorial
					};
					await this._navigationService.Navigate<BeltelinDialogoAyudaViewModel, BeltelinDialogoAyudaViewModelArgs>(args);
				}
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex);
			}
			finally
			{
				this.IsBusy = false;
			}
		}

		/// <summary>
		/// Carga la información de la tarjeta seleccionada
		/// </summary>
		private void LoadInfoTarjeta()
		{
			this.Tarjeta = new ModuloHomeProductoFavoritoTarjetaViewModel
			{
				Nombre = this.InputParameter.TarjetaSeleccionada.Alias,
				Numero = this.InputParameter.TarjetaSeleccionada.Numero,
				ProductoFavorito = this.InputParameter.TarjetaSeleccionada,
				Saldo = new AmountViewModel(Convert.ToDouble(this.InputParameter.TarjetaSeleccionada.Saldo), "€"),
				Limite = new AmountViewModel(Convert.ToDouble(this.InputParameter.TarjetaSeleccionada.Limite), "€"),
				Gastado = new AmountViewModel(Convert.ToDouble(this.InputParameter.TarjetaSeleccionada.Gastado), "€"),
				EsTarjetaCredito = this.InputParameter.TarjetaSeleccionada != null && this.InputParameter.TarjetaSeleccionada.IsCreditCard,
				SaldoVisible = this.InputParameter.TarjetaSeleccionada != null && this.InputParameter.TarjetaSeleccionada.IsPrepaidCard,
			};
		}

		/// <summary>
		/// Carga la primera página de movimientos
		/// </summary>
		/// <returns>El task</returns>
		private async Task LoadMovimientosIniciales()
		{
			this.todosMovimientos = (await this._beltelinMovimientosManager.GetMovimientosTarjetaBeltelin(this.InputParameter.TarjetaSeleccionada.Numero)).Movimientos;
			if (this.todosMovimientos != null && this.todosMovimientos.Any())
			{
				IEnumerable<BeltelinMovimientoViewModel> movs = this.todosMovimientos.Take(NumMovimientosSolicitar).Select((PmMovimientoTarjetaDto mov) =>
				{
					return new BeltelinMovimientoViewModel()
					{
						Concepto = mov.Concepto,
						Importe = new AmountViewModel(mov.Importe, "€"),
						FechaOperacion = mov.FechaOperacion
					};
				});

				// Month names follow the app's current culture, so each group key is, for example,
				// the month name and year with its first letter in capitals.
				var localeInfo = new System.Globalization.CultureInfo(this._localizationService.GetCurrentCulture());
				// Groups keep the order in which each month first appears in the backend list,
				// because GroupBy preserves first-seen key order.
				var movimientosAgrupados = from p in movs
										   group p by p.FechaOperacion.ToString("MMMM yyyy", localeInfo).CapitalizeFirst() into newGroup
										   select newGroup;

				List<ItemGroup<BeltelinMovimientoViewModel>> gruposMovimientos = new();
				// The index passed to ItemGroup is the position of the group in this list,
				// starting at 0.
				for (int i = 0; i < movimientosAgrupados.Count(); i++)
				{
					var key = movimientosAgrupados.ElementAt(i);
					gruposMovimientos.Add(new ItemGroup<BeltelinMovimientoViewModel>(i, key.Key, key.AsEnumerable()));
				}

				// An empty result is stored as null, so the Movimientos setter shows the
				// no-movements text.
				this.Movimientos = gruposMovimientos.Any() ? gruposMovimientos : null;
			}
			else
			{
				this.Movimientos = null;
			}

			// Paging stays available only when the backend returned more items than the first page
			// holds; for example, 45 items leave it enabled and 20 or fewer disable it.
			this.PaginacionDisponible = this.todosMovimientos != null && this.todosMovimientos.Any() && this.todosMovimientos.Count() > NumMovimientosSolicitar;
		}

		/// <summary>
		/// Obtiene o establece un valor que indica si se están cargando más movimientos
		/// </summary>
		public bool CargandoMovimientos
		{
			get { return this._cargandoMovimientos; }
			set { SetProperty(ref this._cargandoMovimientos, value); }
		}

		/// <summary>
		/// Obtiene o establece el modelo a mostrar en la cabecera de la tarjeta
		/// </summary>
		public ModuloHomeProductoFavoritoTarjetaViewModel Tarjeta
		{
			get { return this._tarjeta; }
			set { SetProperty(ref this._tarjeta, value); }
		}

		/// <summary>
		/// Obtiene el comando que navega a la vista detalle de tarjeta
		/// </summary>
		public IMvxAsyncCommand VerDetalleCommand
		{
			get
			{
				return this._verDetalleCommand ?? (this._verDetalleCommand = new MvxAsyncCommand(async () => await this.ExecuteVerDetalleCommand()));
			}
		}

		/// <summary>
		/// Ejecuta la navegación a la vista detalle de tarjeta
		/// </summary>
		/// <returns>El task</returns>
		private async Task ExecuteVerDetalleCommand()
		{
			// The audit event is awaited before navigating, and its failures are only logged, so
			// they do not stop the navigation.
			await MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.InformacionDetalle).LogExceptions();
			try
			{
				// When the card has no Orden, 0 is sent to the detail view.
				int ordenTarjeta = this.InputParameter?.TarjetaSeleccionada?.Orden != null && this.InputParameter.TarjetaSeleccionada.Orden.HasValue
					? this.InputParameter.TarjetaSeleccionada.Orden.Value
					: 0;
				BeltelinTarjetaDetailViewModelArgs args = new()
				{
					NumeroTarjeta = this.InputParameter.TarjetaSeleccionada.Numero,
					AliasTarjeta = this.InputParameter.TarjetaSeleccionada.Alias,
					Orden = ordenTarjeta
				};

				await this._navigationService.Navigate<BeltelinTarjetaDetailViewModel, BeltelinTarjetaDetailViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex);
			}
		}

		/// <summary>
		/// Obtiene o establece los movimientos de la cuenta
		/// </summary>
		public IList<ItemGroup<BeltelinMovimientoViewModel>> Movimientos
		{
			get { return this._movimientos; }
			set
			{
				SetProperty(ref this._movimientos, value);
				// Setting null or an empty list fills NoDataStr with the localized no-movements
				// text; any content clears it.
				if (this.Movimientos != null &&
					this.Movimientos.Any())
				{
					this.NoDataStr = string.Empty;
				}
				else
				{
					this.NoDataStr = this.GetLocalizedText("NoHayMovimientos");
				}
			}
		}

		/// <summary>
		/// Obtiene o establece un valor que indica si el comando de paginación está disponible
		/// </summary>
		public bool PaginacionDisponible
		{
			get { return this._paginacionDisponible; }
			set
			{
				SetProperty(ref this._paginacionDisponible, value);
				// The command's enabled state depends on this flag, so changing the flag has to
				// notify the command.
				this.VerMasMovimientosCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Obtiene el comando que carga más movimientos
		/// </summary>
		public IMvxAsyncCommand VerMasMovimientosCommand
		{
			get
			{
				return this._verMasMovimientosCommand
					?? (this._verMasMovimientosCommand = new MvxAsyncCommand(
						async () => await this.ExecuteVerMasMovimientosCommand(),
						() => this.CanExecuteVerMasMovimientosCommand()));
			}
		}

		/// <summary>
		/// Ejecuta el comando que carga más movimientos
		/// </summary>
		/// <returns>El task</returns>
		private async Task ExecuteVerMasMovimientosCommand()
		{

			try
			{
				this.CargandoMovimientos = true;
				// The short delay keeps the loading indicator visible before the list is rebuilt.
				await Task.Delay(300);

				List<BeltelinMovimientoViewModel> allMovs = this.Movimientos.SelectMany(x => x).ToList();
				if (this.todosMovimientos != null && this.todosMovimientos.Any() && allMovs != null)
				{
					// Skip and Take work on the list held since the initial load; the backend is
					// not queried again. With 40 shown out of 45, this takes the last 5.
					var newMovimientos = this.todosMovimientos.Skip(allMovs.Count).Take(NumMovimientosSolicitar).Select((PmMovimientoTarjetaDto mov) =>
					{
						return new BeltelinMovimientoViewModel()
						{
							Concepto = mov.Concepto,
							Importe = new AmountViewModel(mov.Importe, "€"),
							FechaOperacion = mov.FechaOperacion
						};
					});

					if (newMovimientos.Any())
					{
						allMovs.AddRange(newMovimientos);
					}

					var localeInfo = new System.Globalization.CultureInfo(this._localizationService.GetCurrentCulture());
					// All loaded movements are grouped again, not only the new page, so a month
					// split across two pages ends up in a single group and the group indexes stay
					// consecutive.
					var movimientosAgrupados = from p in allMovs
											   group p by p.FechaOperacion.ToString("MMMM yyyy", localeInfo).CapitalizeFirst() into newGroup
											   select newGroup;

					List<ItemGroup<BeltelinMovimientoViewModel>> gruposMovimientos = new();
					for (int i = 0; i < movimientosAgrupados.Count(); i++)
					{
						var key = movimientosAgrupados.ElementAt(i);
						gruposMovimientos.Add(new ItemGroup<BeltelinMovimientoViewModel>(i, key.Key, key.AsEnumerable()));
					}

					this.Movimientos = gruposMovimientos.Any() ? gruposMovimientos : null;
				}

				this.PaginacionDisponible = this.todosMovimientos != null && this.todosMovimientos.Any() && !(this.todosMovimientos.Count() == allMovs.Count);
			}
			catch (Exception e)
			{
				// Paging errors are reported with showOracleError set to false, unlike the errors
				// raised in Initialize.
				await this.HandleTalvotixError(e, navigateBack: false);
			}
			finally
			{
				this.CargandoMovimientos = false;
			}
		}

		/// <summary>
		/// Determina si el comando se puede ejecutar
		/// </summary>
		/// <returns>Sí el comando se puede ejecutar</returns>
		private bool CanExecuteVerMasMovimientosCommand()
		{
			return this.PaginacionDisponible;
		}
		#endregion
	}
}
