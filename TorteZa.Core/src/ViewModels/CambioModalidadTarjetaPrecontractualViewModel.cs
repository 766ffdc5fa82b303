/*
 * Handles the precontract step of the card payment-mode change wizard. It enforces a strict order:
 * open the INE document (only when it is mandatory), open the precontract, accept, then continue
 * to signing. Each CanExecute predicate reads the previous step's flag, and each flag's setter
 * raises CanExecuteChanged on the next command, so buttons enable one after another. Both
 * documents arrive as Base64 and are opened as PDFs through IDocumentManager. The first acceptance
 * also signs the precontract on the server.
 */
using System;
using TorteZa.Core.Managers;
using TorteZa.Core.ViewModels;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using MvvmCross;
using MvvmCross.Commands;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Carries the card, the INE document situation and the operation id that every server call in this
/// step uses.
/// </summary>
public class CambioModalidadTarjetaPrecontractualViewModelArgs : BaseViewModelArgs
{
    public CambioModalidadTarjetaListItemViewModel ModalidadTarjeta { get; set; }
    public GetInfoDocumentoIneTarjetaResponse InfoDocumentoIneTarjetaResponse { get; set; }
    public Guid IdOperacion { get; set; }
}

public class CambioModalidadTarjetaPrecontractualViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaPrecontractualViewModelArgs>
{
    IMvxAsyncCommand _descargarINECommand;
    bool _DescargarINEVisible;
    bool _INEDescargado;

    IMvxAsyncCommand _decargarPreContractualCommand;
    bool _PrecontractualDescargado;

    IMvxAsyncCommand _aceptarCommand;
    /// <summary>
    /// Has no public property. It records that the server signing succeeded, so later toggles of
    /// Aceptado do not sign again.
    /// </summary>
    bool _precontratoFirmado;
    bool _Aceptado;
    
    IMvxAsyncCommand _continuarCommand;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;

