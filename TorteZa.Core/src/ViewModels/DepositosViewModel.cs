/*
 * Loads the user's operable deposits into a carousel and, for the selected deposit, builds detail
 * items from its deposit list and holders. Initialize loads the carousel, optionally preselecting
 * the deposit whose number came in the args, then adds two cancellation operations. Selection
 * always goes through SeleccionarDepositosCarruselCommand. That command sets
 * DepositosCarruselSeleccionado, fetches the deposit list and hands it to MappingListadoDepositos,
 * which also fetches holders. Both steps compare the selection before and after their awaits, so a
 * late response for an earlier pick does not overwrite a newer one. Clicking an operation shows a
 * confirmation dialog and may navigate to the cancellation screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Depositos;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Depositos.Parcial;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Numero, when set, picks the carousel deposit to preselect after loading; a number that matches
/// no operable deposit leaves nothing selected.
/// </summary>
public class DepositosViewModelArgs : BaseViewModelArgs
{
    public string Numero { get; set; }
}


public class DepositosViewModel : BaseOperativesViewModel<DepositosViewModelArgs>
{
    private bool _isLoadingGeneral;
    private IList<DepositosItemViewModel> _DepositosCarrusel;
    private DepositosItemViewModel _depositosCarruselSeleccionado;
    private IEnumerable<ListadoDepositosItemViewModel> _listadoDepositos;
    private IMvxAsyncCommand<DepositosItemViewModel> _seleccionarDepositosCarruselCommand;

   
    public DepositosViewModel()
    {
    }

    #region Métodos sobrescritos para la inicialización de la vista

    /// <summary>
    /// Both busy flags are cleared in finally, so they reset even when loading fails and the view
    /// is sent back.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            IsLoadingGeneral = true;
            Title = GetLocalizedText("Title");
            await CargaDepositosCarrusel();
            AñadirOperativasCancelacion();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, navigateBack: true);
        }
        finally
        {
            IsLoadingGeneral = false;
            IsBusy = false;
        }
    }
    #endregion

    #region Metodos privados
    /// <summary>
    /// When the global position has no operable deposits, nothing is loaded and the "no deposits"
    /// alert shows before the screen closes.
    /// </summary>
    private async Task CargaDepositosCarrusel()
    {
        // Only the deposits product type is requested; the response's Ahorro.Depositos is the list
        // mapped into the carousel.
        var posicionGlobalResponse = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(["Ahorro_DEPOSITOS"]);

        // With a null or empty list nothing is mapped, so DepositosCarrusel keeps its previous
        // value (null on first load) and the alert branch below runs.
        if (posicionGlobalResponse.Ahorro.Depositos is not null && posicionGlobalResponse.Ahorro.Depositos.Any())
        {
            MappingDepositos(posicionGlobalResponse?.Ahorro?.Depositos);
        }

        // When there are no operable deposits, the "no deposits" alert shows and the view
        // closes; with a number that matches nothing, the carousel stays unselected.
        if (DepositosCarrusel is not null && DepositosCarrusel.Any())
        {
            if (InputParameter?.Numero is not null)
            {
                // Exact string comparison on Numero; if several deposits share the number, the
                // first one in carousel order is selected.
                var depositoFiltro = DepositosCarrusel.Where(p => p.Numero == InputParameter.Numero).FirstOrDefault();
                if (depositoFiltro is not null)
                {
                    // Running the command instead of setting the property directly makes the
                    // selected deposit's list load as well.
                    await SeleccionarDepositosCarruselCommand.ExecuteAsync(depositoFiltro);
                }
            }
        }
        else
        {
            await _dialogService.AlertAsync("No dispone de depósitos", "", "Ok");
            await _navigationService.Close(this);
        }
    }


	/// <summary>
	/// Keeps carousel order as received and skips rows with EsOperable false. Example: rows A
	/// (operable) and B (not) give a carousel with A only. If every row is non-operable the
	/// carousel becomes an empty list, which still triggers the alert and close. Saldo is cast to
	/// double with a euro symbol.
	/// </summary>
	private void MappingDepositos(IEnumerable<PosicionGlobalCuentaPerfiladaDto> depositos)
	{
		List<DepositosItemViewModel> listadoDepositos = new();
		foreach (var row in depositos)
		{
			if (!row.EsOperable)
				continue;

			var viewModelDeposito = new DepositosItemViewModel
			{
				Alias = row.Alias,
				Orden = row.Orden,
				Numero = row.Numero,
				Saldo = new AmountViewModel
				{
					Amount = (double)row.Saldo,
					Currency = "€"
				}
			};
			listadoDepositos.Add(viewModelDeposito);
		}
		// Assigned once after the loop, so bindings see a single change with the complete list.
		DepositosCarrusel = listadoDepositos;
	}

    /// <summary>
    /// Fetches the holders of the selected deposit's account once, then builds one detail item per
    /// deposit. Every item shares the same holders and disponentes text. If the holder fetch fails,
    /// the error is handled and ListadoDepositos is left untouched.
    /// </summary>
    private async void MappingListadoDepositos(IEnumerable<Deposito> depositos)
    {
        List<ListadoDepositosItemViewModel> listadoDepositos = new List<ListadoDepositosItemViewModel>();

        // Captured before the await so the result can be dropped if another deposit is selected
        // while holders load.
        var seleccionado = DepositosCarruselSeleccionado;
        GetTitularesCuentaResponse titularesCuenta;
        try
        {
            titularesCuenta = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetTitularesCuenta(seleccionado.Numero);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
            return;
        }
        string _titulares = "";
        string _disponentes = "";

        if (titularesCuenta is not null && titularesCuenta.Titulares.Any())
        {
            // Titularidad "T" goes to holders and "D" to disponentes, both ignoring case; any
            // other value appears in neither text.
            var _titularesD = titularesCuenta.Titulares.Where(x => x.Titularidad.Equals("T", StringComparison.CurrentCultureIgnoreCase));
            var _disponentesD = titularesCuenta.Titulares.Where(x => x.Titularidad.ToUpper() == "D");

            _titulares = await GetTitularesDisponentesDeposito(_titularesD);
            _disponentes = await GetTitularesDisponentesDeposito(_disponentesD);
        }



        // Dates are formatted as dd/MM/yyyy and the rate is shown as the Tae value followed by "
        // %".
        foreach (Deposito deposito in depositos)
        {
            var listadoDepositosItemViewModel = new ListadoDepositosItemViewModel

            {
                Titulo = GetLocalizedText("TituloListado"),
                NumeroContratoStr = GetLocalizedText("NumeroContrato"),
                NumeroContrato = deposito.ClaveIPF,
                TitularStr = GetLocalizedText("Titulares"),
                Titular = _titulares,
                DisponenteStr = GetLocalizedText("Disponentes"),
                Disponente = _disponentes,
                FechaContratacionStr = GetLocalizedText("FechaContratacion"),
                FechaContratacion = deposito.FechaApertura.ToString("dd/MM/yyyy"),
                FechaVencimientoStr = GetLocalizedText("FechaVencimiento"),
                FechaVencimiento = deposito.FechaVencimiento.ToString("dd/MM/yyyy"),
                ImporteStr = GetLocalizedText("Importe"),
                Importe = new AmountViewModel
                {
                    Amount = (double?)deposito.Importe,
                    Currency = "€"
                },
                TipoInteresStr = GetLocalizedText("TipoInteres"),
                TipoInteres = $"{deposito.Tae} %"
            };
            listadoDepositos.Add(listadoDepositosItemViewModel);
        }
        // Publishes the items only if the selection is still the one captured before the holder
        // request.
        if (seleccionado == DepositosCarruselSeleccionado)
            ListadoDepositos = listadoDepositos;
    }

    /// <summary>
    /// Both entries point to the same internal page; HandleOperationItemClicked tells them apart
    /// only by their Titulo text.
    /// </summary>
    private void AñadirOperativasCancelacion()
    {
        Operations = new List<Enlace>
        {
            new Enlace (0, "Cancelacion total",string.Empty,"icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "DepositosCancelacion", "app:DepositosCancelacion")),
            new Enlace (1, "Cancelacion parcial", string.Empty,"icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "DepositosCancelacion", "app:DepositosCancelacion"))
        };
    }

    /// <summary>
    /// Dispatches on Titulo, so the case labels must match the titles set in
    /// AñadirOperativasCancelacion character for character. Both cases run the dialog on Task.Run
    /// and return true at once, marking the click handled before the user answers. Navigation
    /// happens only when the dialog result is false.
    /// </summary>
    public override bool HandleOperationItemClicked(Enlace item)
    {
        switch (item.Titulo)
        {
			case "Cancelacion parcial":
				Task.Run(async () =>
				{
					if (!await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("TeRecordamos"), GetLocalizedText("AntesCancelar"), GetLocalizedText("Esperar"), GetLocalizedText("CancelarDeposito"),
							"laf_icon_info_alerta", ConfirmationButtonStyle.Blanco, ConfirmationButtonStyle.Azul, false, false, false, true, TextMensajeAligment.Left))
					{

						await _navigationService.Navigate<Depositos.DepositosCancelacionViewModel>();
					}
				});
				return true;
			case "Cancelacion total":
				Task.Run(async () =>
				{
					if (!await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("TeRecordamos"), GetLocalizedText("AntesCancelar"), GetLocalizedText("Esperar"), GetLocalizedText("CancelarDeposito"),
							"laf_icon_info_alerta", ConfirmationButtonStyle.Blanco, ConfirmationButtonStyle.Azul, false, false, false, true, TextMensajeAligment.Left))
					{

						await _navigationService.Navigate<Depositos.DepositosCancelacionViewModel>();
					}
				});
				return true;
			// Any other title returns false, leaving the click to be handled elsewhere.
			default:
                return false;
        }
    }

    #endregion

    #region Propiedades
    public bool IsLoadingGeneral
    {
        get => _isLoadingGeneral;
        set => SetProperty(ref _isLoadingGeneral, value);
    }

    public IList<DepositosItemViewModel> DepositosCarrusel
    {
        get => _DepositosCarrusel;
        set => SetProperty(ref _DepositosCarrusel, value);
    }

    public DepositosItemViewModel DepositosCarruselSeleccionado
    {
        get => _depositosCarruselSeleccionado;
        set => SetProperty(ref _depositosCarruselSeleccionado, value);
    }

    public IEnumerable<ListadoDepositosItemViewModel> ListadoDepositos
    {
        get => _listadoDepositos;
        set => SetProperty(ref _listadoDepositos, value);
    }

    #endregion

    #region Comandos

    /// <summary>
    /// Created lazily on first access and then reused; its CanExecute always returns true.
    /// </summary>
    public IMvxAsyncCommand<DepositosItemViewModel> SeleccionarDepositosCarruselCommand => _seleccionarDepositosCarruselCommand ??= new MvxAsyncCommand<DepositosItemViewModel>(async (DepositosItemViewModel depositoSeleccionado) =>
    {
        await ExecuteSeleccionarDepositosCarruselCommand(depositoSeleccionado);
    },
    (DepositosItemViewModel depositoSeleccionado) =>
    {
        return CanExecuteExecuteSeleccionarDepositosCarruselCommand();
    }

    );

    /// <summary>
    /// Choosing the deposit that is already selected only toggles the loading flag and reloads
    /// nothing. The selection is set before the request so the check after the await can discard a
    /// response for an older pick.
    /// </summary>
    private async Task ExecuteSeleccionarDepositosCarruselCommand(DepositosItemViewModel depositoSeleccionado)
    {
        try
        {
            IsLoadingGeneral = true;
            if (DepositosCarruselSeleccionado != depositoSeleccionado)
            {
                DepositosCarruselSeleccionado = depositoSeleccionado;
                ListadoDepositosResponse lista = await Mvx.IoCProvider.Resolve<IDepositosManager>().ListadoDepositos(depositoSeleccionado.Numero);
                if (DepositosCarruselSeleccionado != depositoSeleccionado)
                    return;
                // When the list is empty the previous ListadoDepositos is cleared.
                if (lista is not null && lista.Depositos.Any())
                {
                    // Not awaited, so IsLoadingGeneral turns false in finally while holders may
                    // still be loading; MappingListadoDepositos does its own selection check
                    // before assigning.
                    MappingListadoDepositos(lista.Depositos);
                }
                else
                {
                    ListadoDepositos = new List<ListadoDepositosItemViewModel>();
                }
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            IsLoadingGeneral = false;
        }
    }

    private bool CanExecuteExecuteSeleccionarDepositosCarruselCommand()
    {
        return true;
    }
    #endregion

    #region Auxiliares

    /// <summary>
    /// Builds a newline-separated name block and returns "" for null or empty input. Each name has
    /// ", " replaced by a space and is trimmed, and the name is modified on the passed object
    /// itself. Each name is prepended, so output is in reverse input order. Example: "PEREZ, ANA"
    /// then "LOPEZ, LUIS" gives "LOPEZ LUIS\nPEREZ ANA".
    /// </summary>
    private async Task<string> GetTitularesDisponentesDeposito(IEnumerable<TitularDetalle> _titulares)
    {
        var headerTitulares = "";

        if (_titulares is not null && _titulares.Any())
        {
            foreach (var titular in _titulares)
            {
                if (titular is not null && !string.IsNullOrEmpty(titular.Nombre))
                {

                    titular.Nombre = titular.Nombre.Replace(", ", " ");
                    headerTitulares = $"{titular.Nombre.Trim()}\n{headerTitulares}";
                }
            }
            // Removes the trailing newline left after the first name added, which ends up last.
            headerTitulares = headerTitulares.TrimEnd('\n');
        }
        return headerTitulares;
    }

    #endregion
}
