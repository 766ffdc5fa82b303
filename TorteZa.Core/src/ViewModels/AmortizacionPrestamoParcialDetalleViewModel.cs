/*
 * Shows the summary of a partial loan amortization before signing. When the screen opens, it
 * copies each field of the wizard's DetallePrestamo into a bindable property, works out two
 * visibility flags and an optional notice about a variable-rate period, and then records analytics
 * for step 5. One command opens the amortization schedule. Another moves to the signature screen
 * with the full detail and the Flat analytics data. A third hides the commission info panel. All
 * three commands can always execute, and any exception they throw goes to HandleTalvotixError with
 * false.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class AmortizacionPrestamoParcialDetalleViewModel : BaseReturnableWizardViewModel<AmortizacionPrestamoParcialDetalleViewModelArgs>
{
    /// <summary>
    /// Both this screen and the signature screen override this to true.
    /// </summary>
    public override bool UsarAspaParaCancelar { get { return true; } }
    /// <summary>
    /// False here, while the signature screen that follows overrides it to true.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint { get { return false; } }

    /// <summary>
    /// Command backing fields stay null until their property is first read, then hold the single
    /// MvxAsyncCommand created for it.
    /// </summary>
    private IMvxAsyncCommand _consultarNuevoCuadroCommand;
    private IMvxAsyncCommand _irAFirmaCommand;

    private string _avisoLegal;
    public string AvisoLegal
    {
        get { return _avisoLegal; }
        set
        {
            SetProperty(ref _avisoLegal, value);
        }
    }
    private string prestamo;
    public string Prestamo { get => prestamo; set => SetProperty(ref prestamo, value); }

    private string numPrestamo;
    public string NumPrestamo { get => numPrestamo; set => SetProperty(ref numPrestamo, value); }

    private string cuenta;
    public string Cuenta { get => cuenta; set => SetProperty(ref cuenta, value); }

    private string numCuenta;
    public string NumCuenta { get => numCuenta; set => SetProperty(ref numCuenta, value); }

    private AmountViewModel importeAmortizado;
    public AmountViewModel ImporteAmortizado { get => importeAmortizado; set => SetProperty(ref importeAmortizado, value); }

    private string importe;
    public string Importe { get => importe; set => SetProperty(ref importe, value); }

    private string tipoAmortizacion;
    public string TipoAmortizacion { get => tipoAmortizacion; set => SetProperty(ref tipoAmortizacion, value); }

    private string fechaFormalizacion;
    public string FechaFormalizacion { get => fechaFormalizacion; set => SetProperty(ref fechaFormalizacion, value); }

    private string fechaCancelacion;
    public string FechaCancelacion { get => fechaCancelacion; set => SetProperty(ref fechaCancelacion, value); }

    private AmountViewModel cuota;
    public AmountViewModel Cuota { get => cuota; set => SetProperty(ref cuota, value); }

    private AmountViewModel saldoAnterior;
    public AmountViewModel SaldoAnterior { get => saldoAnterior; set => SetProperty(ref saldoAnterior, value); }

    private AmountViewModel saldoPosterior;
    public AmountViewModel SaldoPosterior { get => saldoPosterior; set => SetProperty(ref saldoPosterior, value); }

    private AmountViewModel comision;
    public AmountViewModel Comision { get => comision; set => SetProperty(ref comision, value); }

    private AmountViewModel _baseCalculo;
    public AmountViewModel BaseCalculo { get => _baseCalculo; set => SetProperty(ref _baseCalculo, value); }

    private string _comisionCancelacionAnticipada;
    public string ComisionCancelacionAnticipada { get => _comisionCancelacionAnticipada; set => SetProperty(ref _comisionCancelacionAnticipada, value); }

    private AmountViewModel _importeResultante;
    public AmountViewModel ImporteResultante { get => _importeResultante; set => SetProperty(ref _importeResultante, value); }

    /// <summary>
    /// Set from whether PerdidaFinanciera is non-zero, and never changed after Initialize.
    /// </summary>
    private bool _perdidaFinancieraVisible;
    public bool PerdidaFinancieraVisible { get => _perdidaFinancieraVisible; set => SetProperty(ref _perdidaFinancieraVisible, value); }
    private AmountViewModel _perdidaFinanciera;
    public AmountViewModel PerdidaFinanciera { get => _perdidaFinanciera; set => SetProperty(ref _perdidaFinanciera, value); }
    private string _irs;
    public string IRS { get => _irs; set => SetProperty(ref _irs, value); }

    private string _diferencial;
    public string Diferencial { get => _diferencial; set => SetProperty(ref _diferencial, value); }

    private AmountViewModel _valorMercado;
    public AmountViewModel ValorMercado { get => _valorMercado; set => SetProperty(ref _valorMercado, value); }

    /// <summary>
    /// Starts with the same non-zero test as PerdidaFinancieraVisible, but
    /// CerrarInfoComisionCommand can later set it to false.
    /// </summary>
    private bool _infoComisionVisible;
    public bool InfoComisionVisible { get => _infoComisionVisible; set => SetProperty(ref _infoComisionVisible, value); }

    /// <summary>
    /// Backs CerrarInfoComisionCommand and is filled on first access.
    /// </summary>
    private IMvxAsyncCommand _cerranInfoComisionCommand;
    

    /// <summary>
    /// Stays null unless the variable-period date is later than the current local time.
    /// </summary>
    private string _infoPeriodoVariable;
    public string InfoPeriodoVariable { get => _infoPeriodoVariable; set => SetProperty(ref _infoPeriodoVariable, value); }

    private AmountViewModel totalCargo;
    public AmountViewModel TotalCargo { get => totalCargo; set => SetProperty(ref totalCargo, value); }

    /// <summary>
    /// Every property is copied from InputParameter.DetallePrestamo, so a null DetallePrestamo,
    /// PerdidaFinanciera, ComisionCancelacionAnticipada or Diferencial throws and is sent to
    /// HandleTalvotixError instead of rendering a partial screen.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            // IsBusy is set inside the try block, so the finally block clears it whether the
            // copying succeeds or throws.
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // Prestamo and Cuenta both receive NombreCuenta; the two numbers come from
            // PrestamoOfuscado and Cuenta.
            Prestamo = InputParameter.DetallePrestamo.NombreCuenta;
            NumPrestamo = InputParameter.DetallePrestamo.PrestamoOfuscado;
            Cuenta = InputParameter.DetallePrestamo.NombreCuenta;
            NumCuenta = InputParameter.DetallePrestamo.Cuenta;
            ImporteAmortizado = InputParameter.DetallePrestamo.ImporteAmortizado;
            // Keeps a string copy next to the AmountViewModel above; its text is whatever
            // AmountViewModel.ToString returns.
            Importe = InputParameter.DetallePrestamo.ImporteAmortizado.ToString();
            TipoAmortizacion = InputParameter.DetallePrestamo.TipoAmortizacionStr;
            FechaFormalizacion = InputParameter.DetallePrestamo.FechaFormalizacion;
            FechaCancelacion = InputParameter.DetallePrestamo.FechaCancelacion;
            Cuota = InputParameter.DetallePrestamo.Cuota;
            SaldoAnterior = InputParameter.DetallePrestamo.SaldoAnterior;
            SaldoPosterior = InputParameter.DetallePrestamo.SaldoPosterior;
            Comision = InputParameter.DetallePrestamo.Comision;
            TotalCargo = InputParameter.DetallePrestamo.TotalCargo;
            // If MostrarAviso is false, the notice is String.Empty rather than null.
            AvisoLegal = InputParameter.DetallePrestamo.MostrarAviso ?  GetLocalizedText("RealDecretoLey2023") : String.Empty;
            BaseCalculo = InputParameter.DetallePrestamo.BaseCalculo;
            // Formats this commission and Diferencial with three decimals through
            // AmountToString3Decimals, while the other amounts stay as AmountViewModel.
            ComisionCancelacionAnticipada = InputParameter.DetallePrestamo.ComisionCancelacionAnticipada.AmountToString3Decimals();
            ImporteResultante = InputParameter.DetallePrestamo.ImporteResultante;
            // Any non-zero amount shows the financial-loss block, negatives included. For example,
            // AmountValue 0 gives false and -12.5 gives true.
            PerdidaFinancieraVisible = InputParameter.DetallePrestamo.PerdidaFinanciera.AmountValue != 0;
            PerdidaFinanciera = InputParameter.DetallePrestamo.PerdidaFinanciera;
            IRS = InputParameter.DetallePrestamo.IRS;
            Diferencial = InputParameter.DetallePrestamo.Diferencial.AmountToString3Decimals();
            ValorMercado = InputParameter.DetallePrestamo.ValorMercado;
            InfoComisionVisible = InputParameter.DetallePrestamo.PerdidaFinanciera.AmountValue != 0;
            // The notice appears only for a date strictly after DateTime.Now, and the cast below
            // depends on this null check. A date one day ahead fills InfoPeriodoVariable; a date
            // earlier today leaves it null.
            if (InputParameter.DetallePrestamo.FechaPrestamoPeriodoVariable != null 
                && InputParameter.DetallePrestamo.FechaPrestamoPeriodoVariable > DateTime.Now)
            {
                string format = GetLocalizedText("InfoPeriodoVariable");
                // The localized format receives the date as dd/MM/yyyy first and
                // ComisionAmortizacionAnticipadaVariable second. For example, 5 March 2031 is
                // passed as "05/03/2031".
                InfoPeriodoVariable = String.Format(format, ((DateTime)InputParameter.DetallePrestamo.FechaPrestamoPeriodoVariable).ToString("dd/MM/yyyy"), InputParameter.DetallePrestamo.ComisionAmortizacionAnticipadaVariable);
            }
            
            // Tracking runs last, so an exception in any assignment above skips the step-5
            // analytics.
            ResumenFlatDetalle();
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
    /// Created once and cached in _consultarNuevoCuadroCommand; its can-execute check always
    /// returns true.
    /// </summary>
    public IMvxAsyncCommand ConsultarNuevoCuadroCommand =>
                _consultarNuevoCuadroCommand ?? (_consultarNuevoCuadroCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteConsultarNuevoCuadroCommand();
                }, () =>
                {
                    return CanExecuteConsultarNuevoCuadroCommand();
                }));
    /// <summary>
    /// Opens the schedule screen and passes only the schedule, not the whole operation detail.
    /// Navigation errors go to HandleTalvotixError with false.
    /// </summary>
    private async Task ExecuteConsultarNuevoCuadroCommand()
    {
        try
        {
            AmortizacionPrestamoParcialDetalleInfoViewModelArgs args = new AmortizacionPrestamoParcialDetalleInfoViewModelArgs()
            {
                CuadroAmortizacion = InputParameter.DetallePrestamo.CuadroAmortizacion
            };
            await _navigationService.Navigate<AmortizacionPrestamoParcialDetalleInfoViewModel, AmortizacionPrestamoParcialDetalleInfoViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteConsultarNuevoCuadroCommand()
    {
        return true;
    }

    /// <summary>
    /// Cached like the other commands and always executable.
    /// </summary>
    public IMvxAsyncCommand IrAFirmaCommand =>
                _irAFirmaCommand ?? (_irAFirmaCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteIrAFirmaCommand();
                }, () =>
                {
                    return CanExecuteIrAFirmaCommand();
                }));
    private async Task ExecuteIrAFirmaCommand()
    {
        try
        {
            // The signature screen reads DetallePrestamo.IdOperacion to start and to finish the
            // signing, so this same instance is passed on unchanged.
            AmortizacionPrestamoParcialFirmaViewModelArgs args = new AmortizacionPrestamoParcialFirmaViewModelArgs()
            {
                DetallePrestamo = InputParameter.DetallePrestamo,
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<AmortizacionPrestamoParcialFirmaViewModel, AmortizacionPrestamoParcialFirmaViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteIrAFirmaCommand()
    {
        return true;
    }

    /// <summary>
    /// Only hides the info panel; PerdidaFinancieraVisible keeps its value.
    /// </summary>
    public IMvxAsyncCommand CerrarInfoComisionCommand =>
                _cerranInfoComisionCommand ?? (_cerranInfoComisionCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCerrarInfoComisionCommand();
                }, () =>
                {
                    return CanExecuteCerrarInfoComisionCommand();
                }));
    private async Task ExecuteCerrarInfoComisionCommand()
    {
        try
        {
            // Setting the flag raises a property change through SetProperty, so the bound panel
            // hides.
            InfoComisionVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteCerrarInfoComisionCommand()
    {
        return true;
    }

    /// <summary>
    /// Records the "5 resumen" state with process step 5 and event 5. Every Flat value is read
    /// through null-conditionals, so a missing Flat sends nulls instead of throwing.
    /// </summary>
    public void ResumenFlatDetalle()
    {
         TrackState(new DataLayerBuilder()
        .WithSubsections("financiacion", "amortizacion parcial", "5 resumen", "", "", "")
        .WithProductType("prestamos")
        .WithProductArea("particulares")
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProductCode(InputParameter?.Flat?.ProductCode)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
        .WithProcessStep("5")
        .WithProcessType("operativa cliente")
        .WithProcessName("amortizacion parcial")
        .WithProcessStatus("en curso")
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .WithEvent(5, InputParameter?.Flat?.TransactionId)
        .Build()
        );
    }
}
