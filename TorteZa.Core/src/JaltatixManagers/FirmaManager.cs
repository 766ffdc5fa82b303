/*
 * Starts and executes a signature operation through IFirmaService, passing the current user's
 * identity token on each call. SolicitarFirma trims the returned form URL, and EjecutarFirma maps
 * the service result into an OperacionFirmaFinalizar paired with its nested FirmaIniciarResponse.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.JaltatixManagers
{
    public class FirmaManager : IFirmaManager
    {
        public async Task<FirmaIniciarResponse> SolicitarFirma(OperacionFirmaIniciar operacionFirma)
{
    var service = MvvmCross.Mvx.IoCProvider.Resolve<IFirmaService>();
            
    var request = new FirmaIniciarRequest
    {
        UrlFirma = operacionFirma.UrlFirma
    };

    var response = await service.IniciarFirma(
        request, 
        App.Usuario.TokenIdentity
    );
    
    // GetLeftPart(UriPartial.Path) drops the query and fragment, so "/firma?op=7#x" becomes
    // "/firma". A relative or malformed UrlFirma makes the Uri constructor throw.
    response.InputsFirma.UrlFirma = new Uri(request.UrlFirma).GetLeftPart(UriPartial.Path);

    return response;
}

        public async Task<(OperacionFirmaFinalizar, FirmaIniciarResponse)> EjecutarFirma(
            FirmaEjecutarRequest request
        )
        {
            var service = MvvmCross.Mvx.IoCProvider.Resolve<IFirmaService>();
            
            var result = await service.EjecutarFirma(
                request, 
                App.Usuario.TokenIdentity
            );
            
            // The second tuple item passes the service's FirmaIniciarResponse through unchanged
            // alongside the mapped fields.
            return (                 
                new OperacionFirmaFinalizar
                {
                    FirmaToken = result.FirmaToken,
                    RedirectUrl = result.RedirectUrl,
                    OperacionId = result.OperacionId,
                    ErrorCode = result.ErrorCode,
                    ErrorText = result.ErrorText,
                    SegundoFactor = result.SegundoFactor,                      
                },
                result.FirmaIniciarResponse
            );

        }
    }
}
