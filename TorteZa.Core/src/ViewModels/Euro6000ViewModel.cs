/*
 * Drives a wizard step where the user picks one account or one card to link, then hands that
 * product to the signing step. Initialize loads accounts and cards in parallel and hides whichever
 * kind is empty. If neither kind has items, it shows an alert and closes the screen. The flow then
 * moves through three collapsible sections: product type, account list and card list. Setting any
 * Expanded flag to true closes the other two, so at most one stays open. Choosing a type clears
 * any earlier pick, the Siguiente commands open the list and then unlock Continuar, and
 * ContinuarCommand builds a Euro6000ProductoAsociadoItem and navigates to Euro6000FirmaViewModel.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross.Commands;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class Euro6000ViewModel : BaseReturnableWizardViewModel<Euro6000ViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint
		{
			get { return false; }
		}

		public override bool UsarAspaParaCancelar => true;

		#region Constructor

		public Euro6000ViewModel()
        {
		}
        #endregion

        #region Initialize

        /// <summary>
        /// Runs after the base initialization. IsBusy stays true across both loads and is cleared
        /// in finally, even when the screen closes early or an error is handled.
        /// </summary>
        public override async Task Initialize()
        {
	        await base.Initialize();

			try
			{
				IsBusy = true;
				Title = GetLocalizedText(nameof(JsonLoc.Title));

				// Both loads run at the same time, and each one writes only its own list property.
				Task tCuentas = LoadCuentas();
				Task tTarjetas = LoadTarjetas();
				await Task.WhenAll(tCuentas, tTarjetas);
				
				// Cuentas and Tarjetas stay null when the services return nothing, so each flag is
				// false for both a null list and an empty list.
				IsProductoCuentaVisible = Cuentas != null && Cuentas.Any();
				IsProductoTarjetaVisible = Tarjetas !=  null && Tarjetas.Any();
				
				// With nothing to offer, the step closes itself and ProductosExpanded is never
				// set.
				if (!IsProductoCuentaVisible && !IsProductoTarjetaVisible)
				{
					await _navigationService.ShowAlertDialogAsync($"No dispone de productos para realizar esta operación", string.Empty, $"OK");
					await _navigationService.Close(this);
					return;
				}
				
				ProductosExpanded = true; //Expandimos el productos para que se vea la lista una vez se carguen los productos
			}
			catch (System.Exception ex)
			{
				// Load failures pass true as the second argument, while the command handlers below
				// pass false.
				await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
        }

        /// <summary>
        /// Gets the user's accounts through the ICuentasManager resolved from the MvvmCross IoC
        /// container and maps them into item view models. When an existing link is being modified,
        /// the account whose Iban equals NumeroProductoAsociado is left out, so the current product
        /// cannot be picked again. Cuentas is not touched when the service returns null or no
        /// accounts.
        /// </summary>
        private async Task LoadCuentas()
        {
	        ICuentasManager _cuentasManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>();
	        var cuentas = await _cuentasManager.GetMisCuentas();
	        if (cuentas != null && cuentas.Any())
	        {
		        if(InputParameter?.ModificarProductoAsociado ?? false) //Ocultar la cuenta seleccionada en caso de modificar
		        {
			        cuentas = cuentas.Where(c => c.Iban != InputParameter?.NumeroProductoAsociado);
		        }
		        // Runs even if the filter removed every account; Initialize treats a null result
		        // and an empty result the same way.
		        Cuentas = _cuentasManager.MappingCuentasCorrientesSinMeta(cuentas.ToList());
	        }
        }

        /// <summary>
        /// Card version of LoadCuentas: it calls GetMisTarjetas(true), filters by Numero when
        /// modifying, and then awaits the mapping.
        /// </summary>
        private async Task LoadTarjetas()
        {
	        ITarjetaManager _tarjetasManager =
		        MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>();
	        var tarjetas = await _tarjetasManager.GetMisTarjetas(true);
	        if (tarjetas != null && tarjetas.Any())
	        {
		        if(InputParameter?.ModificarProductoAsociado ?? false) //Ocultar la tarjeta seleccionada en caso de modificar
		        {
			        tarjetas = tarjetas.Where(c => c.Numero != InputParameter?.NumeroProductoAsociado);
		        }
		        var tarjetasModels = await _tarjetasManager.MappingTarjetas(tarjetas.ToList());
		        // Tarjetas is assigned only a non-empty mapped list, so it stays null rather than
		        // empty when no card is left.
		        if (tarjetasModels != null && tarjetasModels.Any())
		        {
			        Tarjetas = tarjetasModels;
		        }
	        }
        }
    #endregion

        #region ProductoAsociado

        bool _ProductosExpanded;
		/// <summary>
		/// Opening the product-type section closes both lists. The chained assignment sets
		/// TarjetasExpanded and then CuentasExpanded to false, and those setters cascade only on
		/// true, so there is no recursion. Every set, true or false, makes both list selection
		/// commands re-query CanExecute.
		/// </summary>
		public bool ProductosExpanded
		{
			get { return _ProductosExpanded; }
			set
			{
				SetProperty(ref _ProductosExpanded, value);
				if (value) CuentasExpanded = TarjetasExpanded = false;
				SeleccionarCuentaCommand.RaiseCanExecuteChanged();
				SeleccionarTarjetaCommand.RaiseCanExecuteChanged();
			}
		}

		bool _ProductoCuentaSeleccionada;
		/// <summary>
		/// Switching the account type on retitles the result area and clears any account or card
		/// already picked. Switching it off does nothing more, so the command handlers switch the
		/// other type off right after.
		/// </summary>
		public bool ProductoCuentaSeleccionada
		{
			get { return _ProductoCuentaSeleccionada; }
			set
			{
				SetProperty(ref _ProductoCuentaSeleccionada, value);
				if (value)
				{
					TituloProducto = GetLocalizedText(nameof(JsonLoc.Cuenta));
					ResetProductoSeleccionado();
				}
			}
		}

		bool _ProductoTarjetaSeleccionada;
		/// <summary>
		/// Card version of ProductoCuentaSeleccionada, using the Tarjeta title.
		/// </summary>
		public bool ProductoTarjetaSeleccionada
		{
			get { return _ProductoTarjetaSeleccionada; }
			set
			{
				SetProperty(ref _ProductoTarjetaSeleccionada, value);
				if (value)
				{
					TituloProducto = GetLocalizedText(nameof(JsonLoc.Tarjeta));
					ResetProductoSeleccionado();
				}
			}
		}

		/// <summary>
		/// Returns the wizard to its state before any list pick. Clearing both selections also
		/// refreshes SiguienteCuenta and SiguienteTarjeta through their setters. Because this runs
		/// after the type flag is stored, SiguienteProductoCommand re-queries with the new flag and
		/// enables.
		/// </summary>
		private void ResetProductoSeleccionado()
		{
			IsContinuable = ImportanteVisible = IsTarjetaOCuentaSeleccionado = false;
			CuentaSeleccionada = null;
			TarjetaSeleccionada = null;
			SiguienteProductoCommand.RaiseCanExecuteChanged();
			ContinuarCommand.RaiseCanExecuteChanged();
		}

		IMvxAsyncCommand _seleccionarProductoCuentaCommand;
		public IMvxAsyncCommand SeleccionarProductoCuentaCommand => _seleccionarProductoCuentaCommand ?? (_seleccionarProductoCuentaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarProductoCuentaCommand(), () => CanExecuteSeleccionarProductoCuentaCommand(), awaitIsBusy: false));
		/// <summary>
		/// A repeated tap on the type that is already chosen is ignored, so the current pick
		/// survives. Otherwise the true setter clears the selection first, and the card flag is
		/// then switched off without a second reset.
		/// </summary>
		private async Task ExecuteSeleccionarProductoCuentaCommand()
		{
			try
			{
				if (!ProductoCuentaSeleccionada)
				{
					ProductoCuentaSeleccionada = true;
					ProductoTarjetaSeleccionada = false;
					IsContinuable = false;
				}
			}
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSeleccionarProductoCuentaCommand()
		{
			return true;
		}

		IMvxAsyncCommand _seleccionarProductoTarjetaCommand;
		public IMvxAsyncCommand SeleccionarProductoTarjetaCommand => _seleccionarProductoTarjetaCommand ?? (_seleccionarProductoTarjetaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarProductoTarjetaCommand(), () => CanExecuteSeleccionarProductoTarjetaCommand(), awaitIsBusy: false));
		/// <summary>
		/// Mirror of the account handler, with the two flags swapped.
		/// </summary>
		private async Task ExecuteSeleccionarProductoTarjetaCommand()
		{
			try
			{
				if (!ProductoTarjetaSeleccionada)
				{
					ProductoTarjetaSeleccionada = true;
					ProductoCuentaSeleccionada = false;
					IsContinuable = false;
				}
			}
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSeleccionarProductoTarjetaCommand()
		{
			return true;
		}
		
		IMvxAsyncCommand _siguienteProductoCommand;
		public IMvxAsyncCommand SiguienteProductoCommand => _siguienteProductoCommand ?? (_siguienteProductoCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteProductoCommand(), () => CanExecuteSiguienteProductoCommand(), awaitIsBusy: false));
		/// <summary>
		/// Opens the list for the chosen type. For example, with the card type chosen, cards
		/// visible and two items in Tarjetas, IsTarjetaOCuentaSeleccionado becomes true and
		/// TarjetasExpanded closes the other two sections. If the chosen type has a null or empty
		/// list, nothing changes. The flag is forced to false only when no type is both chosen and
		/// visible.
		/// </summary>
		private async Task ExecuteSiguienteProductoCommand()
		{
			try
			{
				if (ProductoCuentaSeleccionada && IsProductoCuentaVisible)
				{
					if (Cuentas != null && Cuentas.Any())
					{
						IsTarjetaOCuentaSeleccionado = true;
						CuentasExpanded = true;
					}
				}
				else if (ProductoTarjetaSeleccionada && IsProductoTarjetaVisible)
				{
					if (Tarjetas != null && Tarjetas.Any())
					{
						IsTarjetaOCuentaSeleccionado =  true;
						TarjetasExpanded = true;
					}
				}
				else
				{
					IsTarjetaOCuentaSeleccionado = false;
				}
			}
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		/// <summary>
		/// Enabled once either type flag is on; ResetProductoSeleccionado raises the change.
		/// </summary>
		private bool CanExecuteSiguienteProductoCommand()
		{
			return ProductoCuentaSeleccionada || ProductoTarjetaSeleccionada;
		}

		#endregion

		#region Cuentas

		bool _CuentasExpanded;
		/// <summary>
		/// Opening the account list closes the product-type section and the card list. Setting
		/// ProductosExpanded to false here also refreshes both list selection commands.
		/// </summary>
		public bool CuentasExpanded
		{
			get { return _CuentasExpanded; }
			set
			{
				SetProperty(ref _CuentasExpanded, value);
				if (value) ProductosExpanded = TarjetasExpanded = false;
			}
		}

		private System.Collections.Generic.List<CuentaItemViewModel> cuentas;
		public System.Collections.Generic.List<CuentaItemViewModel> Cuentas
		{
			get { return cuentas; }
			set
			{
                SetProperty(ref cuentas, value);
			}
		}

		private CuentaItemViewModel cuentaSeleccionada;
		/// <summary>
		/// Each change refreshes SiguienteCuentaCommand, which needs a non-null account.
		/// </summary>
		public CuentaItemViewModel CuentaSeleccionada
		{
			get { return cuentaSeleccionada; }
			set
			{
				SetProperty(ref cuentaSeleccionada, value);
				SiguienteCuentaCommand.RaiseCanExecuteChanged();
			}
		}

		IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
		public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand(), awaitIsBusy: false));
		/// <summary>
		/// Clears IsSelected on every account before marking the tapped one, so only one account
		/// shows as selected. A tap on the current selection is ignored. Cuentas must not be null
		/// here, which CanExecute checks.
		/// </summary>
		private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
		{
            try
            {
                if (CuentaSeleccionada != cuenta)
                {
                    foreach (var cuentaAux in Cuentas)
                    {
                        cuentaAux.IsSelected = false;
                    }

                    cuenta.IsSelected = true;
                    CuentaSeleccionada = cuenta;
                }
            }
            catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		/// <summary>
		/// Ignores the command parameter and is enabled whenever the account list has items.
		/// </summary>
		private bool CanExecuteSeleccionarCuentaCommand()
		{
			return Cuentas != null && Cuentas.Any();
		}

		IMvxAsyncCommand _siguienteCuentaCommand;
		public IMvxAsyncCommand SiguienteCuentaCommand => _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(), () => CanExecuteSiguienteCuentaCommand(), awaitIsBusy: false));
		/// <summary>
		/// Closes the account list and unlocks continuing. IsContinuable is set before
		/// ContinuarCommand re-queries CanExecute, because that check reads it.
		/// </summary>
		private async Task ExecuteSiguienteCuentaCommand()
		{
			try
			{
				CuentasExpanded = false;
				IsContinuable = true;
				ContinuarCommand.RaiseCanExecuteChanged();
				ImportanteVisible = true;
			}
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSiguienteCuentaCommand()
		{
			return CuentaSeleccionada != null;
		}

		bool _IsProductoCuentaVisible;
		public bool IsProductoCuentaVisible
		{
			get { return _IsProductoCuentaVisible; }
			set { SetProperty(ref _IsProductoCuentaVisible, value); }
		}
		#endregion

		#region Tarjetas
		
		bool _TarjetasExpanded;
		/// <summary>
		/// Opening the card list closes the account list and the product-type section, the same
		/// exclusion the other two sections use.
		/// </summary>
		public bool TarjetasExpanded
		{
			get { return _TarjetasExpanded; }
			set
			{
				SetProperty(ref _TarjetasExpanded, value);
				if (value) CuentasExpanded = ProductosExpanded = false;
			}
		}

		private System.Collections.Generic.List<TarjetasItemViewModel> _tarjetas;
		public System.Collections.Generic.List<TarjetasItemViewModel> Tarjetas
		{
			get { return _tarjetas; }
			set
			{
				SetProperty(ref _tarjetas, value);
			}
		}

		private TarjetasItemViewModel _tarjetaSeleccionada;
		public TarjetasItemViewModel TarjetaSeleccionada
		{
			get { return _tarjetaSeleccionada; }
			set
			{
				SetProperty(ref _tarjetaSeleccionada, value);
				// Each change refreshes SiguienteTarjetaCommand, which needs a non-null card.
				SiguienteTarjetaCommand.RaiseCanExecuteChanged();
			}
		}

		private IMvxAsyncCommand<TarjetasItemViewModel>? seleccionarTarjetaCommand;
		public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => seleccionarTarjetaCommand ?? (seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand(tarjeta), awaitIsBusy: false));
		/// <summary>
		/// Sets Seleccionada on each card whose Numero equals the tapped card's, which unselects
		/// all the others, and then marks the tapped card explicitly. A tap on the current card is
		/// ignored.
		/// </summary>
		private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
		{
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (var tarjetaAux in Tarjetas)
                    {
                        tarjetaAux.Seleccionada = tarjetaAux.Numero == tarjeta.Numero;
                    }

                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;
                }
            }
            catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		/// <summary>
		/// Unlike the account command, this checks the parameter, so a null card never runs the
		/// handler.
		/// </summary>
		private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
		{
			return tarjeta != null;
		}

		IMvxAsyncCommand _siguienteTarjetaCommand;
		public IMvxAsyncCommand SiguienteTarjetaCommand => _siguienteTarjetaCommand ?? (_siguienteTarjetaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetaCommand(), () => CanExecuteSiguienteTarjetaCommand(), awaitIsBusy: false));
		/// <summary>
		/// Card version of SiguienteCuenta. IsContinuable is again set before ContinuarCommand
		/// re-queries.
		/// </summary>
		private async Task ExecuteSiguienteTarjetaCommand()
		{
			try
			{
				TarjetasExpanded = false;
				IsContinuable = true;
				ImportanteVisible = true;
				ContinuarCommand.RaiseCanExecuteChanged();
			}
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSiguienteTarjetaCommand()
		{
			return TarjetaSeleccionada != null;
		}

		bool _isProductoTarjetaVisible;

		public bool IsProductoTarjetaVisible
		{
			get { return _isProductoTarjetaVisible; }
			set { SetProperty(ref _isProductoTarjetaVisible, value); }
		}
		#endregion

		#region Resultado

		string _tituloProducto;

		public string TituloProducto
		{
			get { return _tituloProducto; }
			set { SetProperty(ref _tituloProducto, value); }
		}

		bool _isContinuable;

		/// <summary>
		/// Stored without SetProperty, so setting it raises no property change. ContinuarCommand
		/// sees a new value only when its CanExecuteChanged is raised, as the Siguiente paths and
		/// ResetProductoSeleccionado do.
		/// </summary>
		public bool IsContinuable
		{
			get { return _isContinuable; }
			set
			{
				_isContinuable = value;
			}
		}

		private bool _iIsTarjetaOCuentaSeleccionado;
		public bool IsTarjetaOCuentaSeleccionado
		{
			get { return _iIsTarjetaOCuentaSeleccionado; }
			set
			{
				SetProperty(ref _iIsTarjetaOCuentaSeleccionado, value);
			}
		}

		bool _importanteVisible;
		public bool ImportanteVisible
		{
			get { return _importanteVisible; }
			set
			{
				SetProperty(ref _importanteVisible, value);
			}
		}

		IMvxAsyncCommand _continuarCommand;
		public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand(), awaitIsBusy: false));
		/// <summary>
		/// Builds the product from whichever selection exists, and the account wins if both are
		/// set. An account gives its Iban and Alias with an empty Pan. A card gives its Pan, with
		/// its Nombre as Alias and an empty Iban. CanExecute requires at least one selection, so
		/// the card branch has a card to read.
		/// </summary>
		private async Task ExecuteContinuarCommand()
		{
			try
			{
				bool isCuentaProducto = CuentaSeleccionada != null;
				Euro6000ProductoAsociadoItem producto = new()
				{
					Iban = isCuentaProducto ? CuentaSeleccionada.Iban : "",
					Pan = isCuentaProducto ? "" : TarjetaSeleccionada.Pan,
					Alias = isCuentaProducto ? CuentaSeleccionada.Alias : TarjetaSeleccionada.Nombre,
					TipoProductoEuro6000 = isCuentaProducto ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus.TipoProductoEuro6000.Cuenta : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus.TipoProductoEuro6000.Tarjeta
				};
				// The modify flag is passed on to the signing step and defaults to false when
				// there is no input parameter.
				Euro6000FirmaViewModelArgs args = new()
				{
					ProductoAsociadoItem = producto,
					ModificarProductoAsociado = InputParameter?.ModificarProductoAsociado ?? false
				};
				await _navigationService.Navigate<Euro6000FirmaViewModel, Euro6000FirmaViewModelArgs>(args);
			}
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		/// <summary>
		/// Requires a Siguiente step to have run and a selection to exist.
		/// ResetProductoSeleccionado clears both.
		/// </summary>
		private bool CanExecuteContinuarCommand()
		{
			return IsContinuable && (CuentaSeleccionada != null || TarjetaSeleccionada != null);
		}

		#endregion
	}
}
