/*
 * Drives a three-step accordion wizard that sets up a periodic savings transfer into a goal
 * account. Initialize loads the amount limits, an image, the user's accounts and the two
 * periodicities. It picks the goal account out of the account list, stores it in
 * InputParameter.Meta and offers the remaining accounts as origins. Each step command opens the
 * next panel and records an analytics state. Property setters rebuild step headers and re-raise
 * CanExecute on the commands that read them. ConfigurarCommand copies the selections into
 * InputParameter.Meta with one periodic transfer, then navigates to the detail view model.
 */
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using System.Collections.Generic;
using TorteZa.Core.Services;
using MvvmCross;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using System.Text.RegularExpressions;
using TorteZa.Core.Converters;
namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPeriodicoPasosViewModel : BaseWizardViewModel<CrearMetaAhorroPeriodicoPasosViewModelArgs>
    {
        private readonly ILocalizationService _localizationService;

		 	public override bool OcultarToolbarInferior => true;
		
		public CrearMetaAhorroPeriodicoPasosViewModel()
		{
			_localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
		}
		/// <summary>
		/// Parsed amount, written only by ValidarImporteMaxMin. It holds the last accepted value,
		/// or 0 after a rejected one. ExecuteConfigurarCommand reads it instead of parsing Importe
		/// again, so it relies on a CanExecute check having run after the last edit.
		/// </summary>
		private double _ImporteSeleccionado;
		/// <summary>
		/// Inclusive bounds for the periodic amount, filled in Initialize from the goal-account
		/// parameterization and used by ValidarImporteMaxMin and CanExecuteConfigurarCommand.
		/// </summary>
		private double _ImporteMaximoPeriodica;
		private double _ImporteMinimoPeriodica;
        private byte[] _rutaImagen;
        private string _MinMax;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
		private IMvxAsyncCommand _siguientePaso1Command;
		private IMvxAsyncCommand _seleccionarCuentaMetaCommand;
		private IMvxAsyncCommand _siguientePaso2Command;
		private IMvxAsyncCommand<PeriodicidadItemViewModel> _seleccionarPeriodicidadCommand;
		private IMvxAsyncCommand _seleccionarFechaInicioCommand;
		private IMvxAsyncCommand _siguientePaso3Command;
		private IMvxAsyncCommand _configurarCommand;
		/// <summary>
		/// Load order matters: the limits are set before any amount can be validated, and
		/// Paso1Expanded is set last so that opening step 1 collapses the other panels. Any failure
		/// goes to the shared error handler, and the finally block always clears IsBusy.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
				var paramsCuenta = await Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>().GetParametrizacionCuentaMetas();
                _ImporteMaximoPeriodica = Convert.ToDouble(paramsCuenta?.ImporteMaximoPeriodicaValor);
                _ImporteMinimoPeriodica = Convert.ToDouble(paramsCuenta?.ImporteMinimoPeriodicaValor);
                // The localized MinMax text is a format string filled with the minimum and maximum
                // display texts.
                MinMax = string.Format(GetLocalizedText("MinMax"), paramsCuenta?.ImporteMinimoPeriodicaTexto, paramsCuenta?.ImporteMaximoPeriodicaTexto);
                RutaImagen = await ObtenerImagen("ahorroperiodicometawelcome");
                // Holds the busy state one more second before the accounts are fetched.
                await Task.Delay(1000);
				await LoadCuentas();
				LoadPeriodicidades();
				Paso1Expanded = true;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, true, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
        }

		public byte[] RutaImagen
		{
			get => _rutaImagen;
			set => SetProperty(ref _rutaImagen, value);
		}

		public string MinMax {
			get => _MinMax;
			set => SetProperty(ref _MinMax, value);
		}

		/// <summary>
		/// The names "Semanal" and "Mensual" are compared literally later: ExecuteConfigurarCommand
		/// maps "Semanal" to the weekly enum value and anything else to monthly.
		/// </summary>
		private void LoadPeriodicidades()
		{
			var periodicidades = new List<PeriodicidadItemViewModel>();
			periodicidades.Add(new PeriodicidadItemViewModel { Nombre = "Semanal" });
			periodicidades.Add(new PeriodicidadItemViewModel { Nombre = "Mensual" });
			Periodicidades = periodicidades;
		}

		/// <summary>
		/// Splits the user's accounts into the goal account and the origin choices. The goal
		/// account is the first one with Modo "90" and Convenio 0. Its IBAN and number are written
		/// into InputParameter.Meta, and that number later becomes the transfer destination. Origin
		/// accounts must be operable and consultable and must not have Modo "90", so no goal-mode
		/// account is ever offered as an origin.
		/// </summary>
		private async Task LoadCuentas()
        {
	        var cuentaManagerModels = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
			CuentaManagerModel cuentaMeta = null;
			if (cuentaManagerModels != null && cuentaManagerModels.Any())
			{
				cuentaMeta = cuentaManagerModels.Where(cuenta => (cuenta.Modo == "90") && (cuenta.Convenio == 0)).FirstOrDefault();
			}
			if (cuentaMeta != null)
			{
				InputParameter.Meta.CuentaMeta = cuentaMeta.Iban;
				InputParameter.Meta.NumCuenta = cuentaMeta.Numero;
				CuentaMeta = cuentaMeta.Iban;
				CuentaMetaStr = StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta");
			}
			Cuentas = MappingCuentas(cuentaManagerModels.Where(cuenta =>
										cuenta.EsOperable &&
										cuenta.EsConsultable &&
										cuenta.Modo != "90"
										).ToList());
		}
		/// <summary>
		/// Maps each account model to a fresh, unselected item whose balance is wrapped in an
		/// AmountViewModel with the account's currency symbol.
		/// </summary>
		private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
		{
			var cuentaItems = new List<CuentaItemViewModel>();
			foreach (var cuenta in cuentaManagerModels)
			{
				var cuentaItem = new CuentaItemViewModel
				{
					Alias = cuenta.Alias,
					CodigoMoneda = cuenta.CodigoMoneda,
					Iban = cuenta.Iban,
					NumCuenta = cuenta.Numero,
					IdBanco = cuenta.IdBanco,
					IdInternoCuenta = cuenta.IdInternoCuenta,
					IsSelected = false,
					SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
					SimboloMoneda = cuenta.SimboloMoneda
				};

				cuentaItems.Add(cuentaItem);
			}

			return cuentaItems;
		}

		public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand()));
		/// <summary>
		/// Single selection: every item is cleared before the tapped one is marked. Assigning
		/// CuentaSeleccionada also rebuilds the step-1 header and re-evaluates the step-1 and
		/// configure commands.
		/// </summary>
		private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
		{
			try
			{
				foreach (var c in Cuentas)
				{
					c.IsSelected = false;
				}

				cuenta.IsSelected = true;
				CuentaSeleccionada = cuenta;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSeleccionarCuentaCommand()
		{
			return true;
		}

		public IMvxAsyncCommand SiguientePaso1Command => _siguientePaso1Command ?? (_siguientePaso1Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(), () => CanExecuteSiguientePaso1Command()));
		/// <summary>
		/// Opening step 2 collapses steps 1 and 3 through the Paso2Expanded setter.
		/// </summary>
		private async Task ExecuteSiguientePaso1Command()
		{
			try
			{
				Paso2Expanded = true;
				RegistrarSiguientePasoUnoAdobe();
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
        private bool CanExecuteSiguientePaso1Command()
		{
			return CuentaSeleccionada != null;
		}

		public IMvxAsyncCommand SeleccionarCuentaMetaCommand => _seleccionarCuentaMetaCommand ?? (_seleccionarCuentaMetaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarCuentaMetaCommand(), () => CanExecuteSeleccionarCuentaMetaCommand()));
		/// <summary>
		/// Tapping toggles the goal-account confirmation. Its setter builds or clears the step-2
		/// header, and step 2 can only advance while it is true.
		/// </summary>
		private async Task ExecuteSeleccionarCuentaMetaCommand()
		{
			try
			{
				CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
		private bool CanExecuteSeleccionarCuentaMetaCommand()
		{
			return true;
		}
		public IMvxAsyncCommand SiguientePaso2Command => _siguientePaso2Command ?? (_siguientePaso2Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso2Command(), () => CanExecuteSiguientePaso2Command()));
		private async Task ExecuteSiguientePaso2Command()
		{
			try
			{
				Paso3Expanded = true;
				RegistrarSiguientePasoDosAdobe();
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
		private bool CanExecuteSiguientePaso2Command()
		{
			return CuentaMetaSeleccionada;
		}
		public IMvxAsyncCommand<PeriodicidadItemViewModel> SeleccionarPeriodicidadCommand => _seleccionarPeriodicidadCommand ?? (_seleccionarPeriodicidadCommand = new MvxAsyncCommand<PeriodicidadItemViewModel>(async (PeriodicidadItemViewModel periodicidad) => await ExecuteSeleccionarPeriodicidadCommand(periodicidad), (periodicidad) => CanExecuteSeleccionarPeriodicidadCommand()));
		/// <summary>
		/// Every item is reset before the tapped one is flipped, so the tapped item starts from
		/// false and ends selected. PeriodicidadSeleccionada then takes its Nombre.
		/// </summary>
		private async Task ExecuteSeleccionarPeriodicidadCommand(PeriodicidadItemViewModel periodicidad)
		{
			try
			{
				foreach (var p in Periodicidades)
				{
					p.Seleccionada = false;
				}
				periodicidad.Seleccionada = !periodicidad.Seleccionada;
				if (periodicidad.Seleccionada)
					PeriodicidadSeleccionada = periodicidad.Nombre;
				else
					PeriodicidadSeleccionada = string.Empty;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
		private bool CanExecuteSeleccionarPeriodicidadCommand()
		{
			return true;
		}

		public IMvxAsyncCommand SeleccionarFechaInicioCommand => _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), () => CanExecuteSeleccionarFechaInicioCommand()));
		/// <summary>
		/// The picker only allows dates from tomorrow onward. It opens on the current FechaInicio
		/// or on tomorrow. A cancelled picker returns no value, which clears both the date and its
		/// text, and that disables the step-3 and configure commands.
		/// </summary>
		private async Task ExecuteSeleccionarFechaInicioCommand()
		{
			try
			{
				var result = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
				{
					CancelText = GetLocalizedSharedText("Cancelar"),
					OkText = GetLocalizedSharedText("Aceptar"),

					IsCancellable = true,
					MinimumDate = DateTime.Now.AddDays(1),
					SelectedDate = FechaInicio ?? DateTime.Now.AddDays(1)
				});
				if (result.HasValue)
				{
					FechaInicio = result.Value;
					// The text is day/month/four-digit year. It is used in the step-3 header and
					// is the field the CanExecute checks test.
					FechaInicioStr = result.Value.ToString("dd/MM/yyyy");
				}
				else
				{
					FechaInicio = null;
					FechaInicioStr = string.Empty;
				}
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
		private bool CanExecuteSeleccionarFechaInicioCommand()
		{
			return true;
		}
		public IMvxAsyncCommand SiguientePaso3Command => _siguientePaso3Command ?? (_siguientePaso3Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso3Command(), () => CanExecuteSiguientePaso3Command()));
		/// <summary>
		/// Collapsing step 3 leaves every panel closed, and the step-3 header summarises the choice
		/// as periodicity followed by start date.
		/// </summary>
		private async Task ExecuteSiguientePaso3Command()
		{
			try
			{
				Paso3Expanded = false;
				CabeceraPaso3 = PeriodicidadSeleccionada + " - " + FechaInicioStr;
				RegistrarSiguientePasoTresAdobe();
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
		/// <summary>
		/// ValidarImporteMaxMin is called here for its result, and also for its side effect of
		/// updating _ImporteSeleccionado.
		/// </summary>
		private bool CanExecuteSiguientePaso3Command()
		{
			return !string.IsNullOrEmpty(Importe) &&
			ValidarImporteMaxMin(Importe) &&
				!string.IsNullOrEmpty(PeriodicidadSeleccionada) &&
				!string.IsNullOrEmpty(FechaInicioStr);
		}
		public IMvxAsyncCommand ConfigurarCommand => _configurarCommand ?? (_configurarCommand = new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand()));
		/// <summary>
		/// Fills InputParameter.Meta in place with the amount in euros, the periodicity, the start
		/// date and the origin IBAN. It adds a single periodic transfer from the selected account's
		/// number to the goal account number. The FechaInicio cast only runs when the command is
		/// enabled, and enabling it requires a non-empty FechaInicioStr, which is only set
		/// alongside a date. The same Flat and IdOperacion are passed on to the detail view model.
		/// </summary>
		private async Task ExecuteConfigurarCommand()
		{
			try
			{
				RegistrarConfigurarAdobe();
				var meta = InputParameter.Meta;
				meta.Importe = new AmountViewModelNoDecimal(Convert.ToDouble(_ImporteSeleccionado), "€");
				meta.Periodicidad = PeriodicidadSeleccionada;
				meta.FechaInicio = (DateTime)FechaInicio;
				meta.Iban = CuentaSeleccionada.Iban;
				meta.MetodosAhorroAsociados = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.MetodosAhorroAsociados();
				meta.MetodosAhorroAsociados.TransferenciasPeriodicas = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodica>
				{
					new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodica()
					{
						CuentaCccMetasDestino = meta.NumCuenta,
						CuentaOrigenCcc = CuentaSeleccionada.NumCuenta,
						FechaComienzo = FechaInicio,
						Importe = Convert.ToDecimal(_ImporteSeleccionado),
						MetaId = new Guid(),
						NombreTitular = App.Usuario.NombreCompleto,
						Periodicidad = PeriodicidadSeleccionada == "Semanal" ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.Periodicidad.Semanal : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.Periodicidad.Mensual,
					}
				};
				
				var viewModelArgs = new CrearMetaAhorroPeriodicoDetalleViewModelArgs
				{
					IdOperacion = InputParameter.IdOperacion,
					Meta = meta,
					Flat = InputParameter.Flat
				};
				await _navigationService.Navigate<CrearMetaAhorroPeriodicoDetalleViewModel, CrearMetaAhorroPeriodicoDetalleViewModelArgs>(viewModelArgs);
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
		}
		/// <summary>
		/// Repeats the range check on _ImporteSeleccionado even after ValidarImporteMaxMin has just
		/// refreshed it.
		/// </summary>
		private bool CanExecuteConfigurarCommand()
		{
			return CuentaMetaSeleccionada &&
			!string.IsNullOrEmpty(Importe) &&
				CuentaSeleccionada != null &&
			ValidarImporteMaxMin(Importe) &&
				_ImporteSeleccionado>= _ImporteMinimoPeriodica &&
				_ImporteSeleccionado <=_ImporteMaximoPeriodica&&
				!string.IsNullOrEmpty(PeriodicidadSeleccionada) &&
				!string.IsNullOrEmpty(FechaInicioStr);
		}
		string fechaInicioStr;
		/// <summary>
		/// Text setters such as this one raise CanExecuteChanged by hand, because commands are not
		/// re-evaluated automatically when the properties they read change.
		/// </summary>
		public string FechaInicioStr
		{
			get { return fechaInicioStr; }
			set
			{
				SetProperty(ref fechaInicioStr, value);
				SiguientePaso3Command.RaiseCanExecuteChanged();
				ConfigurarCommand.RaiseCanExecuteChanged();
			}
		}

		string cuentaMeta;
		public string CuentaMeta
		{
			get { return cuentaMeta; }
			set
			{
				SetProperty(ref cuentaMeta, value);
			}
		}
		string cuentaMetaStr;
		public string CuentaMetaStr
		{
			get { return cuentaMetaStr; }
			set
			{
				SetProperty(ref cuentaMetaStr, value);
			}
		}
		bool cuentaMetaSeleccionada;
		public bool CuentaMetaSeleccionada
		{
			get { return cuentaMetaSeleccionada; }
			set
			{
				SetProperty(ref cuentaMetaSeleccionada, value);
				// The step-2 header shows the masked goal account and a localized label when
				// confirmed, and is null when unconfirmed.
				CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
				SiguientePaso2Command.RaiseCanExecuteChanged();
				ConfigurarCommand.RaiseCanExecuteChanged();
			}
		}
		List<CuentaItemViewModel> cuentas;
		public List<CuentaItemViewModel> Cuentas
		{
			get { return cuentas; }
			set
			{
				SetProperty(ref cuentas, value);
			}
		}
		CuentaItemViewModel cuentaSeleccionada;
		/// <summary>
		/// The header is the masked account number, plus " - Alias" when an alias exists. It is
		/// null when no account is selected.
		/// </summary>
		public CuentaItemViewModel CuentaSeleccionada
		{
			get { return cuentaSeleccionada; }
			set
			{
				SetProperty(ref cuentaSeleccionada, value);
				if (string.IsNullOrEmpty(CuentaSeleccionada?.Alias))
				{
					CabeceraPaso1 = value != null ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) ?? "" : null;
				}
				else
				{
					CabeceraPaso1 = value != null ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) + " - " + CuentaSeleccionada.Alias : null;
				}
				SiguientePaso1Command.RaiseCanExecuteChanged();
				ConfigurarCommand.RaiseCanExecuteChanged();
			}

		}
		string cabeceraPaso1;
		public string CabeceraPaso1
		{
			get { return cabeceraPaso1; }
			set
			{
				SetProperty(ref cabeceraPaso1, value);
			}
		}
		bool paso1Expanded;
		/// <summary>
		/// The three Paso*Expanded setters keep at most one panel open. Setting one to true forces
		/// the other two false, while setting false changes nothing else. In the chained
		/// assignment, the right-hand panel is assigned first.
		/// </summary>
		public bool Paso1Expanded
		{
			get { return paso1Expanded; }
			set
			{
				SetProperty(ref paso1Expanded, value);
				if (value)
                {
					Paso2Expanded = Paso3Expanded = false;
                }

			}
		}

		string cabeceraPaso2;
		public string CabeceraPaso2
		{
			get { return cabeceraPaso2; }
			set
			{
				SetProperty(ref cabeceraPaso2, value);
			}
		}
		bool paso2Expanded;
		public bool Paso2Expanded
		{
			get { return paso2Expanded; }
			set
			{
				SetProperty(ref paso2Expanded, value);
				if (value)
				{
					Paso1Expanded = Paso3Expanded = false;
				}
			}
		}

		bool paso3Expanded;
		public bool Paso3Expanded
		{
			get { return paso3Expanded; }
			set
			{
				SetProperty(ref paso3Expanded, value);
				if (value)
				{
					Paso2Expanded = Paso1Expanded = false;
				}
			}
		}
		List<PeriodicidadItemViewModel> periodicidades;
		public List<PeriodicidadItemViewModel> Periodicidades
		{
			get { return periodicidades; }
			set
			{
				SetProperty(ref periodicidades, value);
			}
		}
		string periodicidadSeleccionada;
		public string PeriodicidadSeleccionada
		{
			get { return periodicidadSeleccionada; }
			set
			{
				SetProperty(ref periodicidadSeleccionada, value);
				SiguientePaso3Command.RaiseCanExecuteChanged();
				ConfigurarCommand.RaiseCanExecuteChanged();
			}
		}
		string importe;
		public string Importe
		{
			get { return importe; }
			set
			{
				SetProperty(ref importe, value);
				SiguientePaso3Command.RaiseCanExecuteChanged();
				ConfigurarCommand.RaiseCanExecuteChanged();
			}
		}
		/// <summary>
		/// Commas are the es-ES decimal separator, so dots are first turned into commas and the
		/// text must then match the regex and parse in es-ES. For example, "50.5" becomes "50,5",
		/// which matches and parses to 50.5, and it is accepted if it lies within the min and max.
		/// "12,345" fails the regex because it has three decimals. Both outcomes overwrite
		/// _ImporteSeleccionado.
		/// </summary>
		private bool ValidarImporteMaxMin(string value)
		{
			if (string.IsNullOrEmpty(value)) return false;

			string val = value.Replace(".", ",");//comprobar la "," no la ".", por tema de decimales, o los miles
			var culture = new CultureInfo("es-ES");
			var decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
			var groupSeparator = culture.NumberFormat.NumberGroupSeparator;

			var rgx = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
			var match = rgx.Match(val);
			var result = double.TryParse(val, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out var resultado);

			if ((match.Success & result) && resultado >= _ImporteMinimoPeriodica && resultado <= _ImporteMaximoPeriodica)
			{
				_ImporteSeleccionado = resultado;
				return true;
			}
			else
			{
				_ImporteSeleccionado = 0;
				return false;
			}
		}
	
		DateTime? fechaInicio;
		public DateTime? FechaInicio
		{
			get { return fechaInicio; }
			set
			{
				SetProperty(ref fechaInicio, value);
				SiguientePaso3Command.RaiseCanExecuteChanged();
				ConfigurarCommand.RaiseCanExecuteChanged();
			}
		}
		string cabeceraPaso3;
		public string CabeceraPaso3
		{
			get { return cabeceraPaso3; }
			set
			{
				SetProperty(ref cabeceraPaso3, value);
				ConfigurarCommand.RaiseCanExecuteChanged();
			}
		}

		#region Analytics
		/// <summary>
		/// Returning null leaves this view with no page-level data layer of its own. Step tracking
		/// is done by the methods below.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}

		/// <summary>
		/// Each step method sends the same flow fields taken from InputParameter.Flat, plus its own
		/// step number and subsection label (4 to 7). Null-conditional access sends nulls when Flat
		/// is absent.
		/// </summary>
		private void RegistrarSiguientePasoUnoAdobe()
		{
			
			var dataElements = new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("mis finanzas", "mis metas", "crear meta", "4 cuenta a descontar ahorro", "", "")
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithProductName(InputParameter?.Flat?.ProductName)
					.WithProcessTerm("periodico")
					.WithProductArea("particulares")
					.WithProductType("cuentas")
					.WithProcessStep("4")
					.WithProductCode(InputParameter?.Flat?.ProductCode)
					.WithProcessStatus("en curso")
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.WithEvent(4, InputParameter?.Flat?.TransactionId)
				.Build();

			TrackState(dataElements);
		}

		private void RegistrarSiguientePasoDosAdobe()
		{
			
			var dataElements = new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("mis finanzas", "mis metas", "crear meta", "5 cuenta a depositar ahorro", "", "")
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithProductName(InputParameter?.Flat?.ProductName)
					.WithProcessTerm("periodico")
					.WithProductArea("particulares")
					.WithProductType("cuentas")
					.WithProductCode(InputParameter?.Flat?.ProductCode)
					.WithProcessStep("5")
					.WithProcessStatus("en curso")
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.WithEvent(5, InputParameter?.Flat?.TransactionId)
				.Build();

			TrackState(dataElements);
		}

		private void RegistrarSiguientePasoTresAdobe()
		{
			
			var dataElements = new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("mis finanzas", "mis metas", "crear meta", "6 periodicidad", "", "")
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithProductName(InputParameter?.Flat?.ProductName)
					.WithProcessTerm("periodico")
					.WithProductArea("particulares")
					.WithProductType("cuentas")
					.WithProcessStep("6")
					.WithProductCode(InputParameter?.Flat?.ProductCode)
					.WithProcessStatus("en curso")
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.WithEvent(6, InputParameter?.Flat?.TransactionId)
				.Build();

			TrackState(dataElements);
		}
		/// <summary>
		/// Called at the start of ExecuteConfigurarCommand, so this state is recorded before the
		/// meta is built and before any navigation failure.
		/// </summary>
		private void RegistrarConfigurarAdobe()
			{
				
				var dataElements = new AdobeAnalyticsService.DataLayerBuilder()
					.WithSubsections("mis finanzas", "mis metas", "crear meta", "7 configurar metodo", "", "")
						.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
						.WithProductName(InputParameter?.Flat?.ProductName)
						.WithProcessTerm("periodico")
						.WithProductArea("particulares")
						.WithProcessStep("7")
						.WithProductType("cuentas")
						.WithProductCode(InputParameter?.Flat?.ProductCode)
						.WithProcessStatus("en curso")
						.WithProcessType("operativa cliente")
						.WithProcessName(InputParameter?.Flat?.ProcessName)
						.WithTransactionID(InputParameter?.Flat?.TransactionId)
						.WithEvent(7, InputParameter?.Flat?.TransactionId)
					.Build();

				TrackState(dataElements);
			}
		#endregion
	}
}
