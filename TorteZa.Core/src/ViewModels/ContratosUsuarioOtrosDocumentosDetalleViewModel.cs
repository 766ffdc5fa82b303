/*
 * Shows the detail of one signed document picked on the list screen: its header data, its signers,
 * and a way to open the PDF. Initialize builds Documento from the selected item in the args, then
 * asks the signed-documents manager for the signature conditions by that item's Id and turns each
 * intervener into a signer row. VerDocumentoCommand downloads the document by the same Id, opens
 * it, and then sets DocumentoLeido, which makes the command re-raise its can-execute state. Back
 * navigation and CerrarCommand share one close method.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class ContratosUsuarioOtrosDocumentosDetalleViewModelArgs
{
    public DocumentoFirmadoItemViewModel DocumentoSeleccionado { get; set; }
}

public class ContratosUsuarioOtrosDocumentosDetalleViewModel(
    IMisContratosManager misContratosManager,
    IDocumentManager documentManager) : BaseWizardViewModel<ContratosUsuarioOtrosDocumentosDetalleViewModelArgs>
{
    private readonly IMisContratosManager _misContratosManager = misContratosManager;
    private readonly IDocumentManager _documentManager = documentManager;
    public override void Prepare(ContratosUsuarioOtrosDocumentosDetalleViewModelArgs parameter)
    {
        base.Prepare(parameter);

    }
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            await LoadData();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally { IsBusy = false; }
    }
    private async Task LoadData()
    {
        // Assigned before the service call, so the header is already set when the call later fails
        // and the error goes to HandleTalvotixError.
        Documento = new DocumentoConFirmaListItemViewModel
        {
            Titulo = InputParameter.DocumentoSeleccionado.Concepto,
            EstadoFirma = InputParameter.DocumentoSeleccionado.FirmasCompletadas,
            Fecha = InputParameter.DocumentoSeleccionado.FechaDocumento,
            FechaVisible = true,
            Referencia = InputParameter.DocumentoSeleccionado.Id
        };

        ConsultaDetalleFirmaDocumentoResponse result = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>().ConsultaDocumentoCondicionesFirma(InputParameter?.DocumentoSeleccionado.Id);

        // A null or empty intervener list becomes a new empty list, so ListadoFirmantes ends up
        // empty rather than null.
        List<IntervinienteConsultaDetalleFirmaDocumento> intervinientes = result.Intervinientes != null && result.Intervinientes.Any() ? result.Intervinientes : new List<IntervinienteConsultaDetalleFirmaDocumento>();

        List<FirmanteContratoListItemViewModel> listado = new List<FirmanteContratoListItemViewModel>();

        // One signer row per intervener, keeping the service order and mapping Nif to Dni.
        foreach (var interviniente in intervinientes)
        {
            listado.Add(new FirmanteContratoListItemViewModel
            {
                Dni = interviniente.Nif,
                Nombre = interviniente.Nombre
            });
        }

        ListadoFirmantes = listado;
    }


    DocumentoConFirmaListItemViewModel _documento;
    public DocumentoConFirmaListItemViewModel Documento
    {
        get => _documento;
        set => SetProperty(ref _documento, value);
    }

    List<FirmanteContratoListItemViewModel> _listadoFirmantes;
    public List<FirmanteContratoListItemViewModel> ListadoFirmantes
    {
        get => _listadoFirmantes;
        set => SetProperty(ref _listadoFirmantes, value);
    }

    bool _documentoLeido;
    public bool DocumentoLeido
    {
        get => _documentoLeido;
        set
        {
            // Raising CanExecuteChanged makes bound controls re-query the command;
            // CanExecuteVerDocumentoCommand returns true regardless of this flag.
            SetProperty(ref _documentoLeido, value);
            VerDocumentoCommand.RaiseCanExecuteChanged();
        }
    }

    IMvxAsyncCommand _verDocumentoCommand;
    public IMvxAsyncCommand VerDocumentoCommand => _verDocumentoCommand ??= new MvxAsyncCommand(
        async () => await ExecuteVerDocumentoCommand(),
        () => CanExecuteVerDocumentoCommand());

    private async Task ExecuteVerDocumentoCommand()
    {
        try
        {
            IsBusyDocumento = true;
            DescargaDocumentoResponse responseDownload = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>().DescargaDocumento(InputParameter?.DocumentoSeleccionado.Id);

            IDocumentManager displayer = Mvx.IoCProvider.Resolve<IDocumentManager>();

            // A null response skips opening, and DocumentoLeido keeps its previous value.
            if (responseDownload != null)
            {
                // The filename is the response name, an underscore, the current date as ddMMyyyy
                // and ".pdf"; the name alone is the viewer title. DocumentoLeido is set only after
                // OpenPdf returns without throwing.
                await displayer.OpenPdf(responseDownload.Documento, responseDownload.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", responseDownload.Nombre);
                DocumentoLeido = true;
            }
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

    private bool CanExecuteVerDocumentoCommand()
    {
        return true;
    }
    IMvxAsyncCommand _cerrarCommand;
    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
        async () => await ExecuteCerrarCommand());

    /// <summary>
    /// Close failures go to HandleTalvotixError with false instead of propagating to the caller.
    /// </summary>
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    public override async Task OnBackNavigation()
    {
        // Back navigation reuses the close method, so both paths handle errors the same way.
        await ExecuteCerrarCommand();
    }
}
