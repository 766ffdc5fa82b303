/*
 * Declares the consent calls: list the consents available, download a given consent, start a
 * consent operation, finalize it, and fetch its receipt. Starting takes a consent-specific
 * request, finalizing takes the shared FinalizarOperacionRequest, and the receipt is looked up by
 * operation Guid.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;

namespace TorteZa.Core.JaltatixManagers.Consentimientos
{
    public interface IConsentimientosManager
    {
        Task<GetConsentimientosDisponiblesResponse> GetConsentimientosDisponibles();
        Task<DescargaConsentimientoResponse> DescargaConsentimiento(DescargaConsentimientoRequest request);
        Task<InicioConsentimientoResponse> InicioConsentimiento(InicioConsentimientoRequest request);
        Task<FinalizacionConsentimientosResponse> FinalizacionConsentimientos(FinalizarOperacionRequest request);
        Task<JustificanteConsentimientosResponse> JustificanteOperacionConsentimientos(Guid idOperacion);
    }
}
