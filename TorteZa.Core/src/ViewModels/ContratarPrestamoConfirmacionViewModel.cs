/*
 * Shows the final screen of the loan contracting wizard. On initialization it copies the title,
 * message, button text and error flag prepared by the signing step. It then fetches the receipt
 * document for the given reference code, writes it to a PDF file and records a completed-step
 * analytics event. The fetched GetDocumentoResponse is kept in a field, so the save-receipt
 * command can later decode the same base64 content and open it as a PDF. The two other commands
 * leave the screen: one goes to the approval summary with the same simulation data, and the other
 * closes the wizard.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;


namespace TorteZa.Core.ViewModels;

public class ContratarPrestamoConfirmacionViewModel : BaseWizardViewModel<ContratarPrestamoConfirmacionViewModelArgs>
{

    /// <summary>
    /// Set by Initialize only after GenerarDocumento returns. If that call throws, the field stays
    /// null, and the save command then shows a download error alert instead of opening a PDF.
    /// </summary>
    GetDocumentoResponse response;

    private IMvxAsyncCommand _guardarJustificanteCommand;
    public ContratarPrestamoConfirmacionViewModel()
    {

    }
    /// <summary>
    /// The busy flag covers the whole sequence. Any exception along it, including a FormatException
    /// from a malformed base64 document, goes to HandleTalvotixError with navigateBack true. The
    /// analytics event is then skipped because it is the last step.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            CargandoStr = "La operación se está tramitando";
            await Task.Delay(1000);
            // Text and error flag are copied as given, since the signing step already picked the
            // success or error wording.
            Titulo = InputParameter.Title;
            Mensaje = InputParameter.Message;
            BotonStr = InputParameter.BotonStr;
            IsError = InputParameter.IsError;
            Guardar = "Guardar justificante";
            Compartir = "Compartir justificante";
            _Seguro = InputParameter.Simulacion.IsConSeguro ? "con seguro" : "sin seguro";
            var s = Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();
            var request = new GetDocumentoRequest
            {
                CodigosReferenciaCifrados = new List<string>
                {
                    InputParameter.CodigoReferenciaJustificante
                }
            };
            // The local response is copied into the field only after the call returns, so a failed
            // call leaves the field null.
            var response = await s.GenerarDocumento(request);
            this.response = response;

            // Decodes the base64 document and saves it under a fixed file name. The resulting path
            // is exposed through Filepath for binding.
            this.Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(Convert.FromBase64String(response.Documento), "Justificante_Prestamo.pdf");

            // Runs only when the document was both fetched and saved, because any earlier
            // exception skips it.
            RegistrarContratacionOK();

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true, "Client Operation", "");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Created lazily once and then reused; its can-execute check always returns true.
    /// </summary>
    public IMvxAsyncCommand GuardarJustificanteCommand
    {
        get { return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand())); }
    }

    private async Task ExecuteGuardarJustificanteCommand()
    {
        try
        {
            try
            {
                IsBusy = true;

                IsBusy = false;

                // Opens the document only if Initialize stored one. The file name is
                // "justificanteprestamo_" plus the current day, month and four-digit year with no
                // separators, followed by ".pdf".
                if (response != null && response.Documento != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(Convert.FromBase64String(response.Documento), string.Concat("justificanteprestamo", "_", DateTime.Now.ToString("ddMMyyyy"), ".pdf"), "Justificante Prestamo");
                }
                else
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
            catch (Exception ex)
            {

                // Errors here are handled with navigateBack false, so the handler is not asked to
                // leave the confirmation screen.
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteGuardarJustificanteCommand()
    {
        return true;
    }

    string filepath;
    public string Filepath
    {
        get { return filepath; }
        set { SetProperty(ref filepath, value); }
    }

    private IMvxAsyncCommand _verResumenCommand;
    public IMvxAsyncCommand VerResumenCommand
    {
        get { return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand())); }
    }
    /// <summary>
    /// Forwards the signing response, the simulation, its Datos and the Flat analytics data to the
    /// summary screen. An exception, such as a null Simulacion when Datos is read, is handled
    /// without navigating back.
    /// </summary>
    private async Task ExecuteVerResumenCommand()
    {
        try
        {

            var obj = new ResumenAprobacionViewModelArgs()
            {
                FirmaResponse = this.InputParameter.FirmaResponse,
                Simulacion = this.InputParameter.Simulacion,
                Datos = InputParameter.Simulacion.Datos,
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<ResumenAprobacionViewModel, ResumenAprobacionViewModelArgs>(obj);

            return;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "");

        }
    }

    private bool CanExecuteVerResumenCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _cerrarCommand;
    public IMvxAsyncCommand CerrarCommand
    {
        get { return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand())); }
    }

    /// <summary>
    /// Closes the whole wizard through CloseWizardPresentationHint rather than going back one
    /// screen.
    /// </summary>
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));

        }
        catch (Exception ex)
        {

            await HandleTalvotixError(ex, false, "Client Operation", "");
        }
    }

    private bool CanExecuteCerrarCommand()
    {
        return true;
    }

    private string titulo;
    public string Titulo
    {
        get { return titulo; }
        set { SetProperty(ref titulo, value); }
    }

    private string mensaje;
    public string Mensaje
    {
        get { return mensaje; }
        set { SetProperty(ref mensaje, value); }
    }

    private bool isError;
    public bool IsError
    {
        get { return isError; }
        set { SetProperty(ref isError, value); }
    }

    private string botonStr;
    public string BotonStr
    {
        get { return botonStr; }
        set { SetProperty(ref botonStr, value); }
    }

    private string guardar;
    public string Guardar
    {
        get { return guardar; }
        set { SetProperty(ref guardar, value); }
    }

    private string compartir;
    public string Compartir
    {
        get { return compartir; }
        set { SetProperty(ref compartir, value); }
    }

    private string _Seguro = string.Empty;

    /// <summary>
    /// Pushes the completed state for step 3 of the loan contracting process, with event 13,
    /// product and transaction data from Flat, and the simulation's monthly fee string. It is
    /// called only after the receipt has been saved.
    /// </summary>
    private void RegistrarContratacionOK()
    {
        var dl = new DataLayerBuilder()
                // Sección
                .WithSubsections("financiacion", "contratacion", "3 operacion ok", "", "", "")
                // Datos del Producto
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("financiacion")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                // Datos del proceso
                .WithProcessStep("3")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion prestamo")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessRate(InputParameter?.Simulacion?.CuotaMensualStr)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
            .Build();
        TrackState(dl);
    }

    /// <summary>
    /// Returns null, so this override supplies no data layer; this screen's analytics go through
    /// TrackState in RegistrarContratacionOK.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }
}