    public CambioModalidadTarjetaPrecontractualViewModel()
    {
        
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            // The INE download is offered only when the document situation is Obligatorio. The
            // setter also refreshes both download commands.
            DescargarINEVisible = InputParameter.InfoDocumentoIneTarjetaResponse.INECambioModalidaPago.Value == TipoSituacionDocumentoIne.Obligatorio;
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
    


    public IMvxAsyncCommand DescargarINECommand
    {
        get
        {
            _descargarINECommand = _descargarINECommand ?? new MvxAsyncCommand(async () => await ExecuteDescargarINECommand(), () => CanExecuteDescargarINECommand());
            return _descargarINECommand;
        }
    }

    /// <summary>
    /// Downloads the INE document for the operation and card, then opens it under a "ddMMyyyy_"
    /// date prefix plus the file name. The server's original name is passed as the third argument.
    /// </summary>
    async Task ExecuteDescargarINECommand()
    {
        try
        {
            IsBusyDocumento = true;
            var tarjetasOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            var documentoINE = await tarjetasOperatoriaManager.GetDocumentoIneCambioModalidadPagoTarjeta(InputParameter.IdOperacion, InputParameter.ModalidadTarjeta.Numero);
            var fileName = documentoINE.NombreDocumento;
            // The check ignores case: "informe.Pdf" stays as it is, while "informe" becomes
            // "informe.pdf".
            if (!fileName.ToUpper().EndsWith(".PDF"))
                fileName += ".pdf";
            await documentManager.OpenPdf(Convert.FromBase64String(documentoINE.Documento), DateTime.Now.ToString("ddMMyyyy") + "_" + fileName, documentoINE.NombreDocumento);
            INEDescargado = true;
        }
        catch (Exception ex)
        {
            // A failed download clears the flag, so a mandatory INE blocks the precontract
            // download again.
            INEDescargado = false;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    bool CanExecuteDescargarINECommand()
    {
        return DescargarINEVisible;
    }

    public bool DescargarINEVisible
    {
        get { return _DescargarINEVisible; }
        set
        {
            // Both commands are refreshed because the precontract predicate also reads
            // DescargarINEVisible.
            SetProperty(ref _DescargarINEVisible, value);
            ((IMvxCommand)DescargarINECommand).RaiseCanExecuteChanged();
            ((IMvxCommand)DescargarPreContractualCommand).RaiseCanExecuteChanged();
        }
    }

    public bool INEDescargado
    {
        get { return _INEDescargado; }
        set
        {
            SetProperty(ref _INEDescargado, value);
            ((IMvxCommand)DescargarPreContractualCommand).RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand DescargarPreContractualCommand
    {
        get
        {
            _decargarPreContractualCommand = _decargarPreContractualCommand ?? new MvxAsyncCommand(async () => await ExecuteDescargarPreContractualCommand(), () => CanExecuteDescargarPreContractualCommand());
            return _decargarPreContractualCommand;
        }
    }

    /// <summary>
    /// Same flow as the INE download, but for the precontract document. Success unlocks
    /// AceptarCommand.
    /// </summary>
    async Task ExecuteDescargarPreContractualCommand()
    {
        try
        {
            IsBusyDocumento = true;
            var tarjetasOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            var documentoPrecontractual = await tarjetasOperatoriaManager.GetPrecontratoCambioModalidadPagoTarjetaV2(InputParameter.IdOperacion, InputParameter.ModalidadTarjeta.Numero);
            var fileName = documentoPrecontractual.NombreDocumento;
            if (!fileName.ToUpper().EndsWith(".PDF"))
                fileName += ".pdf";
            await documentManager.OpenPdf(Convert.FromBase64String(documentoPrecontractual.Documento), DateTime.Now.ToString("ddMMyyyy") + "_" + fileName, documentoPrecontractual.NombreDocumento);
            PrecontractualDescargado = true;
        }
        catch (Exception ex)
        {
            // A failure clears the flag and disables acceptance until a download succeeds.
            PrecontractualDescargado = false;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    bool CanExecuteDescargarPreContractualCommand()
    {
        // When the INE document is not mandatory the precontract is always available. Otherwise it
        // waits for a successful INE download.
        return DescargarINEVisible ? INEDescargado : true;
    }

    public bool PrecontractualDescargado
    {
        get { return _PrecontractualDescargado; }
        set
        {
            SetProperty(ref _PrecontractualDescargado, value);
            ((IMvxCommand)AceptarCommand).RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand AceptarCommand
    {
        get
        {
            _aceptarCommand = _aceptarCommand ?? new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand());
            return _aceptarCommand;
        }
    }

    /// <summary>
    /// The first successful run signs the precontract and sets Aceptado. Later runs skip the server
    /// call and only toggle Aceptado, so a second tap withdraws acceptance.
    /// </summary>
    async Task ExecuteAceptarCommand()
    {
        try
        {
            IsBusyDocumento = true;
            var tarjetasOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            if (!_precontratoFirmado)
                await tarjetasOperatoriaManager.FirmarPrecontratoCambioModalidadPagoTarjetaV2(InputParameter.IdOperacion, InputParameter.ModalidadTarjeta.Numero);
            _precontratoFirmado = true;
            Aceptado = !Aceptado;
        }
        catch (Exception ex)
        {
            // On failure both flags are cleared, so the next tap tries signing again and Continuar
            // stays disabled.
            _precontratoFirmado = false;
            Aceptado = false;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    bool CanExecuteAceptarCommand()
    {
        return PrecontractualDescargado;
    }

    public bool Aceptado
    {
        get { return _Aceptado; }
        set
        {
            // Refreshes ContinuarCommand, whose predicate reads Aceptado directly.
            SetProperty(ref _Aceptado, value);
            ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand ContinuarCommand
    {
        get
        {
            _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
            return _continuarCommand;
        }
    }

    /// <summary>
    /// Passes the Flat analytics data, the card, the INE info and the operation id on to the
    /// signing step.
    /// </summary>
    async Task ExecuteContinuarCommand()
    {
        try
        {
            var cambioModalidadArgs = new CambioModalidadTarjetaFirmaViewModelArg
            {
                Flat = InputParameter?.Flat,
                ModalidadTarjeta = InputParameter?.ModalidadTarjeta,
                InfoDocumentoIneTarjetaResponse = InputParameter.InfoDocumentoIneTarjetaResponse,
                IdOperacion = InputParameter.IdOperacion
            };
            await _navigationService.Navigate<CambioModalidadTarjetaFirmaViewModel, CambioModalidadTarjetaFirmaViewModelArg>(cambioModalidadArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    bool CanExecuteContinuarCommand()
    {
        // Continuing is possible only while acceptance is on. Because the checkbox toggles,
        // unchecking it disables continuing again.
        return Aceptado;
    }

}
