using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
  /// <summary>
  /// Summary screen that ends the grouping flow; the loan terms are read from the manager's stored
  /// summary, and finishing, cancelling or going back all run IrAInicioCommand.
  /// </summary>
  public class AgruparMovimientosAplazablesResumenViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesResumenViewModelArgs>
  {
    // Campos privados
    protected readonly IDocumentManager _documentManager;
    protected readonly IAplazarOperacionManager _aplazarOperacionesManager;
    private string _fechaOperacion;
    private string _numeroOperacion;
    private bool _contratoDisponible;
    private string _numeroPrestamo;
    private string _oficina;
    private string _numeroCuentaAsociada;
    private AmountViewModel _importeOperacion;
    private string _plazo;
    private string _tipoInteres;
    private string _tae;
    private AmountViewModel _cuotaMensual;
    private string _fechaPrimeraCuota;
    private string _formaPago;
    private string _tipoInteresDemora;
    private IMvxAsyncCommand _abrirPrecontratoCommand;
    private List<AgruparMovimientoItemViewModel> _movimientosAplazados = new List<AgruparMovimientoItemViewModel>();
    private bool _contratoLeido;
    private IMvxAsyncCommand _irAInicioCommand;

    /// <summary>
    /// False, so this summary takes part in the returnable wizard's checkpoint handling instead of
    /// being a non-returnable stop.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Constructor de la clase AgruparMovimientosAplazablesResumenViewModel
    /// </summary>
    public AgruparMovimientosAplazablesResumenViewModel()
    {
      _aplazarOperacionesManager = Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
      _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
    }

    /// <summary>
    /// Any failure while loading the summary is sent to HandleTalvotixError with redirectToLogin
    /// set, so a broken summary leaves the flow instead of showing half-filled terms.
    /// </summary>
    public override async System.Threading.Tasks.Task Initialize()
    {
      await base.Initialize();

      try
      {
        IsBusy = true;
        Title = GetLocalizedText("Title");
        // Current device date, not a date returned with the loan data.
        FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy").ToUpper();
        // May be null when no argument was passed, which replaces the empty list set on the field.
        MovimientosAplazados = InputParameter?.MovimientosAplazados;

        // Synchronous read of the summary held by the manager; if it is null, the first property
        // access throws and the catch handles it.
        var datosPorcentaje = _aplazarOperacionesManager.GetDatosAplazamientoResumen();

        NumeroOperacion = datosPorcentaje.NumeroOperacion;
        NumeroPrestamo = datosPorcentaje.NumeroPrestamo;
        Oficina = datosPorcentaje.Oficina;
        NumeroCuentaAsociada = datosPorcentaje.NumeroCuentaAsociada;
        ImporteOperacion = new AmountViewModel(datosPorcentaje.Importe, datosPorcentaje.Moneda);
        // Values are shown as text; a plazo of 12 becomes "12 meses" and an interest of 5.5
        // becomes "5.5%", using the current culture's decimal separator.
        Plazo = $"{datosPorcentaje.PlazoMeses} meses";
        TipoInteres = $"{datosPorcentaje.TipoInteres}%";
        TAE = $"{datosPorcentaje.TAE}%";
        CuotaMensual = new AmountViewModel(datosPorcentaje.CuotaMensual, datosPorcentaje.Moneda);
        // "MMM" gives the culture's abbreviated month, which may end in a dot; the dot is removed
        // and the result lowercased, so the text depends on the device culture.
        FechaPrimeraCuota = datosPorcentaje.FechaPrimeraCuota.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
        FormaPago = datosPorcentaje.FormaPago;
        TipoInteresDemora = $"{datosPorcentaje.InteresDemora}%";
        // Decides later whether the precontract command downloads the PDF or shows the "not
        // available" alert.
        ContratoDisponible = datosPorcentaje.ContratoDisponible;

        // ANALYTICS
        RegistrarFinalizarFlat();
      }
      catch (Exception exception)
      {
        await HandleTalvotixError(exception, navigateBack: true);
      }
      finally
      {
        IsBusy = false;
      }
    }

    /// <summary>
    /// Fecha actual de la operación
    /// </summary>
    public string FechaOperacion
    {
      get => _fechaOperacion;
      private set => SetProperty(ref _fechaOperacion, value);
    }

    /// <summary>
    /// Propiedad para el número de operación
    /// </summary>
    public string NumeroOperacion
    {
      get => _numeroOperacion;
      private set => SetProperty(ref _numeroOperacion, value);
    }

    /// <summary>
    /// Propiedad para la disponibilidad del contrato
    /// </summary>
    public bool ContratoDisponible
    {
      get => _contratoDisponible;
      set => SetProperty(ref _contratoDisponible, value);
    }

    /// <summary>
    /// Propiedad para el número del préstamo
    /// </summary>
    public string NumeroPrestamo
    {
      get => _numeroPrestamo;
      private set => SetProperty(ref _numeroPrestamo, value);
    }

    /// <summary>
    /// Oficina a la que pertenece la operación
    /// </summary>
    public string Oficina
    {
      get => _oficina;
      private set => SetProperty(ref _oficina, value);
    }

    /// <summary>
    /// Número de cuenta asociada a la operación
    /// </summary>
    public string NumeroCuentaAsociada
    {
      get => _numeroCuentaAsociada;
      private set => SetProperty(ref _numeroCuentaAsociada, value);
    }

    /// <summary>
    /// Importe del aplazamiento
    /// </summary>
    public AmountViewModel ImporteOperacion
    {
      get => _importeOperacion;
      private set => SetProperty(ref _importeOperacion, value);
    }

    /// <summary>
    /// Plazo del aplazamiento en meses
    /// </summary>
    public string Plazo
    {
      get => _plazo;
      private set => SetProperty(ref _plazo, value);
    }

    /// <summary>
    /// Tipo de interés del aplazamiento en %
    /// </summary>
    public string TipoInteres
    {
      get => _tipoInteres;
      private set => SetProperty(ref _tipoInteres, value);
    }

    /// <summary>
    /// Tasa anual equivalente del prestamo  
    /// </summary>
    public string TAE
    {
      get => _tae;
      private set => SetProperty(ref _tae, value);
    }

    /// <summary>
    /// Cuota a pagar
    /// </summary>
    public AmountViewModel CuotaMensual
    {
      get => _cuotaMensual;
      private set => SetProperty(ref _cuotaMensual, value);
    }

    /// <summary>
    /// Fecha de pago de la 1ª cuota
    /// </summary>
    public string FechaPrimeraCuota
    {
      get => _fechaPrimeraCuota;
      private set => SetProperty(ref _fechaPrimeraCuota, value);
    }

    /// <summary>
    /// Forma de pago del aplazamiento
    /// </summary>
    public string FormaPago
    {
      get => _formaPago;
      private set => SetProperty(ref _formaPago, value);
    }

    /// <summary>
    /// Tipo de interés de demora en %
    /// </summary>
    public string TipoInteresDemora
    {
      get => _tipoInteresDemora;
      private set => SetProperty(ref _tipoInteresDemora, value);
    }

    /// <summary>
    /// Movimientos a aplazar en la operación
    /// </summary>
    public List<AgruparMovimientoItemViewModel> MovimientosAplazados
    {
      get => _movimientosAplazados;
      set => SetProperty(ref _movimientosAplazados, value);
    }
    #region Comandos
    #region Precontrato

    /// <summary>
    /// Comando para abrir el Precontrato
    /// </summary>
    public IMvxAsyncCommand AbrirPrecontratoCommand => _abrirPrecontratoCommand ?? (_abrirPrecontratoCommand = new MvxAsyncCommand(async () => await ExecuteAbrirPrecontratoCommand()));

    /// <summary>
    /// Ejecuta la apertura del Precontrato
    /// </summary>
    private async System.Threading.Tasks.Task ExecuteAbrirPrecontratoCommand()
    {
      try
      {
        // Uses IsBusyDocumento rather than IsBusy, keeping the document wait separate from the
        // page's busy state.
        IsBusyDocumento = true;

        if (ContratoDisponible)
        {
          // The download happens only when ContratoDisponible is true; otherwise the alert below
          // is shown.
          var descargarContractualPrestamoResponse = await _aplazarOperacionesManager.DescargarInformacionPostContratacion();
          // The file name carries today's date, for example "contrato-aplazamiento_05032024.pdf".
          await _documentManager.OpenPdf(descargarContractualPrestamoResponse.Data, "contrato-aplazamiento_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Información contractual");
          // Set only after OpenPdf returns without throwing; a failed download leaves
          // ContratoLeido unchanged.
          ContratoLeido = true;
          return;
        }

        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ContratoNoDisponibleDescripcion"), GetLocalizedText("ContratoNoDisponibleTitulo"), GetLocalizedSharedText("Ok"));
      }
      catch (Exception exception)
      {
        // Document errors use false, so the user stays on the summary.
        await HandleTalvotixError(exception, false);
      }
      finally
      {
        IsBusyDocumento = false;
      }
    }

    /// <summary>
    /// Propiedad para indicar que el contrato ha sido leído
    /// </summary>
    public bool ContratoLeido
    {
      get => _contratoLeido;
      set => SetProperty(ref _contratoLeido, value);
    }
    #endregion

    #region Ir a inicio

    /// <summary>
    /// Comando para ir a la Home
    /// </summary>
    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));

    /// <summary>
    /// Ejecuta la navegación a Home
    /// </summary>
    private async System.Threading.Tasks.Task ExecuteIrAInicioCommand()
    {
      try
      {
        IsBusy = true;

        // Runs before navigating home; if it throws, the catch keeps the user on this screen and
        // the success event is not recorded.
        await _aplazarOperacionesManager.EstablecerNombrePrestamoSegunConcepto();

        // Resets the navigation stack to the root view instead of popping back through the wizard.
        await _navigationService.ChangePresentation(new RootViewPresentationHint());

        // ANALYTICS
        RegistrarOperacionOkFlat();
      }
      catch (Exception exception)
      {
        await HandleTalvotixError(exception, false);
      }
      finally
      {
        IsBusy = false;
      }
    }

    /// <summary>
    /// Determina si el comando de navegación a Home puede ejecutarse
    /// </summary>
    private bool CanExecuteIrAInicioCommand()
    {
      // Always true, so finish, cancel and back can never be blocked by CanExecute.
      return true;
    }
    #endregion
    #endregion

    #region Navegación

    /// <summary>
    /// Cancela la operación y vuelve a Home
    /// </summary>
    public override async System.Threading.Tasks.Task<bool> OnCancelRequested()
    {
      // Cancel is treated as finishing: it runs the same save-and-go-home path and always reports
      // it as handled.
      await IrAInicioCommand.ExecuteAsync();
      return true;
    }

    /// <summary>
    /// Atrás nativa: ir a inicio
    /// </summary>
    public override async System.Threading.Tasks.Task OnBackNavigation()
    {
      await IrAInicioCommand.ExecuteAsync();
    }
    #endregion

    #region Analytics
    /// <summary>
    /// Returns null because tracking here goes through the explicit TrackState calls below.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer() => null;

    //ANALYTICS V2
    private void RegistrarFinalizarFlat()
    {
      // Step 5, status "en curso", event 5; recorded once when the summary loads.
      var builder = new DataLayerBuilder()
          .WithSubsections("cuentas", "aplazar movimientos", "5 finalizar", "", "", "")
          .WithProductType("cuentas")
          .WithProductName(String.Empty)
          .WithProductCode("")
          .WithTransactionID(InputParameter?.Flat?.TransactionId)
          .WithProcessStep("5")
          .WithProcessType("contratacion")
          .WithProcessName("aplazar movimientos")
          .WithProcessStatus("en curso");

      // The amount uses the N2 format, two decimals, for example 1234.5 becomes "1,234.50" in an
      // English culture; it is empty when ImporteOperacion is null.
      TrackState(
          builder.WithProcessQuantity($"{ImporteOperacion?.AmountValue:N2}")
                 .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                 .WithEvent(5, InputParameter?.Flat?.TransactionId)
                 .Build()
      );
    }

    /// <summary>
    /// Step 6, status "completado", event 13; recorded only after the home navigation succeeds.
    /// </summary>
    private void RegistrarOperacionOkFlat()
    {
      // WithProcessName is called twice; the later "aplazar movimientos" value is the one passed
      // on by the builder chain.
      var builder = new DataLayerBuilder()
          .WithSubsections("cuentas", "aplazar movimientos", "6 operacion ok", "", "", "")
          .WithProductType("cuentas")
          .WithProcessName(String.Empty)
          .WithProductCode("")
          .WithTransactionID(InputParameter?.Flat?.TransactionId)
          .WithProcessStep("6")
          .WithProcessType("contratacion")
          .WithProcessName("aplazar movimientos")
          .WithProcessStatus("completado");

      TrackState(
          builder.WithProcessQuantity($"{ImporteOperacion?.AmountValue:N2}")
                 .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                 .WithEvent(13, InputParameter?.Flat?.TransactionId)
                 .Build()
      );
    }
    #endregion
  }
}
