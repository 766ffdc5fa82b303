/*
 * Declares the operations for opening a current account: simulation, pre-contract and pre-annex
 * retrieval and signing, an Iniciar/Finalizar signing pair, then contract, annex and receipt
 * retrieval by operation Guid, plus a lookup of parameters for a given account type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using Refit;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IAltaCuentasManager
    {
        Task<SimularAltaCuentaResponse> SimularAltaCuenta(SimularAltaCuentaRequest request);
        Task<FinalizarAltaCuentaResponse> FinalizarFirmaAlta(FinalizarOperacionRequest request);
        Task<IniciarOperacionResponse> IniciarOperacionAltaCuenta(IniciarAltaCuentaRequest request);
        Task<ObtenerPreContratoAltaCuentaResponse> ObtenerPreContratoAlta(Guid idOperacion);
        Task<ObtenerPreAnexoAltaCuentaResponse> ObtenerPreAnexoAlta(Guid idOperacion);
        /// <summary>
        /// Unlike the other Guid-keyed steps, signing the pre-contract also takes a request body
        /// alongside the operation Guid.
        /// </summary>
        Task<FirmarPreContratoAltaCuentaResponse> FirmarPreContratoAlta(Guid idOperacion, FirmarPreContratoAltaCuentaRequest request);
        Task<ObtenerContratoAltaCuentaResponse> ObtenerContratoAlta(Guid idOperacion);
        Task<ObtenerAnexoAltaCuentaResponse> ObtenerAnexoAlta(Guid idOperacion);
        Task<ObtenerJustificanteAltaCuentaResponse> ObtenerJustificanteAlta(Guid idOperacion);
        Task<ObtenerParametrizacionCuentaResponse> ObtenerParametrizacionCuenta(TipoCuentaGeneral tipoCuenta);
    }
}
