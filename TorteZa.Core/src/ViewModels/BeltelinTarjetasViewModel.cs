namespace TorteZa.Core.ViewModels
{
	using TorteZa.Core.JaltatixManagers;
	using TorteZa.Core.JaltatixManagers.Beltelin;
	using TorteZa.Core.JaltatixManagers.Tarjetas;
	using TorteZa.Core.Models;
	using TorteZa.Core.Presenters;
	using TorteZa.Core.Services;
	using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
	using MvvmCross;
	using MvvmCross.Commands;
	using System;
	using System.Linq;
	using System.Threading.Tasks;

	/// <summary>
	/// Representa la vista de tarjetas Beltelin
	/// </summary>
	public class BeltelinTarjetasViewModel : BaseViewModel
	{
		/// <summary>
		/// El gestor de beltelin
		/// </summary>
		private readonly IBeltelinManager _beltelinManager;

		/// <summary>
		/// El nombre del tutorial en liferay 
		/// </summary>
		private const string KeyTutorial = "tarjetas_deslizar";
		/// <summary>
		/// Las tarjetas a mostrar
		/// </summary>
		private IList<ModuloTarjetaBeltelinViewModel> _tarjetas;

		/// <summary>
		/// El comando que navega a la vista de movimientos
		/// </summary>
		private IMvxAsyncCommand<TarjetaManagerModel> _seleccionarTarjetaCommand;

		/// <summary>
		/// El comando de ver ayuda
		/// </summary>
		private IMvxAsyncCommand _verAyudaCommand;

		#region constructor
		/// <summary>
		/// Inicializa una nueva instancia de la clase BeltelinTarjetasViewModel
		/// </summary>
		public BeltelinTarjetasViewModel()
		{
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

				await this.LoadTarjetas();

				// The tip is shown only if it has not been read and this view model is still the
				// current one after loading.
				if (!this._beltelinManager.AyudaLeida(KeyTutorial) && Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel == this)
				{
					BeltelinDialogoAyudaViewModelArgs args = new()
					{
						NombreIcono = "icon_hand_scroll",
						TextoAyuda = this.GetLocalizedText($"BeltelinAyuda"),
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
		/// Carga la información de las tarjetas
		/// </summary>
		/// <returns>El task</returns>
		private async Task LoadTarjetas()
		{
			var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
			var tarjetas = await _tarjetasManager.GetMisTarjetas(true);
			if (tarjetas != null)
			{
				List<ModuloTarjetaBeltelinViewModel> parciales = new();
				foreach (var tarjeta in tarjetas)
				{
					// Only cards that can be viewed and are not in the blocked state are listed.
					// The comparison is done in upper case, so the case of the status text does
					// not matter, and a missing status lets the card through.
					if (tarjeta.EsConsultable &&
						tarjeta.InformacionGeneral?.SituacionSimplificada?.ToUpper() != "BLOQUEADA")
					{
						// Fetching the card image for each card costs one extra backend call per
						// listed card, made one after another.
						Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.GetInformacionImpresionTarjetaResponse plaicio = await _tarjetasManager.GetPlasticoTarjeta(tarjeta.Numero);
						parciales.Add(this.CrearTarjetaParcial(tarjeta, plaicio.Plastico.Imagen));
					}
				}

				this.Tarjetas = parciales;
			}

			// An empty or missing list is thrown as an error carrying the localized no-cards text,
			// so the screen reports it through HandleTalvotixError instead of showing an empty
			// list.
			if (this.Tarjetas == null || !this.Tarjetas.Any())
			{
				throw new ArgumentException(this.GetLocalizedText("NoHayTarjetas"));
			}
		}

		/// <summary>
		/// Método que carga tarjeta de crédito / débito / prepago
		/// </summary>
		/// <param name="tarjeta">Los datos de la tarjeta a montar</param>
		/// <returns>Tarjeta montada</returns>
		private ModuloTarjetaBeltelinViewModel CrearTarjetaParcial(TarjetaManagerModel tarjeta, string logo)
		{
			ModuloTarjetaBeltelinViewModel modulo = new()
			{
				Nombre = tarjeta.Alias,
				Numero = tarjeta.Numero,
				ProductoFavorito = tarjeta,
				Saldo = new AmountViewModel(Convert.ToDouble(tarjeta.Saldo), "€"),
				TarjetaSeleccionadaCommand = this.SeleccionarTarjetaCommand,
				Plastico = logo
			};

			// The order of the checks decides the label: credit first, then debit, then prepaid. A
			// card matching none of these gets no type text.
			if (tarjeta.IsCreditCard)
			{
				modulo.TipoTarjetaTexto = this.GetLocalizedText("TipoTarjetaCredito");
			}
			else if (tarjeta.IsDebitCard)
			{
				modulo.TipoTarjetaTexto = this.GetLocalizedText("TipoTarjetaDebito");
			}
			else if (tarjeta.IsPrepaidCard)
			{
				modulo.TipoTarjetaTexto = this.GetLocalizedText("TipoTarjetaPrepago");
			}

			return modulo;
		}

		/// <summary>
		/// Obtiene o establece las tarjetas a mostrar
		/// </summary>
		public IList<ModuloTarjetaBeltelinViewModel> Tarjetas
		{
			get { return this._tarjetas; }
			set { SetProperty(ref this._tarjetas, value); }
		}

		/// <summary>
		/// Obtiene el comando que navega a la vista de movimientos
		/// </summary>
		public IMvxAsyncCommand<TarjetaManagerModel> SeleccionarTarjetaCommand
		{
			get
			{
				return this._seleccionarTarjetaCommand ?? (this._seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetaManagerModel>(async (tarjeta) => await this.ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => this.CanExecuteSeleccionarTarjetaCommand(tarjeta)));
			}
		}

		/// <summary>
		/// Ejecuta la navegación a la vista de movimientos
		/// </summary>
		/// <param name="tarjeta">El modelo de la tarjeta</param>
		/// <returns>El task</returns>
		private async Task ExecuteSeleccionarTarjetaCommand(TarjetaManagerModel tarjeta)
		{
			try
			{
				// A failure in the audit event is only logged and does not stop navigation to the
				// movements view.
				await MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.InformacionMovimientos).LogExceptions();
				BeltelinTarjetaMovimientosViewModelArgs args = new()
				{
					TarjetaSeleccionada = tarjeta
				};

				await this._navigationService.Navigate<BeltelinTarjetaMovimientosViewModel, BeltelinTarjetaMovimientosViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: false);
			}
		}

		/// <summary>
		/// Determina si el comando se puede ejecutar
		/// </summary>
		/// <param name="tarjeta">El modelo de la tarjeta</param>
		/// <returns>Sí el comando se puede ejecutar</returns>
		private bool CanExecuteSeleccionarTarjetaCommand(TarjetaManagerModel tarjeta)
		{
			// A null card disables selection, which keeps the movements view from being opened
			// without a card.
			return tarjeta != null;
		}

		/// <summary>
		/// Obtiene el comando de ver ayuda
		/// </summary>
		public IMvxAsyncCommand VerAyudaCommand
		{
			get
			{
				return this._verAyudaCommand
					?? (this._verAyudaCommand = new MvxAsyncCommand(async () => await this.ExecuteVerAyudaCommand()));
			}
		}

		/// <summary>
		/// Ejecuta el comando de ver ayuda
		/// </summary>
		/// <returns>El task</returns>
		private async Task ExecuteVerAyudaCommand()
		{
			try
			{
				await this._navigationService.Navigate<BeltelinAyudaViewModel>();
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: false);
			}
		}
		#endregion
	}
}
