/*
 * Lists the regulatory documents of one plan and lets the user open one document or share them
 * all. Initialize asks IPlanesPensionesManager for the documents of the CodigoPlan in the
 * arguments and then copies the plan name. DescargarTodosCommand downloads each listed document
 * through IDocumentManager into the cache directory and hands the set to the system share sheet.
 * DescargarDocumentoCommand opens a single PDF and records an analytics event. Each command
 * catches its own errors and passes them to HandleTalvotixError with false.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class BuscadorPlanesInformacionReglamentariaViewModelArgs
{
    public string CodigoPlan { get; set; }
    public string Nombre { get; set; }
}

public class BuscadorPlanesInformacionReglamentariaViewModel : BaseViewModel<BuscadorPlanesInformacionReglamentariaViewModelArgs>
{
    #region Commands
    IMvxAsyncCommand _cerrarCommand;

    public IMvxAsyncCommand CerrarCommand
    {
        get { return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand())); }
    }

    IMvxAsyncCommand descargarTodosCommand;

    public IMvxAsyncCommand DescargarTodosCommand
    {
        get { return descargarTodosCommand ?? (descargarTodosCommand = new MvxAsyncCommand(async () => await ExecuteDescargarTodosCommand())); }
    }

    IMvxAsyncCommand<EnlaceDocumentoResponseDto> descargarDocumentoCommand;

    public IMvxAsyncCommand<EnlaceDocumentoResponseDto> DescargarDocumentoCommand
    {
        get { return descargarDocumentoCommand ?? (descargarDocumentoCommand = new MvxAsyncCommand<EnlaceDocumentoResponseDto>(async (EnlaceDocumentoResponseDto documento) => await ExecuteDescargarDocumentoCommand(documento))); }
    }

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

    private async Task ExecuteDescargarTodosCommand()
    {
        try
        {
            // IDocumentManager is resolved from the MvvmCross container on each run rather than
            // injected.
            var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            List<ShareFile> shareFiles = new List<ShareFile>(); 
            IsBusy = true;            

            await Task.Delay(1000);// Retardo para que le de tiempo a cargar la ventanita de loading
            foreach (var doc in DocumentosPlanes)
            {
                // ToUpper makes the extension check case-insensitive. The name is changed on the
                // list item itself, so a second run already finds ".pdf" and does not add it
                // twice.
                if (!doc.NombreDocumento.ToUpper().EndsWith(".PDF"))
                {
                    doc.NombreDocumento = doc.NombreDocumento + ".pdf";
                }
                string localFileName = await _documentManager.DownloadFile(doc.Uri, doc.NombreDocumento);
                // The name returned by DownloadFile is combined with the cache directory. A null
                // result falls back to "", which gives the path of the cache directory itself.
                shareFiles.Add(new ShareFile(System.IO.Path.Combine(FileSystem.CacheDirectory, localFileName ?? "")));
            }
            // Cleared before the share sheet opens, and again in the catch, because this method
            // has no finally.
            IsBusy = false;
            
            var shareRequest = new ShareMultipleFilesRequest
            {
                Title = "Informacion Reglamentaria",
                Files = shareFiles
            };
            await Share.RequestAsync(shareRequest);
            
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await HandleTalvotixError(ex, false);
        }
    }

    private async Task ExecuteDescargarDocumentoCommand(EnlaceDocumentoResponseDto documento)
    {
        IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        try
        {
            IsBusy = true;
            var nombreDocumento = documento.NombreDocumento;

            if(!nombreDocumento.ToUpper().EndsWith(".PDF"))
            {
                // Only the local file name gets the extension. The DTO keeps its original name,
                // which is passed as the third argument and used for analytics.
                nombreDocumento += ".pdf";
            }

            // The local file name is prefixed with today's date as ddMMyyyy and an underscore, so
            // the same document opened on another day gets a different file name.
            await _documentManager.OpenPdf(documento.Uri, DateTime.Now.ToString("ddMMyyyy") + "_" + nombreDocumento, documento.NombreDocumento);
            // Tracked only after OpenPdf has finished without throwing.
            DescargaUnicaAdobe(documento.NombreDocumento);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion

    #region Fields
    #endregion

    #region Properties
    private string nombre;
    private IList<EnlaceDocumentoResponseDto> documentosPlanes; 

    public string Nombre
    {
        get => nombre;
        set => SetProperty(ref nombre, value);
    }

    public IList<EnlaceDocumentoResponseDto> DocumentosPlanes
    {
        get => documentosPlanes;
        set => SetProperty(ref documentosPlanes, value);
    }

    #endregion

    #region CTor

    public BuscadorPlanesInformacionReglamentariaViewModel() : base()
    {

    }

    #endregion

    #region Methods
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            // Nombre is set only after the documents have loaded, so a failed request leaves the
            // title empty.
            await LoadData();
            Nombre = InputParameter?.Nombre;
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

    private async Task LoadData()
    {
        var planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

        // A null result or a null Documentos list leaves DocumentosPlanes null; otherwise the
        // property gets a new list copied from the documents.
        var result = await planesManager.InformacionReglamentaria(InputParameter.CodigoPlan);
        DocumentosPlanes = result?.Documentos?.ToList();
    }

    private void DescargaUnicaAdobe(string nombreDocumento)
    {
        // Records one single-download event labelled with the document's original name.
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("fondos", "comparador", "", "", "", "")
            .WithProductType("fondos")
            .WithProcessType("operativa cliente")
            .WithEventCategory("descargas")
            .WithEventAction("unica")
            .WithEventDetail("fondos")
            .WithEventLabel(nombreDocumento)
            .WithEvent("event35")
            .Build());
    }

    #endregion
}
