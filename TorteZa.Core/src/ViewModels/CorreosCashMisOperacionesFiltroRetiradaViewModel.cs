/*
 * Runs a filter screen for cash-withdrawal operations. It loads the user's consultable accounts,
 * restores any incoming filter into bindable properties, and on confirm closes itself with a new
 * CorreosCashMisOperacionesFiltro built from those properties. Nearly every setter refreshes
 * FiltrarCommand and BorrarFiltrosCommand, so their enabled state follows the current criteria.
 * The two operation-type toggles exclude each other, and the account command leaves at most one
 * account selected. Choosing a preset date range clears the other presets and the manual dates,
 * while picking a manual date clears the presets.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;


/// <summary>
/// The input arguments carry the previous filter in Filtro, and the close result is either a new
/// filter or null.
/// </summary>
public class CorreosCashMisOperacionesFiltroRetiradaViewModel
	: BaseViewModel<CorreosCashMisOperacionesFiltroRetiradaViewModelArgs, CorreosCashMisOperacionesFiltro>
{
	public CorreosCashMisOperacionesFiltroRetiradaViewModel()
	{
	}

	/// <summary>
	/// Busy state covers both the account load and the filter restore, and any exception from
	/// either is passed to HandleTalvotixError.
	/// </summary>
	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;

			Title = GetLocalizedText("Title");

			// The accounts must be loaded before the filter is restored, because restoring the
			// selected account searches Cuentas.
			await LoadCuentas();

			var filtro = InputParameter.Filtro;

			if (filtro != null)
			{
				// Both flags come from one TipoOperacion value, so at most one is true, and any
				// other value leaves both false.
				DomicilioSeleccionado = filtro.TipoOperacion == TipoOrden.EnviarDomicilioEfectivoCorreosCash;
				OficinaSeleccionada = filtro.TipoOperacion == TipoOrden.EnviarOficinaEfectivoCorreosCash;
				Nombre = filtro.Nombre;
				PrimerApellido = filtro.PrimerApellido;
				SegundoApellido = filtro.SegundoApellido;
				FechaDesde = filtro.FechaDesde;
				FechaHasta = filtro.FechaHasta;
				// The presets are restored after the dates, and a true preset setter nulls
				// FechaDesde and FechaHasta, so a stored filter holding both comes back with only
				// the preset.
				Ultimos90DiasSeleccionado = filtro.Ultimos90DiasSeleccionado;
				MesAnteriorSeleccionado = filtro.MesAnteriorSeleccionado;
				AñoActualSeleccionado = filtro.AñoActualSeleccionado;
				if (!string.IsNullOrEmpty(filtro.Cuenta))
				{
					// The match is by IBAN, and when no account matches, none is selected.
					SelectableItemViewModel<CorreosCashCuentaListItemViewModel> cuentaSeleccionada = Cuentas.FirstOrDefault(c => c.Item.IBAN == filtro.Cuenta);
					if (cuentaSeleccionada != null)
					{
						cuentaSeleccionada.Seleccionado = true;
					}
				}

				// Setting Seleccionado directly on an item does not refresh the commands, so they
				// are refreshed explicitly here.
				FiltrarCommand.RaiseCanExecuteChanged();
				BorrarFiltrosCommand.RaiseCanExecuteChanged();
			}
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
	/// Keeps only accounts with EsConsultable set, maps them, and wraps each one in a selectable
	/// item. If the manager returns null or an empty sequence, Cuentas keeps its previous value.
	/// </summary>
	private async Task LoadCuentas()
	{
		ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
		IEnumerable<CuentaManagerModel> cuentas = await cuentasManager.GetMisCuentas();
		if (cuentas != null && cuentas.Any())
		{
			List<CuentaItemViewModel> cuentasViewModel = cuentasManager.MappingCuentas(cuentas.Where(c => c.EsConsultable).ToList());
			List<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> BindableCuentasViewModel = new List<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>>();
			foreach (var cuentaViewModel in cuentasViewModel)
			{
				var aux = new SelectableItemViewModel<CorreosCashCuentaListItemViewModel>(new CorreosCashCuentaListItemViewModel(cuentaViewModel));
				// Each item is pointed at this view model's command, so tapping it runs the
				// single-selection logic below.
				aux.Item.SeleccionarCuentaCommand = SeleccionarCuentaCommand;
				BindableCuentasViewModel.Add(aux);
			}
			Cuentas = BindableCuentasViewModel;
		}
	}

	#region PROPERTIES & COMMANDS

	#region TIPO OPERACION

	private bool _domicilioSeleccionado;
	public bool DomicilioSeleccionado
	{
		get { return _domicilioSeleccionado; }
		set
		{
			// Like every filter setter here, it stores the value and then re-evaluates both
			// commands' CanExecute.
			SetProperty(ref _domicilioSeleccionado, value);
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}

	private bool _oficinaSeleccionada;
	public bool OficinaSeleccionada
	{
		get { return _oficinaSeleccionada; }
		set
		{
			SetProperty(ref _oficinaSeleccionada, value);
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}

	private IMvxCommand _seleccionarDomicilioCommand;
	public IMvxCommand SeleccionarDomicilioCommand => _seleccionarDomicilioCommand ?? (_seleccionarDomicilioCommand = new MvxCommand(ExecuteSeleccionarDomicilioCommand));
	/// <summary>
	/// Turning home delivery on clears office. Turning it off leaves office as it is, so both can
	/// end up false.
	/// </summary>
	private void ExecuteSeleccionarDomicilioCommand()
	{
		DomicilioSeleccionado = !DomicilioSeleccionado;
		if (DomicilioSeleccionado)
		{
			OficinaSeleccionada = false;
		}
	}

	private IMvxCommand _seleccionarOficinaCommand;
	public IMvxCommand SeleccionarOficinaCommand => _seleccionarOficinaCommand ?? (_seleccionarOficinaCommand = new MvxCommand(ExecuteSeleccionarOficinaCommand));
	private void ExecuteSeleccionarOficinaCommand()
	{
		OficinaSeleccionada = !OficinaSeleccionada;
		if (OficinaSeleccionada)
		{
			DomicilioSeleccionado = false;
		}
	}

	#endregion

	#region NOMBRE Y APELLIDOS

	private string _nombre;
	public string Nombre { get => _nombre; set { SetProperty(ref _nombre, value); FiltrarCommand.RaiseCanExecuteChanged(); BorrarFiltrosCommand.RaiseCanExecuteChanged(); } }

	private string _primerApellido;
	public string PrimerApellido { get => _primerApellido; set { SetProperty(ref _primerApellido, value); FiltrarCommand.RaiseCanExecuteChanged(); BorrarFiltrosCommand.RaiseCanExecuteChanged(); } }

	private string _segundoApellido;
	public string SegundoApellido { get => _segundoApellido; set { SetProperty(ref _segundoApellido, value); FiltrarCommand.RaiseCanExecuteChanged(); BorrarFiltrosCommand.RaiseCanExecuteChanged(); } }

	#endregion

	#region CUENTA

	/// <summary>
	/// Its setter does not refresh the commands; account changes refresh them in the selection
	/// command instead.
	/// </summary>
	private IList<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> _cuentas;
	public IList<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> Cuentas
	{
		get { return _cuentas; }
		set { SetProperty(ref _cuentas, value); }
	}

	private IMvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> _seleccionarCuentaCommand;
	public IMvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>>(ExecuteSeleccionarCuentaCommand));
	/// <summary>
	/// The tapped item's state is saved before all items are cleared, then inverted. For example,
	/// if A is selected and B is tapped, prev is false, all are cleared, and B becomes true.
	/// Tapping A again deselects it.
	/// </summary>
	private void ExecuteSeleccionarCuentaCommand(SelectableItemViewModel<CorreosCashCuentaListItemViewModel> cuenta)
	{
		var prevValue = cuenta.Seleccionado;
		foreach (var Cuenta in Cuentas)
		{
			Cuenta.Seleccionado = false;
		}
		cuenta.Seleccionado = !prevValue;
		FiltrarCommand.RaiseCanExecuteChanged();
		BorrarFiltrosCommand.RaiseCanExecuteChanged();
	}

	#endregion

	#region FECHAS

	private bool _ultimos90DiasSeleccionado;
	public bool Ultimos90DiasSeleccionado
	{
		get { return _ultimos90DiasSeleccionado; }
		set
		{
			SetProperty(ref _ultimos90DiasSeleccionado, value);
			// Only a true value cascades. The false assignments to the other presets skip this
			// branch, so the setters cannot recurse into each other.
			if (value)
			{
				// The chained assignment sets both other presets to false.
				AñoActualSeleccionado = MesAnteriorSeleccionado = false;
				FechaDesde = null;
				FechaHasta = null;
			}
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}

	private IMvxCommand _seleccionarUltimos90DiasCommand;
	public IMvxCommand SeleccionarUltimos90DiasCommand => _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand()));
	private void ExecuteSeleccionarUltimos90DiasCommand()
	{
		Ultimos90DiasSeleccionado = !Ultimos90DiasSeleccionado;
	}

	private bool _mesAnteriorSeleccionado;
	public bool MesAnteriorSeleccionado
	{
		get
		{
			return _mesAnteriorSeleccionado;
		}
		set
		{
			SetProperty(ref _mesAnteriorSeleccionado, value);
			if (value)
			{
				Ultimos90DiasSeleccionado = AñoActualSeleccionado = false;
				FechaDesde = null;
				FechaHasta = null;
			}
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}

	private IMvxCommand _seleccionarMesAnteriorCommand;
	public IMvxCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand()));
	private void ExecuteSeleccionarMesAnteriorCommand()
	{
		MesAnteriorSeleccionado = !MesAnteriorSeleccionado;
	}

	private bool _añoActualSeleccionado;
	public bool AñoActualSeleccionado
	{
		get { return _añoActualSeleccionado; }
		set
		{
			SetProperty(ref _añoActualSeleccionado, value);
			if (value)
			{
				Ultimos90DiasSeleccionado = MesAnteriorSeleccionado = false;
				FechaDesde = null;
				FechaHasta = null;
			}
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}

	private IMvxCommand _seleccionarAñoActualCommand;
	public IMvxCommand SeleccionarAñoActualCommand => _seleccionarAñoActualCommand ?? (_seleccionarAñoActualCommand = new MvxCommand(() => ExecuteSeleccionarAñoActualCommand()));
	private void ExecuteSeleccionarAñoActualCommand()
	{
		AñoActualSeleccionado = !AñoActualSeleccionado;
	}

	private DateTime? _fechaDesde;
	public DateTime? FechaDesde
	{
		get { return _fechaDesde; }
		set
		{
			SetProperty(ref _fechaDesde, value);
			// FechaDesdeStr is computed, so its change must be raised by hand.
			RaisePropertyChanged(nameof(FechaDesdeStr));
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}
	/// <summary>
	/// Returns null when no date is set, otherwise a day/month/four-digit-year string.
	/// </summary>
	public string FechaDesdeStr => FechaDesde?.ToString("dd/MM/yyyy");

	private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
	public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaDesdeCommand));
	private async Task ExecuteSeleccionarFechaDesdeCommand()
	{
		try
		{
			// The upper bound is FechaHasta, so the start cannot be picked after the end. There is
			// no lower bound.
			var newDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
			{
				CancelText = GetLocalizedSharedText("Cancelar"),
				OkText = GetLocalizedSharedText("Aceptar"),
				IsCancellable = true,
				MaximumDate = FechaHasta,
			});

			// A null result from the picker changes nothing.
			if (newDate != null)
			{
				FechaDesde = newDate;
				// Clearing the presets after setting the date does not undo it, since only true
				// preset values null the dates.
				Ultimos90DiasSeleccionado = false;
				MesAnteriorSeleccionado = false;
				AñoActualSeleccionado = false;
			}
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	private DateTime? _fechaHasta;
	public DateTime? FechaHasta
	{
		get { return _fechaHasta; }
		set
		{
			SetProperty(ref _fechaHasta, value);
			RaisePropertyChanged(nameof(FechaHastaStr));
			FiltrarCommand.RaiseCanExecuteChanged();
			BorrarFiltrosCommand.RaiseCanExecuteChanged();
		}
	}
	public string FechaHastaStr => FechaHasta?.ToString("dd/MM/yyyy");

	private IMvxAsyncCommand _seleccionarFechaHastaCommand;
	public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaHastaCommand));
	private async Task ExecuteSeleccionarFechaHastaCommand()
	{
		try
		{
			// The end date is bounded above by the current time and below by FechaDesde, if one is
			// set.
			var newDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
			{
				CancelText = GetLocalizedSharedText("Cancelar"),
				OkText = GetLocalizedSharedText("Aceptar"),
				IsCancellable = true,
				MaximumDate = DateTime.Now,
				MinimumDate = FechaDesde
			});

			if (newDate != null)
			{
				FechaHasta = newDate;
				Ultimos90DiasSeleccionado = false;
				MesAnteriorSeleccionado = false;
				AñoActualSeleccionado = false;
			}
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	#endregion

	#region FILTRAR / BORRAR / CERRAR

	private IMvxAsyncCommand _filtrarCommand;
	public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand));
	private async Task ExecuteFiltrarCommand()
	{
		try
		{
			// Cuenta is the IBAN of the first selected account, or null when none is selected or
			// Cuentas is null.
			var filtro = new CorreosCashMisOperacionesFiltro
			{
				FechaDesde = FechaDesde,
				FechaHasta = FechaHasta,
				Ultimos90DiasSeleccionado = Ultimos90DiasSeleccionado,
				MesAnteriorSeleccionado = MesAnteriorSeleccionado,
				AñoActualSeleccionado = AñoActualSeleccionado,
				Nombre = Nombre,
				PrimerApellido = PrimerApellido,
				SegundoApellido = SegundoApellido,
				Cuenta = Cuentas?.FirstOrDefault(c => c.Seleccionado)?.Item?.IBAN
			};

			// Home delivery takes priority. If neither toggle is on, TipoOperacion keeps its
			// default.
			if (DomicilioSeleccionado)
			{
				filtro.TipoOperacion = TipoOrden.EnviarDomicilioEfectivoCorreosCash;
			}
			else if (OficinaSeleccionada)
			{
				filtro.TipoOperacion = TipoOrden.EnviarOficinaEfectivoCorreosCash;
			}

			IEventoManager eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
			// The audit call is not awaited; LogExceptions is attached to its result instead.
			eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashOperacionesDeRetiradaFiltrado).LogExceptions();

			// The filter becomes this view model's close result.
			await _navigationService.Close(this, filtro);
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}
	private bool CanExecuteFiltrarCommand()
	{
		return PuedeAplicarFiltros();
	}

	private IMvxAsyncCommand _borrarFiltrosCommand;
	public IMvxAsyncCommand BorrarFiltrosCommand => _borrarFiltrosCommand ?? (_borrarFiltrosCommand = new MvxAsyncCommand(ExecuteBorrarFiltrosCommand, CanExecuteBorrarFiltrosCommand));
	/// <summary>
	/// Resets every criterion. The later setters refresh both commands, so Borrar becomes disabled,
	/// and Filtrar is disabled too unless the incoming filter was active.
	/// </summary>
	private async Task ExecuteBorrarFiltrosCommand()
	{
		try
		{
			DomicilioSeleccionado = false;
			OficinaSeleccionada = false;
			if (Cuentas != null)
			{
				foreach (var cuenta in Cuentas)
				{
					cuenta.Seleccionado = false;
				}
			}

			Nombre = null;
			PrimerApellido = null;
			SegundoApellido = null;
			FechaDesde = null;
			FechaHasta = null;
			Ultimos90DiasSeleccionado = false;
			MesAnteriorSeleccionado = false;
			AñoActualSeleccionado = false;
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}
	private bool CanExecuteBorrarFiltrosCommand()
	{
		return HayFiltros();
	}

	private IMvxAsyncCommand _cerrarCommand;
	public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand));
	private async Task ExecuteCerrarCommand()
	{
		try
		{
			// Closes with null instead of a filter.
			await _navigationService.Close(this, null);
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	#endregion

	#region FILTROS

	/// <summary>
	/// Filtrar stays enabled with no criteria when the incoming filter was active, so an empty
	/// filter can be applied to replace it.
	/// </summary>
	private bool PuedeAplicarFiltros()
	{
		var activo = InputParameter?.Filtro?.Activo ?? false;
		return HayFiltros() || activo;
	}

	private bool HayFiltros()
	{
		// Strings count only when non-empty, and a null Cuentas counts as no account selected.
		return DomicilioSeleccionado || OficinaSeleccionada || (Cuentas?.Any(c => c.Seleccionado) ?? false) || !string.IsNullOrEmpty(Nombre)
			|| !string.IsNullOrEmpty(PrimerApellido) || !string.IsNullOrEmpty(SegundoApellido) || FechaDesde != null || FechaHasta != null
			|| Ultimos90DiasSeleccionado || MesAnteriorSeleccionado || AñoActualSeleccionado;
	}

	#endregion

	#endregion

  
	#region LA-CanalizacionBanca

	// Metodo que genera el diccionario con los datos que serán enviados a Adobe Analytics.
	public override Dictionary<string, string> GenerarDataLayer()
	{
		// Six subsection levels, the last two sent as empty strings.
		return new DataLayerBuilder()
			.WithSubsections(
				"cuentas",
				"correos cash",
				"mis operaciones",
				"filtros",
				"",
				"")
			.WithProductType("cuentas")
			.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
			.Build();
	}

	#endregion
}
