/*
 * Drives the screen shown once a payment request has been accepted. Initialize formats the
 * absolute amount and the recipient alias, then fetches the operation receipt by parsing
 * IdOperacion as a Guid, and writes its bytes to a file whose path is exposed as Filepath. The
 * fetched response stays in a field so the save command can later open it as a PDF. Back, cancel
 * and the home command all reset navigation to the root presentation, while the summary command
 * passes the movement forward. Loading errors reach HandleTalvotixError with true; command errors
 * pass false.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BoolViewModelResult
{
    public BoolViewModelResult(bool result)
    {
        Result = result;
    }

    public bool Result { get; set; }
}

public class GuidViewModelResult
{
    public GuidViewModelResult(Guid result)
    {
        Result = result;
    }

    public Guid Result { get; set; }
}

public class BizumAceptarSolicitudConfirmacionViewModelArgs : BaseViewModelArgs
{
    //ENTRADA DE PARAMETROS A LA PANTALLA QUE SE INICIARÁ AL HACER NAVEGACIÓN
    public BizumMovimientoViewModel Movimiento { get; set; }
    /// <summary>
    /// Settable only inside this assembly; Initialize parses it with new Guid, so a null or
    /// malformed value throws there and ends up in Initialize's catch.
    /// </summary>
    public string IdOperacion { get; internal set; }
}

/// <summary>
/// ViewModel de la pantalla de confirmación de aceptación de una solicitud recibida de Bizum
/// </summary>
public class BizumAceptarSolicitudConfirmacionViewModel : BaseReturnableWizardViewModel<BizumAceptarSolicitudConfirmacionViewModelArgs>
{
    /// <summary>
    /// Receipt response loaded once in Initialize and read again by the save command; it stays null
    /// if the fetch threw or returned nothing, which makes the save command do nothing.
    /// </summary>
    private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones.ObtenerJustificanteOperacionEnvioPagoBizumResponse justificante;

    #region AtributosModelViewProperties
    private string _nombreDestinatario;
    private string _importe;
    private string _Filepath;
    #endregion

    #region AtributosCommands
    private IMvxAsyncCommand _guardarJustificanteCommand;
    private IMvxAsyncCommand _verResumenCommand;
    private IMvxAsyncCommand _irAInicioCommand;
        #endregion

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public BizumAceptarSolicitudConfirmacionViewModel()
    {

    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            //ACTIVIDAD DE LA PANTALLA SI SE NECESITA
            IsBusy = true;

            //INICIALIZAR ATRIBUTOS
            Title = GetLocalizedText("Title"); //resx

            // Math.Abs shows the amount without sign, so a movement of -25.50 is displayed as
            // 25.50; a null Amount.Value throws here and is handled by the catch.
            AmountViewModel importe = new(Math.Abs(InputParameter.Movimiento.Amount.Amount.Value), InputParameter.Movimiento.Amount.Currency);
            // The localized Descripcion text is used as the format string, with the amount's text
            // as its first argument.
            Importe = string.Format(GetLocalizedText("Descripcion"), importe.ToString());

            // A null or empty alias becomes an empty string so the bound view never receives null.
            NombreDestinatario = string.IsNullOrEmpty(InputParameter.Movimiento.AliasBeneficiario) ? string.Empty : InputParameter.Movimiento.AliasBeneficiario;

            //INICIALIZAR LLAMADAS SERVICIOS
            //INICIALIZAR VALORES PRECARGADOS
            var bizumService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            justificante = await bizumService.ObtenerJustificanteOperacionEnvioPagoBizum(new Guid(InputParameter.IdOperacion));

            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            // Both the response and its byte array must be present; otherwise no file is written
            // and Filepath keeps its previous value.
            if (justificante != null && justificante.Justificante != null)
            {
                Filepath = await documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreDocumento);
            }
        }
        catch (Exception e)
        {
            // Any failure above, from the Guid parse to the file save, lands here; IsBusy is still
            // reset in finally.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            //ACTIVIDAD DE LA PANTALLA SI SE NECESITA
            IsBusy = false;
        }
    }

    #region Properties

    public string NombreDestinatario
    {
        get { return _nombreDestinatario; }
        set { SetProperty(ref _nombreDestinatario, value); }
    }

    public string Importe
    {
        get { return _importe; }
        private set { SetProperty(ref _importe, value); }
    }

    /// <summary>
    /// Path returned by the document manager after saving the receipt bytes in Initialize.
    /// </summary>
    public string Filepath
    {
        get { return _Filepath; }
        set { this.SetProperty(ref this._Filepath, value, "Filepath"); }
    }

    #endregion

    #region Commands

    /// <summary>
    /// Descarga el justificante de la operacion
    /// </summary>
    public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), CanExecuteGuardarJustificanteCommand, false));

    /// <summary>
    /// Descarga el justificante de la operacion
    /// </summary>
    private async Task ExecuteGuardarJustificanteCommand()
    {
        try
        {
            IsBusyDocumento = true;

            // Works from the in-memory receipt bytes kept in the field, not from Filepath.
            if (justificante?.Justificante != null)
            {
                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name appends the current local date as ddMMyyyy and a .pdf extension to
                // NombreDocumento, so NombreDocumento "Recibo" becomes Recibo_ followed by eight
                // digits and .pdf.
                await documentManager.OpenPdf(justificante.Justificante, justificante.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.NombreDocumento);
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    /// <summary>
    /// Always true, so the button is never disabled; the false passed to MvxAsyncCommand still
    /// blocks a second run while one is in progress.
    /// </summary>
    private bool CanExecuteGuardarJustificanteCommand()
    {
        return true;
    }

    /// <summary>
    /// Ver el resumen de la operación.
    /// </summary>
    public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), CanExecuteVerResumenCommand, false));

    /// <summary>
    /// Ver el resumen de la operación.    
    /// </summary>
    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            var viewModelArgs = new BizumAceptarSolicitudResumenViewModelArgs()
            {
                Movimiento = this.InputParameter?.Movimiento
            };
            // Only the movement is forwarded; the summary screen receives neither IdOperacion nor
            // the receipt.
            await this._navigationService.Navigate<BizumAceptarSolicitudResumenViewModel, BizumAceptarSolicitudResumenViewModelArgs>(viewModelArgs);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteVerResumenCommand()
    {
        return true;
    }

    /// <summary>
    /// Ir a Inicio.
    /// </summary>
    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), CanExecuteIrAInicioCommand, false));

    /// <summary>
    /// Ir a Inicio.    
    /// </summary>
    private async Task ExecuteIrAInicioCommand()
    {
        try
        {
            // Resets navigation to the root presentation rather than stepping back through the
            // wizard screens.
            await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteIrAInicioCommand()
    {
        return true;
    }
    #endregion

    public override Task OnBackNavigation()
    {
        // Back is redirected to the home command, so returning to earlier steps of the flow is not
        // possible from here.
        return this.IrAInicioCommand.ExecuteAsync();
    }
    public override async Task<bool> OnCancelRequested()
    {
        // Unlike the home command, this call is not wrapped in try/catch, so its exceptions reach
        // the caller, and its result is returned as the cancel outcome.
        return await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
    }
}
