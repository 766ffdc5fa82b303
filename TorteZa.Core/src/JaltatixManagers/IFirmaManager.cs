/*
 * Declares a signing contract whose execution returns a named tuple pairing finalize and start
 * results.
 */
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IFirmaManager
    {
        Task<FirmaIniciarResponse> SolicitarFirma(OperacionFirmaIniciar request);
        Task<(OperacionFirmaFinalizar FirmaBiometria, FirmaIniciarResponse Iniciar)> EjecutarFirma(FirmaEjecutarRequest request);
    }
}
