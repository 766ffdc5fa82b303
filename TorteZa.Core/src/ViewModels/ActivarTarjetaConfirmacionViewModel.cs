/*
 * Drives the last screen of card activation. Initialize sets the title and derives ContratoVisible
 * from the INE document situation in the input args, which in turn enables or disables the
 * contract download. The receipt and contract commands each fetch a document through
 * ITarjetasOperatoriaManager keyed by IdOperacion and open it as a PDF with IDocumentManager, and
 * both use the IsBusyDocumento flag while they run. Other commands move on to the summary or PIN
 * screens or reset navigation to the root, and back and cancel both end at the root as well.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.Jaltatix;

using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Data passed into the card-activation confirmation step.
/// </summary>
public class ActivarTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
{
    public string Pin { get; set; }
    public TarjetaManagerModel TarjetaProduct { get; set; }
    public string Cvv { get; set; }
    /// <summary>
    /// Operation id that keys both the receipt request and the contract request, so both documents
    /// belong to the same activation.
    /// </summary>
    public System.Guid IdOperacion { get; set; }
    /// <summary>
    /// Read once in Initialize to decide ContratoVisible; the internal setter means only code in
    /// this assembly fills it.
    /// </summary>
    public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.GetInfoDocumentoIneTarjetaResponse InfoDocumentoIneTarjetaResponse { get; internal set; }
    /// <summary>
    /// Forwarded to the summary screen as NumIdentificacion.
    /// </summary>
    public string Referencia { get; internal set; }
}

/// <summary>
/// Final step of card activation. It is a non-returnable checkpoint, and both back and cancel go to
/// home.
/// </summary>
public class ActivarTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<ActivarTarjetaConfirmacionViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;

    public ActivarTarjetaConfirmacionViewModel()
    {
    }

    public override async Task Initialize()
    {
        // Base initialization completes before IsBusy is raised, so the busy state covers only the
        // title and the contract check.
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // The contract is offered only when the card's INE document state exists and is not
            // NoDocumentacion; a null response hides it.
            ContratoVisible = InputParameter?.InfoDocumentoIneTarjetaResponse?.INECambioModalidaPago is not null and not TipoSituacionDocumentoIne.NoDocumentacion;
        }
        catch (Exception ex)
        {
            // Errors during setup are reported with true as the second argument, while the command
            // handlers below pass false.
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #region JustificanteActivarTarjeta
    private IMvxAsyncCommand _guardarJustificanteCommand;
    /// <summary>
    /// Created on first access and cached in the field, so bindings always see the same command
    /// instance; its predicate never blocks execution.
    /// </summary>
    public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); }, () => CanExecuteGuardarJustificanteCommand()));

    private async Task ExecuteGuardarJustificanteCommand()
    {
        try
        {
            IsBusyDocumento = true;

            // Both services are resolved from the IoC container on each execution rather than held
            // in fields.
            var tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            var response = await tarjetasManager.GetJustificanteActivarTarjeta(InputParameter.IdOperacion);

            // A null response falls to the else branch, where reading RejectedMessage would throw;
            // that exception is then reported through HandleTalvotixError.
            if (response != null && response.Justificante != null)
            {
                IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The stored name is the receipt name, an underscore and the current day as
                // ddMMyyyy, so the date comes after the name, unlike the contract, which puts it
                // first.
                await _documentManager.OpenPdf(response.Justificante, $"{response.NombreJustificante}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", response.NombreJustificante);
            }
            else
            {
                // The rejection text from the response is shown in an error alert with a single OK
                // button.
                await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            // Cleared in finally so the document busy state ends whether the download succeeded,
            // was rejected or threw.
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteGuardarJustificanteCommand()
    {
        return true;
    }
    #endregion JustificanteActivarTarjeta

    #region Contrato

    private bool _ContratoVisible;
    public bool ContratoVisible
    {
        get => _ContratoVisible;
        set
        {
            // SetProperty runs first so that CanExecuteDescargarContratoCommand reads the new
            // value when the command re-queries it.
            SetProperty(ref _ContratoVisible, value);
            // Keeps the contract button's enabled state in step with its visibility.
            DescargarContratoCommand.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand _descargarContratoCommand;
    public IMvxAsyncCommand DescargarContratoCommand => _descargarContratoCommand ?? (_descargarContratoCommand = new MvxAsyncCommand(async () => { await ExecuteDescargarContratoCommand(); }, () => CanExecuteDescargarContratoCommand()));

    private async Task ExecuteDescargarContratoCommand()
    {
        try
        {
            IsBusyDocumento = true;

            var manager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            // The contract is requested with the card number and the operation id; the response
            // must carry a name and a base64 document.
            var response = await manager.GetContratoActivacionTarjetaV2(InputParameter.TarjetaProduct.Numero, InputParameter.IdOperacion);

            string fileName = response.NombreDocumento;

            // A ".pdf" suffix is added when missing, matching any case, so "contrato" becomes
            // "contrato.pdf" while "X.PDF" is left as it is.
            if (!fileName.ToUpper().EndsWith(".PDF"))
            {
                fileName += ".pdf";
            }

            // Invalid base64 throws here and ends in the catch block; the display title is the
            // server name without the added suffix.
            await _documentManager.OpenPdf(Convert.FromBase64String(response.Documento), $"{DateTime.Now.ToString("ddMMyyyy")}_{fileName}", response.NombreDocumento);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteDescargarContratoCommand()
    {
        return ContratoVisible;
    }

    #endregion Contrato

    #region VerResumen

    private IMvxAsyncCommand _verResumenCommand;
    public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => CanExecuteVerResumenCommand()));

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // The card alias and number plus the activation reference are copied into the summary
            // args.
            var parameter = new ActivarTarjetaResumenViewModelArgs()
            {
                NombreTarjeta = InputParameter?.TarjetaProduct.Alias,
                NumeroTarjeta = InputParameter?.TarjetaProduct.Numero,
                NumIdentificacion = InputParameter.Referencia

            };
            await _navigationService.Navigate<ActivarTarjetaResumenViewModel, ActivarTarjetaResumenViewModelArgs>(parameter);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVerResumenCommand()
    {
        return true;
    }

    #endregion VerResumen

    /// <summary>
    /// Cancel returns to the home root rather than to a previous wizard step, since this step
    /// cannot be undone.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        // The bool from ChangePresentation is passed back unchanged as the cancel result.
        return await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: true));
    }

    public override Task OnBackNavigation()
    {
        // Back reuses cancel, so going back also resets to the root instead of returning to an
        // earlier wizard step.
        return OnCancelRequested();
    }

    #region ConsultarPIN

    private IMvxAsyncCommand _consultarPINCommand;
    public IMvxAsyncCommand ConsultarPINCommand => _consultarPINCommand ?? (_consultarPINCommand = new MvxAsyncCommand(async () => { await ExecuteConsultarPINCommand(); }, () => CanExecuteConsultarPINCommand()));

    private async Task ExecuteConsultarPINCommand()
    {
        try
        {
            // Navigates to the PIN-query card selection screen without passing any arguments.
            await _navigationService.Navigate<ConsultarPinSeleccionarTarjetaViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteConsultarPINCommand()
    {
        return true;
    }

    #endregion ConsultarPIN

    #region cerrar 

    private IMvxAsyncCommand _cerrarCommand;

    /// <summary>
    /// No CanExecute predicate is given, so this command is always enabled.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); }));
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            // Close resets to the root with toHome false, unlike cancel, which goes to home.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    #endregion cerrar 
}
