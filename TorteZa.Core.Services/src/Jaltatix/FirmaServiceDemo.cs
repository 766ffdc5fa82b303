/*
 * Returns fixed signing results: IniciarFirma always asks for a signing key and no SMS code, and
 * EjecutarFirma always reports a token and operation id "1". Both await PreExecute from
 * BaseServiceDemo first.
 */
using TorteZa.Core.Models.Jaltatix;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
	public class FirmaServiceDemo : BaseServiceDemo, IFirmaService
	{
    /// <summary>
    /// One instance is returned by every IniciarFirma call and nested in every EjecutarFirma
    /// result, so a change a caller makes to it shows up in later calls.
    /// </summary>
    private FirmaIniciarResponse inicioFirma = new FirmaIniciarResponse
    { 
      RequiereClaveSms = false,
      RequiereClaveFirma = true,
      ErrorCode = "",
      ErrorText = "",
      InputsFirma = new InputsFirma
      {
        InputData = "",
        InputRequestVerificationToken = "",
        InputReturnUrl = "",
        UrlFirma = ""
      }
    };

    public async Task<FirmaIniciarResponse> IniciarFirma(FirmaIniciarRequest request, string tokenIdentidad)
		{
			await PreExecute();
			return await Task.FromResult(this.inicioFirma);
		}
    public async Task<FirmaEjecutarResponse> EjecutarFirma(FirmaEjecutarRequest request, string tokenIdentidad)
    {
    
      var response = new FirmaEjecutarResponse
      {
        FirmaIniciarResponse = this.inicioFirma,
        ErrorCode = "",
        ErrorText = "",
        FirmaToken = "8YD3H82HDIHOH",
        OperacionId = "1",
        RedirectUrl = "www.redirect.com",
      };
			await PreExecute();
			return await Task.FromResult(response);
		}
	}
}
