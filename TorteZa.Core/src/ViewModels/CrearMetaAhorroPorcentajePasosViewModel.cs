/*
 * Runs a three-step wizard for a savings goal funded by a percentage of income. Step one picks a
 * source account, step two confirms the goal account found among the user's accounts, and step
 * three collects the percentage, the limit and the start date. Initialize loads the accounts and
 * opens step one, and each Siguiente command opens the next step and sends an analytics state.
 * Property setters keep the step headers current and re-raise CanExecuteChanged on the commands
 * that depend on them. ConfigurarCommand writes the collected values into InputParameter.Meta and
 * navigates to the detail screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Globalization;
using System.Text.RegularExpressions;
using static TorteZa.Core.Helpers.Constants;

namespace TorteZa.Core.ViewModels;

public class CrearMetaAhorroPorcentajePasosViewModel : BaseWizardViewModel<CrearMetaAhorroPorcentajePasosViewModelArgs>
{
    private readonly ILocalizationService _localizationService;
	/// <summary>
	/// Parsed percentage from the last ValidarPorcentaje call, and 0 when that call failed.
	/// ExecuteConfigurarCommand reads this field, not the Porcentaje text.
	/// </summary>
	private double _ImportePorcentaje;
	/// <summary>
	/// Parsed limit from the last ValidarLimite call, and 0 when that call failed.
	/// ExecuteConfigurarCommand reads it to build the limit amount.
	/// </summary>
	private double _ImporteLimite;

	#region Fields
	/// <summary>
	/// Image bytes shown on the welcome area, loaded once in Initialize.
	/// </summary>
	private byte[] _rutaImagen;

    /// <summary>
    /// Backing fields for the commands, each created on first access of its property and reused
    /// afterwards.
    /// </summary>
    private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
    private IMvxAsyncCommand _siguientePaso1Command;
    private IMvxAsyncCommand _seleccionarCuentaMetaCommand;
    private IMvxAsyncCommand _siguientePaso2Command;
    private IMvxAsyncCommand _seleccionarFechaInicioCommand;
    private IMvxAsyncCommand _descubrirIngresosCommand;
    private IMvxAsyncCommand _siguientePaso3Command;
    private IMvxAsyncCommand _configurarCommand;

    private string fechaInicioStr;

    private string cuentaMeta;
    private string cuentaMetaStr;
    private bool cuentaMetaSeleccionada;
    private List<CuentaItemViewModel> cuentas;
    private CuentaItemViewModel cuentaSeleccionada;

    private string cabeceraPaso1;
    private bool paso1Expanded;

    private string cabeceraPaso2;
    private bool paso2Expanded;

    private bool paso3Expanded;
    private string _Porcentaje;
    private string _Limite;
    private DateTime? fechaInicio;

    private string cabeceraPaso3;

    #endregion

    #region Properties

    public override bool OcultarToolbarInferior => true;
    #endregion

    public CrearMetaAhorroPorcentajePasosViewModel()
    {

    }

    /// <summary>
    /// Sets the title, loads the image, waits one second, loads the accounts and then opens step
    /// one. Any failure goes to HandleTalvotixError, and IsBusy is cleared in every case.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(LocalizationConstants.AhorroPasos.Pantalla.Title));

            RutaImagen = await ObtenerImagen("ahorroporcentajeingresosmetawelcome");

            await Task.Delay(1000);

            await LoadCuentas();

            // Opening step one collapses steps two and three through the Paso1Expanded setter.
            Paso1Expanded = true;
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

    public byte[] RutaImagen
    {
        get => _rutaImagen;
        set => SetProperty(ref _rutaImagen, value);
    }

    /// <summary>
    /// Splits the user's accounts in two. The first account with Modo "90" and Convenio 0 becomes
    /// the goal account, and its IBAN and number are written into InputParameter.Meta. Every other
    /// account that is operable and consultable and not Modo "90" becomes a selectable source
    /// account.
    /// </summary>
    private async Task LoadCuentas()
    {
        IEnumerable<CuentaManagerModel> cuentasTotales = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

        CuentaManagerModel? cuentaMeta = null;

        if (cuentasTotales != null && cuentasTotales.Any())
        {
            // Only the first match is kept; if none matches, the goal account stays unset and
            // CuentaMeta stays null.
            cuentaMeta = cuentasTotales.Where(n => n.Modo == "90" && n.Convenio == 0).FirstOrDefault();
        }

        if (cuentaMeta != null)
        {
            InputParameter.Meta.CuentaMeta = cuentaMeta.Iban;
            InputParameter.Meta.NumCuenta = cuentaMeta.Numero;
            CuentaMeta = cuentaMeta.Iban;
            CuentaMetaStr = $"{CuentaMeta.OfuscarNumero()} - {GetLocalizedText(nameof(LocalizationConstants.AhorroPasos.Pantalla.CuentaMeta))}"; ;
        }
        // Excluding Modo "90" keeps the goal account out of the source list, so a user cannot pick
        // it as the source.
        Cuentas = MappingCuentas(cuentasTotales.Where(c => c.EsOperable && c.EsConsultable && c.Modo != "90").ToList());
    }

    /// <summary>
    /// Copies each manager model into a new item view model in input order, with every item
    /// starting unselected.
    /// </summary>
    private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
    {
        List<CuentaItemViewModel> cuentaItemViewModels = new List<CuentaItemViewModel>();

        foreach (var cuentaManagerModel in cuentaManagerModels)
        {
            var itemViewModel = new CuentaItemViewModel()
            {
                Alias = cuentaManagerModel.Alias,
                CodigoMoneda = cuentaManagerModel.CodigoMoneda,
                Iban = cuentaManagerModel.Iban,
                NumCuenta = cuentaManagerModel.Numero,
                IdBanco = cuentaManagerModel.IdBanco,
                IdInternoCuenta = cuentaManagerModel.IdInternoCuenta,
                IsSelected = false,
                SaldoCapital = new AmountViewModel(cuentaManagerModel.SaldoCapital,
                cuentaManagerModel.SimboloMoneda),
                SimboloMoneda = cuentaManagerModel.SimboloMoneda,
            };

            cuentaItemViewModels.Add(itemViewModel);
        }

        return cuentaItemViewModels;
    }

    #region Commands

    public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand
        ??= new MvxAsyncCommand<CuentaItemViewModel>(
            async (CuentaItemViewModel cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
            (CuentaItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand());
    /// <summary>
    /// Clears IsSelected on every listed account before marking the chosen one, so at most one
    /// account shows as selected. Assigning CuentaSeleccionada then updates the step one header and
    /// the dependent commands.
    /// </summary>
    private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
    {
        try
        {
            foreach (var item in Cuentas)
                item.IsSelected = false;
            cuenta.IsSelected = true;
            CuentaSeleccionada = cuenta;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteSeleccionarCuentaCommand() => true;

    public IMvxAsyncCommand SiguientePaso1Command => _siguientePaso1Command
        ??= new MvxAsyncCommand(() => ExecuteSiguientePaso1Command(),
            () => CanExecuteSiguientePaso1Command());
    /// <summary>
    /// Opens step two, which collapses steps one and three, then records analytics step 4.
    /// </summary>
    private async Task ExecuteSiguientePaso1Command()
    {
        try
        {
            Paso2Expanded = true;

            RegistrarSiguientePasoUnoAdobe();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    /// <summary>
    /// Step one can only advance once a source account is chosen; the CuentaSeleccionada setter
    /// re-raises this check.
    /// </summary>
    private bool CanExecuteSiguientePaso1Command()
    {
        return CuentaSeleccionada != null;
    }

    public IMvxAsyncCommand SeleccionarCuentaMetaCommand => _seleccionarCuentaMetaCommand
        ??= new MvxAsyncCommand(() => ExecuteSeleccionarCuentaMetaCommand(),
            () => CanExecuteSeleccionarCuentaMetaCommand());
    /// <summary>
    /// Toggles the goal account confirmation; a second tap clears it again and disables step two
    /// and ConfigurarCommand.
    /// </summary>
    private async Task ExecuteSeleccionarCuentaMetaCommand()
    {
        try
        {
            CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteSeleccionarCuentaMetaCommand() => true;

    public IMvxAsyncCommand SiguientePaso2Command => _siguientePaso2Command
        ??= new MvxAsyncCommand(() => ExecuteSiguientePaso2Command(),
            () => CanExecuteSiguientePaso2Command());
    /// <summary>
    /// Opens step three, which collapses steps one and two, then records analytics step 5.
    /// </summary>
    private async Task ExecuteSiguientePaso2Command()
    {
        try
        {
            Paso3Expanded = true;

            RegistrarSiguientePasoDosAdobe();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteSiguientePaso2Command()
    {
        return CuentaMetaSeleccionada;
    }

    public IMvxAsyncCommand SeleccionarFechaInicioCommand => _seleccionarFechaInicioCommand
        ??= new MvxAsyncCommand(() => ExecuteSeleccionarFechaInicioCommand(),
            () => CanExecuteSeleccionarFechaInicioCommand());
    /// <summary>
    /// Shows a date picker limited to the range from now to the goal's target date. It starts on
    /// the current start date, or on today if there is none.
    /// </summary>
    private async Task ExecuteSeleccionarFechaInicioCommand()
    {
        try
        {
            DateTime? date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
            {
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true,
                MaximumDate = InputParameter.Meta.FechaObjetivo,
                MinimumDate = DateTime.Now,
                SelectedDate = FechaInicio ?? DateTime.Now
            });

            // A returned date sets both FechaInicio and its dd/MM/yyyy text, for example 5 March
            // 2025 becomes "05/03/2025". A null result clears both values, which disables step
            // three and ConfigurarCommand.
            if (date is not null)
            {
                FechaInicio = date.Value;
                FechaInicioStr = date.Value.ToString("dd/MM/yyyy");
            }
            else
            {
                FechaInicio = null;
                FechaInicioStr = String.Empty;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteSeleccionarFechaInicioCommand() => true;

    public IMvxAsyncCommand DescubrirIngresosCommand => _descubrirIngresosCommand
       ??= new MvxAsyncCommand(() => ExecuteDescubrirIngresosCommand());
    /// <summary>
    /// Opens the screen for discovering incomes; it has no CanExecute, so it is always enabled.
    /// </summary>
    private async Task ExecuteDescubrirIngresosCommand()
    {
        try
        {
            await _navigationService.Navigate<CrearMetaAhorroPorcentajeDescubreViewModel>();
        }
        catch (Exception ex)
        {
           await HandleTalvotixError(ex);
        }
    }

    public IMvxAsyncCommand SiguientePaso3Command => _siguientePaso3Command
        ??= new MvxAsyncCommand(() => ExecuteSiguientePaso3Command(),
            () => CanExecuteSiguientePaso3Command());
    /// <summary>
    /// Collapses step three without opening another step and shows the entered percentage in its
    /// header. For example, "10" becomes "10 %". Then it records analytics step 6.
    /// </summary>
    private async Task ExecuteSiguientePaso3Command()
    {
        try
        {
            Paso3Expanded = false;

            CabeceraPaso3 = Porcentaje + " %";

            RegistrarSiguientePasoTresAdobe();
        }
        catch (Exception ex)
        {
           await HandleTalvotixError(ex);
        }
    }
    /// <summary>
    /// Step three needs a valid percentage, a valid limit and a chosen start date. Calling the two
    /// validators here also refreshes _ImportePorcentaje and _ImporteLimite as a side effect.
    /// </summary>
    private bool CanExecuteSiguientePaso3Command()
    {
		return !string.IsNullOrEmpty(Porcentaje) &&
			ValidarPorcentaje(Porcentaje) &&
			!string.IsNullOrEmpty(Limite) &&
			ValidarLimite(Limite) &&
			!string.IsNullOrEmpty(FechaInicioStr);
	}

	/// <summary>
	/// Accepts a non-negative number with at most two decimals and stores its value in
	/// _ImportePorcentaje. For example, "12.5" becomes "12,5" and passes with a stored 12.5.
	/// "1.000" becomes "1,000", fails the regex because of its three decimals, and stores 0.
	/// </summary>
	private bool ValidarPorcentaje(string value)
    {
        if (string.IsNullOrEmpty(value)) { return false; }

        // Dots are turned into commas first, so either key can serve as the decimal mark under the
        // es-ES format, where the comma is the decimal separator.
        var cad1 = value.Replace(".", ",");
        var specificCulture = new CultureInfo("es-ES");
        string decimalSeparator = specificCulture.NumberFormat.NumberDecimalSeparator;
        string groupSeparator = specificCulture.NumberFormat.NumberGroupSeparator;
        var r = new Regex("^\\(?\\s*\\(?(" +
                         "((\\d{1,3}(" +
                         "(" + "\\" + groupSeparator + "\\d{3})*|\\d*))?(" +
                         "\\" + decimalSeparator + "\\d{1,2})?)" +
                         "|" +
                         "((\\d{1,3}(" +
                         "(" + "\\" + groupSeparator + "\\d{3})*|\\d*))(" +
                         "\\" + decimalSeparator + "\\d{0,2})?))\\)?$");

        Match m = r.Match(cad1);
        // AllowDecimalPoint alone gives no leading sign, so a negative input fails to parse; the
        // result >= 0 check then covers what is left.
        bool double1 = double.TryParse(cad1, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out double result);
        if ((m.Success) && (double1) && (result >= 0))
        {
            _ImportePorcentaje = result;
            return true;
        }
        else
        {
            _ImportePorcentaje = 0;
            return false;
        }
    }

	/// <summary>
	/// Same rules as ValidarPorcentaje, with the value stored in _ImporteLimite instead. For
	/// example, "300" passes and stores 300, while "abc" fails and stores 0.
	/// </summary>
	private bool ValidarLimite(string value)
	{
		if (string.IsNullOrEmpty(value)) { return false; }

		var cad1 = value.Replace(".", ",");
		var specificCulture = new CultureInfo("es-ES");
		string decimalSeparator = specificCulture.NumberFormat.NumberDecimalSeparator;
		string groupSeparator = specificCulture.NumberFormat.NumberGroupSeparator;
		var r = new Regex("^\\(?\\s*\\(?(" +
						 "((\\d{1,3}(" +
						 "(" + "\\" + groupSeparator + "\\d{3})*|\\d*))?(" +
						 "\\" + decimalSeparator + "\\d{1,2})?)" +
						 "|" +
						 "((\\d{1,3}(" +
						 "(" + "\\" + groupSeparator + "\\d{3})*|\\d*))(" +
						 "\\" + decimalSeparator + "\\d{0,2})?))\\)?$");

		Match m = r.Match(cad1);
		bool double1 = double.TryParse(cad1, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out double result);
		if ((m.Success) && (double1) && (result >= 0))
		{
			_ImporteLimite = result;
			return true;
		}
		else
		{
			_ImporteLimite = 0;
			return false;
		}
	}

	public IMvxAsyncCommand ConfigurarCommand => _configurarCommand
        ??= new MvxAsyncCommand(() => ExecuteConfigurarCommand(),
            () => CanExecuteConfigurarCommand());
    /// <summary>
    /// Records analytics step 7, then fills InputParameter.Meta with the limit, percentage, start
    /// date and source IBAN. It attaches a single percentage-of-income saving entry and navigates
    /// to the detail screen with the meta, IdOperacion and Flat.
    /// </summary>
    private async Task ExecuteConfigurarCommand()
    {
        try
        {
            RegistrarConfigurarAdobe();

            MetaItemViewModel meta = InputParameter.Meta;
			// The limit comes from the parsed field and is always labelled with the euro sign.
			meta.Limite = new AmountViewModelNoDecimal(Convert.ToDouble(_ImporteLimite), "€");
			meta.PorcentajeIngresos = _ImportePorcentaje;
            // FechaInicio.Value relies on CanExecuteConfigurarCommand, because FechaInicioStr is
            // only non-empty when the picker has also set FechaInicio.
            meta.FechaInicio = FechaInicio.Value;
            meta.Iban = CuentaSeleccionada.Iban;
            meta.MetodosAhorroAsociados = new MetodosAhorroAsociados();
            meta.MetodosAhorroAsociados.AhorrosPorcentualesIngresos = new List<AhorroPorcentualIngreso>()
            {
                new AhorroPorcentualIngreso()
                {
                    // The goal account IBAN comes from the one LoadCuentas found. It is null when
                    // no account matched.
                    IdMeta = InputParameter.Meta.Id,
                    NombreUsuario = App.Usuario.NombreCompleto,
                    FechaInicio = FechaInicio.Value,
                    Porcentaje = Porcentaje.ToDecimal(),
                    IbanCuentaMetasDestino = InputParameter?.Meta?.CuentaMeta,
                    LimiteAhorroMaximo = Convert.ToDecimal(_ImporteLimite),
                    IbanCuentaOrigen = CuentaSeleccionada.Iban,
                    FechaCreacion = DateTime.Now
                },
            };

            CrearMetaAhorroPorcentajeDetalleViewModelArgs args = new CrearMetaAhorroPorcentajeDetalleViewModelArgs()
            {
                IdOperacion = InputParameter.IdOperacion,
                Meta = meta,
                Flat = InputParameter.Flat,
            };

            await _navigationService.Navigate<CrearMetaAhorroPorcentajeDetalleViewModel, CrearMetaAhorroPorcentajeDetalleViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    /// <summary>
    /// Requires every step to be complete: the goal account confirmed, a source account chosen, a
    /// valid percentage and limit, and a start date. The validators refresh the parsed fields here
    /// as well.
    /// </summary>
    private bool CanExecuteConfigurarCommand()
    {
		return CuentaMetaSeleccionada &&
		!string.IsNullOrEmpty(Porcentaje) &&
		CuentaSeleccionada != null &&
		ValidarPorcentaje(Porcentaje) &&
        !string.IsNullOrEmpty(Limite) &&
        ValidarLimite(Limite) &&
        !string.IsNullOrEmpty(FechaInicioStr);
	}

    #endregion

    #region

    public string FechaInicioStr
    {
        get => fechaInicioStr;
        set
        {
            SetProperty(ref fechaInicioStr, value);
            // Step 3 and ConfigurarCommand are both refreshed here, since both depend on this text.
            SiguientePaso3Command.RaiseCanExecuteChanged();
            ConfigurarCommand.RaiseCanExecuteChanged();
        }
    }

    public string CuentaMeta
    {
        get => cuentaMeta;
        set
        {
            SetProperty(ref cuentaMeta, value);        
        }
    }

    public string CuentaMetaStr
    {
        get => cuentaMetaStr;
        set
        {
            SetProperty(ref cuentaMetaStr, value);
        }
    }

    /// <summary>
    /// Besides storing the flag, the setter builds the step two header from the masked goal
    /// account, or clears it when the flag is unset. It then re-raises the two commands that depend
    /// on the flag.
    /// </summary>
    public bool CuentaMetaSeleccionada
    {
        get => cuentaMetaSeleccionada;
        set
        {
            SetProperty(ref cuentaMetaSeleccionada, value);

            CabeceraPaso2 = value ? $"{CuentaMeta.OfuscarNumero()} - {GetLocalizedText(nameof(LocalizationConstants.AhorroPasos.Pantalla.CuentaMeta))}" : null;

            SiguientePaso2Command.RaiseCanExecuteChanged();
            ConfigurarCommand.RaiseCanExecuteChanged();
        }
    }

    public List<CuentaItemViewModel> Cuentas
    {
        get => cuentas;
        set
        {
            SetProperty(ref cuentas, value);
        }
    }

    /// <summary>
    /// The step one header shows the masked account number, followed by " - " and the alias when
    /// there is one. For example, with alias "Nómina" it shows the masked number then "- Nómina";
    /// with no alias only the masked number; and null when the selection is cleared.
    /// </summary>
    public CuentaItemViewModel CuentaSeleccionada
    {
        get => cuentaSeleccionada;
        set
        {
            SetProperty(ref cuentaSeleccionada, value);

            if (string.IsNullOrEmpty(CuentaSeleccionada?.Alias))
            {
                CabeceraPaso1 = value is null ? null : CuentaSeleccionada?.NumCuenta.OfuscarNumero() ?? "";
            }
            else
            {
                CabeceraPaso1 = value is null ? null : $"{CuentaSeleccionada?.NumCuenta.OfuscarNumero()} - {CuentaSeleccionada?.Alias}";

            }

            SiguientePaso1Command.RaiseCanExecuteChanged();
            ConfigurarCommand.RaiseCanExecuteChanged();
        }
    }

    public string CabeceraPaso1
    {
        get => cabeceraPaso1;
        set
        {
            SetProperty(ref cabeceraPaso1, value);
        }
    }

    /// <summary>
    /// The three step panels act as an accordion: setting any one to true sets the other two to
    /// false. Setting one to false leaves the others unchanged.
    /// </summary>
    public bool Paso1Expanded
    {
        get => paso1Expanded;
        set
        {
            SetProperty(ref paso1Expanded, value);

            if (value)
            {
                Paso2Expanded = Paso3Expanded = false;
            }
        }
    }

    public string CabeceraPaso2
    {
        get => cabeceraPaso2;
        set
        {
            SetProperty(ref cabeceraPaso2, value);
        }
    }

    public bool Paso2Expanded
    {
        get => paso2Expanded;
        set
        {
            SetProperty(ref paso2Expanded, value);

            if (value)
            {
                Paso1Expanded = Paso3Expanded = false;
            }
        }
    }

    public bool Paso3Expanded
    {
        get => paso3Expanded;
        set
        {
            SetProperty(ref paso3Expanded, value);

            if (value)
            {
                Paso2Expanded = Paso1Expanded = false;
            }
        }
    }

    /// <summary>
    /// Each change of the percentage text re-evaluates step three and ConfigurarCommand, and that
    /// evaluation re-parses the value.
    /// </summary>
    public string Porcentaje
    {
        get => _Porcentaje;
        set
        {
            SetProperty(ref _Porcentaje, value);
            SiguientePaso3Command?.RaiseCanExecuteChanged();
            ConfigurarCommand?.RaiseCanExecuteChanged();
        }
    }

    public string Limite
    {
        get => _Limite;
        set
        {
            SetProperty(ref _Limite, value);
            SiguientePaso3Command.RaiseCanExecuteChanged();
            ConfigurarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Only re-raises the commands; the date text, which the checks read, is set next to this value
    /// in the picker command.
    /// </summary>
    public DateTime? FechaInicio
    {
        get => fechaInicio;
        set
        {
            SetProperty(ref fechaInicio, value);
            SiguientePaso3Command.RaiseCanExecuteChanged();
            ConfigurarCommand.RaiseCanExecuteChanged();
        }
    }

    public string CabeceraPaso3
    {
        get => cabeceraPaso3;
        set
        {
            SetProperty(ref cabeceraPaso3, value);
            ConfigurarCommand.RaiseCanExecuteChanged();
        }
    }

    #endregion

    /// <summary>
    /// Returns null; analytics for this screen go through the four Registrar methods.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return default;
    }

    #region Adobe

    /// <summary>
    /// Sends analytics state step 4 with event 4 for leaving the source account step. Origin,
    /// product, process name and transaction come from InputParameter.Flat, and each may be null.
    /// </summary>
    private void RegistrarSiguientePasoUnoAdobe()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas",
                "mis metas",
                "crear meta",
                "4 cuenta a descontar ahorro")
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(this.InputParameter?.Flat?.ProductName)
            .WithProcessTerm("porcentaje ingreso")
            .WithProductArea("particulares")
            .WithProductType("cuentas")
            .WithProcessStep("4")
            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
            .WithProcessStatus("en curso")
            .WithProcessType("operativa cliente")
            .WithProcessName(this.InputParameter?.Flat?.ProcessName)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithEvent(4, this.InputParameter?.Flat?.TransactionId)
            .Build());
    }
    /// <summary>
    /// Sends step 5 with event 5 for leaving the goal account step, using the same Flat values.
    /// </summary>
    private void RegistrarSiguientePasoDosAdobe()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas",
                "mis metas",
                "crear meta",
                "5 cuenta a depositar ahorro")
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(this.InputParameter?.Flat?.ProductName)
            .WithProcessTerm("porcentaje ingreso")
            .WithProductArea("particulares")
            .WithProductType("cuentas")
            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
            .WithProcessStep("5")
            .WithProcessStatus("en curso")
            .WithProcessType("operativa cliente")
            .WithProcessName(this.InputParameter?.Flat?.ProcessName)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithEvent(5, this.InputParameter?.Flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Sends step 6 with event 6 when step three is completed.
    /// </summary>
    private void RegistrarSiguientePasoTresAdobe()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas",
                "mis metas",
                "crear meta",
                "6 periodicidad")
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(this.InputParameter?.Flat?.ProductName)
            .WithProcessTerm("porcentaje ingreso")
            .WithProductArea("particulares")
            .WithProductType("cuentas")
            .WithProcessStep("6")
            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
            .WithProcessStatus("en curso")
            .WithProcessType("operativa cliente")
            .WithProcessName(this.InputParameter?.Flat?.ProcessName)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithEvent(6, this.InputParameter?.Flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Sends step 7 with event 7 just before the meta is configured and the detail screen opens.
    /// </summary>
    private void RegistrarConfigurarAdobe()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas",
                "mis metas",
                "crear meta",
                "7 configurar metodo")
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(this.InputParameter?.Flat?.ProductName)
            .WithProcessTerm("porcentaje ingreso")
            .WithProductArea("particulares")
            .WithProcessStep("7")
            .WithProductType("cuentas")
            .WithProductCode(this.InputParameter?.Flat?.ProductCode)
            .WithProcessStatus("en curso")
            .WithProcessType("operativa cliente")
            .WithProcessName(this.InputParameter?.Flat?.ProcessName)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithEvent(7, this.InputParameter?.Flat?.TransactionId)
            .Build());
    }
    #endregion
}
