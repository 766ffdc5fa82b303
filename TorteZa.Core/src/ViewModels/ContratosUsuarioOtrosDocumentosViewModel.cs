/*
 * Loads the user's signed documents, lists them grouped by date, and opens the detail screen for
 * the one picked. Initialize asks the signed-documents manager for the list. LoadDocumentos turns
 * each entry into an item view model that carries this screen's selection command, groups the
 * items by formatted date, and returns null when nothing came back. Setting Documentos also sets
 * NoDataStr. Selecting an item wraps it in the detail args and navigates.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class ContratosUsuarioOtrosDocumentosViewModelArgs
{

}

public class ContratosUsuarioOtrosDocumentosViewModel : BaseWizardViewModel<ContratosUsuarioOtrosDocumentosViewModelArgs>
{
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            Documentos = await LoadDocumentos();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally { IsBusy = false; }
    }
    private async Task<ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>>> LoadDocumentos()
    {
        ConsultaDocumentosFirmadosResponse result = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>().ConsultaDocumentosFirmados();

        // Stays null when the response, its list, or its contents are missing; the Documentos
        // setter then shows the NoData text.
        ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>> documentosListado = null;

        if (result != null && result.Documentos != null && result.Documentos.Any())
        {
            List<DocumentoFirmadoItemViewModel> listado = new List<DocumentoFirmadoItemViewModel>();
            foreach (var option in result.Documentos)
            {
                listado.Add(new DocumentoFirmadoItemViewModel
                {
                    Concepto = option.Concepto,
                    FirmasCompletadas = "Firmas Completadas",
                    EsFirmaCompletada = option.EsFirmaCompletada,
                    FechaDocumento = option.FechaDocumento,
                    Id = option.Id,
                    VerDetalleCommand = SeleccionarDocumentoCommand,
                });
            }
            if (listado != null && listado.Any())
            {
                // The group key is the date formatted as "dd MMM yy" in the current culture, dots
                // removed, upper-cased. Groups follow the order in which keys first appear, and
                // each grouped item is a new DocumentoFirmadoItemViewModel built from the listed
                // one.
                documentosListado = new ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>>(listado.GroupBy(m => m.FechaDocumento.ToString("dd MMM yy").Replace(".", "").ToUpper()).Select(m => new ItemGroup<DocumentoFirmadoItemViewModel>(0, m.Key, m.Select(me => new DocumentoFirmadoItemViewModel(me)).AsEnumerable())));
            }
        }

        return documentosListado;
    }


    ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>> _documentos;
    public ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>> Documentos
    {
        get => _documentos;
        set 
        { 
            // NoDataStr is recomputed on every assignment: empty when there is at least one group,
            // and the localized "NoData" text for null or empty.
            SetProperty(ref _documentos, value);
            if (value != null && value.Any())
            {
                NoDataStr = string.Empty;
            }
            else
            {
                NoDataStr = GetLocalizedText("NoData");
            }
        }
    }

    IMvxAsyncCommand<DocumentoFirmadoItemViewModel> _selecionarDocumentoCommand;
    public IMvxAsyncCommand<DocumentoFirmadoItemViewModel> SeleccionarDocumentoCommand => _selecionarDocumentoCommand ??= new MvxAsyncCommand<DocumentoFirmadoItemViewModel>(
        async (documento) => await ExecuteSeleccionarDocumentoCommand(documento),
        (documento) => CanExecuteSeleccionarDocumentoCommand());

    private async Task ExecuteSeleccionarDocumentoCommand(DocumentoFirmadoItemViewModel documentoSeleccionado)
    {
        try
        {
            // The item is passed as is; the detail screen reads Concepto, FirmasCompletadas,
            // FechaDocumento and Id from it.
            ContratosUsuarioOtrosDocumentosDetalleViewModelArgs args = new ContratosUsuarioOtrosDocumentosDetalleViewModelArgs()
            {
                DocumentoSeleccionado = documentoSeleccionado
            };

            await _navigationService.Navigate<ContratosUsuarioOtrosDocumentosDetalleViewModel, ContratosUsuarioOtrosDocumentosDetalleViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            // Navigation failures go to HandleTalvotixError with false rather than propagating.
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarDocumentoCommand()
    {
        return true;
    }

    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }
}
