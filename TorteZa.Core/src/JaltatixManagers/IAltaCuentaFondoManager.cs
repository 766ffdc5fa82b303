/*
 * Declares the steps for opening an investment fund account: a simulation, retrieval and signing
 * of pre-contract documents, an Iniciar/Finalizar signing pair, and retrieval of the final
 * contract and annex. The document and pre-signing steps are keyed by an operation Guid, while
 * simulation and the signing pair take request objects.
 */
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IAltaCuentaFondoManager
    {
        Task<SimularAltaCuentaFondoResponse> SimularAltaCuentaFondo(SimularAltaCuentaFondoRequest request);
        Task<ObtenerPreContratoAltaCuentaFondoResponse> ObtenerPreContratoAltaCuentaFondo(Guid idOperacion);
        Task<ObtenerPreAnexoAltaCuentaFondoResponse> ObtenerPreAnexoAltaCuentaFondo(Guid idOperacion);
        Task<FirmarPreDocumentosAltaCuentaFondoResponse> FirmarPreDocumentosAltaCuentaFondo(Guid idOperacion);
        Task<IniciarOperacionResponse> IniciarAltaCuentaFondo(IniciarAltaCuentaFondoRequest request);
        Task<FinalizarAltaCuentaFondoResponse> FinalizarAltaCuentaFondo(FinalizarOperacionRequest request);
        Task<ObtenerContratoAltaCuentaFondoResponse> ObtenerContratoAltaCuentaFondo(Guid idOperacion);
        Task<ObtenerAnexoAltaCuentaFondoResponse> ObtenerAnexoAltaCuentaFondo(Guid idOperacion);
    }
}
