/*
 * Shows a read-only summary of a new percentage-of-income savings rule for a goal, then passes it
 * on to the signing step. The navigation arguments arrive as InputParameter. Initialize reads the
 * user's name, the goal and the first rule from them and copies these into bindable text and
 * amount properties for the view. ConfirmarCommand reads the same InputParameter rather than the
 * displayed properties, so what is sent to signing does not depend on how the summary was
 * formatted.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Helpers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Arguments for the detail screen: the selected goal, the operation id and the new percentage
/// rules.
/// </summary>
public class AgregarMetodoAhorroPorcentajeDetalleViewModelArgs : BaseViewModelArgs
{
    #region Properties
    /// <summary>
    /// The goal's name, category, amount and target date fill the summary, and the goal is
    /// forwarded to signing.
    /// </summary>
    public MetaItemViewModel Meta { get; set; }
    public Guid IdOperacion{ get; set; }
    /// <summary>
    /// The setter is internal, so only code in this assembly can fill the rule list; code outside
    /// it can only read it.
    /// </summary>
    public List<AhorroPorcentualIngreso>? NuevosAhorrosPorcentualesIngresos { get; internal set; }
    #endregion
}

/// <summary>
/// First wizard step: shows the rule's details read-only before moving on to signing.
/// </summary>
public class AgregarMetodoAhorroPorcentajeDetalleViewModel : BaseWizardViewModel<AgregarMetodoAhorroPorcentajeDetalleViewModelArgs> 
{

    #region Fields

    private IMvxAsyncCommand? _confirmarCommand;
    private string titular;
    private string metodo;
    private string cuentaAsociada;
    private string porcentaje;
    private AmountViewModel limite;
    private string nombreObjetivo;
    private string nombreCategoria;
    private AmountViewModel importeAhorro;
    private string fechaObjetivo;
    private string fechaInicioAportacion;

    #endregion

    #region Properties

    /// <summary>
    /// The bottom toolbar is hidden while this wizard step is shown.
    /// </summary>
    public override bool OcultarToolbarInferior => true;
    #endregion

    #region Constructor

    public AgregarMetodoAhorroPorcentajeDetalleViewModel()
    {
    }
   
    #endregion
   
    #region Over

    /// <summary>
    /// Only the first rule in the list is shown; with a null or empty list the rule fields stay
    /// null.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();
        try {

            // The busy flag stays raised through the delay and while the fields are filled; the
            // finally block clears it even when an exception was handled.
            IsBusy = true;

            Title = GetLocalizedText("Title");

            await Task.Delay(1000);

            var nuevoAhorroPorcentaje = InputParameter?.NuevosAhorrosPorcentualesIngresos?.FirstOrDefault();

            Titular = App.Usuario.NombreCompleto;
            Metodo = "Ahorro poncentual de ingresos";
            CuentaAsociada = nuevoAhorroPorcentaje?.IbanCuentaOrigen;
            // With no rule this renders as " %", because the interpolation turns null into an
            // empty string.
            Porcentaje = $"{nuevoAhorroPorcentaje?.Porcentaje} %";
            Limite = new AmountViewModel(Convert.ToDouble(nuevoAhorroPorcentaje?.LimiteAhorroMaximo), "€");
            NombreObjetivo = InputParameter?.Meta?.Nombre;
            NombreCategoria = InputParameter?.Meta?.NombreCategoria;
            ImporteAhorro = InputParameter?.Meta?.Importe;
            // Dates are formatted as day/month/year, e.g. 31/12/2025.
            FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
            // With no rule, the conditional access yields null and the start date stays null,
            // while the target date depends only on Meta being present.
            FechaInicioAportacion = nuevoAhorroPorcentaje?.FechaInicio.ToString("dd/MM/yyyy");

        } catch (Exception ex) {
            // Any exception while filling the fields goes to the shared error handler, and fields
            // set before the failure keep their values.
            await HandleTalvotixError(ex, true);
        }
        finally {
            IsBusy = false;
        }
    }

    #endregion

    #region Commands

    public IMvxAsyncCommand ConfirmarCommand
    {
        get
        {
            // The command is created on first access and cached, so every binding gets the same
            // instance. The final false disallows concurrent executions, so a repeat tap while
            // navigation is still running does not start a second run.
            _confirmarCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteConfirmarCommand();
            },  () =>
            {
                return CanExecuteConfirmarCommand();
            },  false);
            return _confirmarCommand;
        }
    }
    /// <summary>
    /// Hands the operation, goal and rule list unchanged to the signing screen.
    /// </summary>
    private async Task ExecuteConfirmarCommand()
    {
        try
        {
            // The signing arguments are built from InputParameter, so the rule list keeps every
            // rule even though only the first was displayed.
            var args = new AgregarMetodoAhorroPorcentajeFirmaViewModelArgs()
            {
                IdOperacion = InputParameter.IdOperacion,
                Meta = InputParameter.Meta,
                NuevosAhorrosPorcentualesIngresos = InputParameter?.NuevosAhorrosPorcentualesIngresos,
                Flat = InputParameter.Flat,
            };

            // Navigation is awaited inside the try, so a failure to open the signing screen
            // reaches the error handler.
            await _navigationService.Navigate<AgregarMetodoAhorroPorcentajeFirmaViewModel, AgregarMetodoAhorroPorcentajeFirmaViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    /// <summary>
    /// This always returns true, so the command is enabled whenever it is not already running.
    /// </summary>
    private bool CanExecuteConfirmarCommand()
    {
        return true;
    }
    #endregion

    #region Binding Properties
    /// <summary>
    /// SetProperty stores the value and raises property-changed so the bound view refreshes; the
    /// other binding properties below follow the same pattern.
    /// </summary>
    public string Titular
    {
        get { return titular; }
        set { SetProperty(ref titular, value); }
    }

    public string Metodo
    {
        get { return metodo; }
        set { SetProperty(ref metodo, value); }
    }

    public string CuentaAsociada
    {
        get { return cuentaAsociada; }
        set { SetProperty(ref cuentaAsociada, value); }
    }

    public string Porcentaje
    {
        get { return porcentaje; }
        set { SetProperty(ref porcentaje, value); }
    }

    public AmountViewModel Limite
    {
        get { return limite; }
        set { SetProperty(ref limite, value); }
    }

    public string NombreObjetivo
    {
        get { return nombreObjetivo; }
        set { SetProperty(ref nombreObjetivo, value); }
    }

    public string NombreCategoria
    {
        get { return nombreCategoria; }
        set { SetProperty(ref nombreCategoria, value); }
    }

    public AmountViewModel ImporteAhorro
    {
        get { return importeAhorro; }
        set { SetProperty(ref importeAhorro, value); }
    }

    public string FechaObjetivo
    {
        get { return fechaObjetivo; }
        set { SetProperty(ref fechaObjetivo, value); }
    }

    public string FechaInicioAportacion
    {
        get { return fechaInicioAportacion; }
        set { SetProperty(ref fechaInicioAportacion, value); }
    }

    #endregion
}
