/*
 * Signature contract without Refit attributes: each call pairs a request with a separate identity
 * token and leaves the transport to the implementing class.
 */
using System.Net.Http;
using TorteZa.Core.Models.Jaltatix;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IFirmaService
    {
        Task<FirmaIniciarResponse> IniciarFirma(FirmaIniciarRequest request, string tokenIdentidad);

        Task<FirmaEjecutarResponse> EjecutarFirma(FirmaEjecutarRequest request, string tokenIdentidad);
    }
}
