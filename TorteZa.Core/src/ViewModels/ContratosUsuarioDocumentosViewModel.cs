/*
 * Shows a list of contract documents handed in by the caller and opens the one the user picks as a
 * PDF. Initialize copies the title, header and list from the input args. The selection command
 * then looks for the PDF content in a fixed order: a positive MiFID id fetches it from the MiFID
 * manager, then a history id downloads a signed document, then a URI, then content already on the
 * item. If none of these is present, an alert is shown instead. IsBusy covers initialization,
 * IsBusyDocumento covers opening a document, and errors from both go to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class ContratosUsuarioDocumentosViewModelArgs
{
    public IEnumerable<ContratoDocumento> ListadoDocumentos { get; set; }
    public string Cabecera { get; set; }
    public string Title { get; set; }
}
public class ContratosUsuarioDocumentosViewModel(IDocumentManager documentManager) : BaseWizardViewModel<ContratosUsuarioDocumentosViewModelArgs>
{
    private readonly IDocumentManager _documentManager = documentManager;
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            // A non-empty caller Title replaces the localized one and the header is upper-cased;
            // otherwise the localized "Title" text is used and the header is kept exactly as
            // given.
            if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.Title))
            {
                Title = InputParameter.Title;
                // ToUpper on a null Cabecera throws here, and the error goes to
                // HandleTalvotixError.
                Cabecera = InputParameter.Cabecera.ToUpper();
            }
            else
            {
                Title = GetLocalizedText("Title");
                Cabecera = InputParameter.Cabecera;
            }

            // The list is bound as passed in, with no copy or filtering.
            ContratosListado = InputParameter.ListadoDocumentos;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally { IsBusy = false; }
    }

    string _cabecera;
    public string Cabecera
    {
        get => _cabecera;
        private set => SetProperty(ref _cabecera, value);
    }

    IEnumerable<ContratoDocumento> _contratosListado;
    public IEnumerable<ContratoDocumento> ContratosListado
    {
        get => _contratosListado;
        private set => SetProperty(ref _contratosListado, value);
    }

    IMvxAsyncCommand<ContratoDocumento> _seleccionarDocumentoCommand;
    /// <summary>
    /// Built lazily on first access and reused; the CanExecute check rejects a null document, so
    /// the execute path can read its fields directly.
    /// </summary>
    public IMvxAsyncCommand<ContratoDocumento> SeleccionarDocumentoCommand => _seleccionarDocumentoCommand ??= new MvxAsyncCommand<ContratoDocumento>(
        async (documento) => await ExecuteSeleccionarDocumentoCommand(documento),
        (documento) => CanExecuteSeleccionarDocumentoCommand(documento));

    private async Task ExecuteSeleccionarDocumentoCommand(ContratoDocumento documento)
    {
        try
        {
            IsBusyDocumento = true;
            // Built once before the branches so every source opens under the same name, which is
            // then prefixed with the current date as ddMMyyyy and an underscore.
            var filename = ConvertirTituloEnFilename(documento.Titulo, "pdf");

            // The first matching branch wins: a positive IdDocumento is used even when
            // IdHistorico, URI or Documento are also set, and zero or negative ids fall through.
            if (documento.IdDocumento > 0)
            {
                // The MiFID manager is resolved from the container at call time; a null response
                // passes null content on to OpenPdf through the null-conditional access.
                GetMifidDocumentoResponse mifidDocumentoResponse = await Mvx.IoCProvider.Resolve<IMiFIDManager>().GetMifidDocumento(documento.IdDocumento.ToString());
                await _documentManager.OpenPdf(mifidDocumentoResponse?.Contenido, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, documento.Titulo);
            }
            else if (!string.IsNullOrEmpty(documento.IdHistorico))
            {
                DescargaDocumentoResponse responseDownload = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>().DescargaDocumento(documento.IdHistorico);
                await _documentManager.OpenPdf(responseDownload.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, documento.Titulo);
            }
            else if (!string.IsNullOrEmpty(documento.URI))
            {
                await _documentManager.OpenPdf(documento.URI, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, documento.Titulo);
            }
            else if (documento.Documento != null)
            {
                await _documentManager.OpenPdf(documento.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, documento.Titulo);
            }
            else
            {
                // Category "MIFID" selects a different localized message; both messages are
                // formatted with the document title as argument {0}.
                var aviso = documento.Categoria != "MIFID" ? string.Format(GetLocalizedText("NoDisponeContrato"), documento.Titulo) : string.Format(GetLocalizedText("NoDisponeDocumentoMifid"), documento.Titulo);
                await _navigationService.ShowAlertDialogAsync(aviso, GetLocalizedText("TituloNoDisponeDocumento"), "OK");
            }
        }
        catch (Exception ex)
        {
            // Failures while fetching or opening a document are passed with false, unlike
            // Initialize, which uses the default call.
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    /// <summary>
    /// Spaces and slashes become hyphens and acute-accented vowels in either case lose the accent;
    /// other characters such as ñ or ü stay. For example "Contrato Cuenta/Ahorro" becomes
    /// "Contrato-Cuenta-Ahorro.pdf".
    /// </summary>
    private string ConvertirTituloEnFilename(string titulo, string extension)
    {
        return titulo.Replace(" ", "-").Replace("/", "-").Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u")
            .Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U") + "." + extension;
    }

    private bool CanExecuteSeleccionarDocumentoCommand(ContratoDocumento documento)
    {
        return documento != null;
    }

    /// <summary>
    /// Back navigation simply closes this view model.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }
}
