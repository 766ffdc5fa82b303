/*
 * Opens an authenticated web session for a broker process and downloads documents from it.
 * Initialize requires both the identity token and the session token, fetches identity cookies when
 * absent, installs them for the identity base URL and stores the URL returned by
 * ISgvManager.CreateProcess in Url. DescargarYAbrirDocumento is public and takes a document URL, a
 * cookie and a MIME type. PDFs open through IDocumentManager; other files are saved and copied to
 * Downloads.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MimeTypes;
using MvvmCross;

namespace TorteZa.Core.ViewModels;

public class IBBrokerViewModel : BaseReturnableWizardViewModel
{
	private readonly ISgvManager _sgvManager;
	private readonly IDocumentManager _documentManager;
	private readonly IFileService _fileService;
	private readonly IShareService _shareService;

	protected override bool IsNonReturnableCheckpoint => false;

	private string _url = string.Empty;
	public IBBrokerViewModel() : base()
	{
		_sgvManager = Mvx.IoCProvider.Resolve<ISgvManager>();
		_documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
		_fileService = Mvx.IoCProvider.Resolve<IFileService>();
		_shareService = Mvx.IoCProvider.Resolve<IShareService>();
	}

	public override async Task Initialize()
	{
		await base.Initialize();
		try
		{
			IsBusy = true;
			Title = GetLocalizedText(nameof(Title));
			BypassIdleTimeoutKick = true;

            // Without either token no process is created: an alert is shown and the screen closes
            // without loading a URL.
            if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) ||
                string.IsNullOrEmpty(App.Usuario?.SessionToken))
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"),
                    GetLocalizedSharedText("LoSentimos"));
                await _navigationService.Close(this);

                return;
            }
			
			// Cookies are fetched only when App.Usuario has none, and the next line reads them
			// back from App.Usuario.
			if(string.IsNullOrEmpty(App.Usuario?.CookiesIdentity)){
				var _identidadCookieService = Mvx.IoCProvider.Resolve<IIdentidadCookieService>();
				await _identidadCookieService.GetCookiesIdentidad();
			}
            await _webService.SetCookies(ApiSettings.JaltatixIdentidadBaseUrl, App.Usuario?.CookiesIdentity);
			Url = await CargarUrlSGVConAutenticacion();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
		finally
		{
			IsBusy = false;
		}
	}

	private async Task<string> CargarUrlSGVConAutenticacion()
	{
		return await _sgvManager.CreateProcess();
	}

	public string Url
	{
        get { return _url; }
        set { SetProperty(ref _url, value); }
	}

	public string CookieUrl{
		get { return ApiSettings.SGVBaseUrl; }
	}

	public async Task DescargarYAbrirDocumento(string url, string cookieValor, string mimeType){
		try{
			IsBusy = true;

			// On Android, missing permissions end the call silently, with no download and no
			// error.
			if(App.IsAndroid()){
				if(!Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
					return;
			}

			await DescargarEnCarpetaDescargas(url, cookieValor, mimeType);
			
		}
		catch (Exception e){
			await HandleTalvotixError(e, navigateBack: false);
		}
		finally{
			IsBusy = false;
		}
	}

	private async Task DescargarEnCarpetaDescargas(string url, string cookieValor, string mimeType){
		byte[] fichero = await _sgvManager.DescargarDocumentoSgv(url, cookieValor);
        // The name is "Ibbroker-" plus a 14-digit local timestamp and the extension for the MIME
        // type, for example ".pdf" for "application/pdf". With the flag true, an unmapped type
        // throws, which the caller's catch reports.
        string nombre = $"Ibbroker-{DateTime.Now.ToString("yyyyMMddHHmmss")}{MimeTypeMap.GetExtension(mimeType, true)}";
		if(MimeTypeMap.GetExtension(mimeType, false) == ".pdf"){
			await _documentManager.OpenPdf(fichero, nombre, nombre);
		}
		else{
			string localFilePath = _fileService.SaveDocument(fichero, nombre); 
			await _shareService.CopyFileToDownloadsFolder(localFilePath, mimeType);
		}
	}
}
