/*
 * Refit client contract for the device-control onboarding state. One POST reads the state from a
 * request body, and another POST updates it and returns only the shared BaseApiResponse.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ControlDispositivos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IControlDispositivosService
    {
        [Post("/api/controlDispositivos/GetEstadoOnboardingControlDipositivos")]
        Task<GetEstadoOnboardingControlDispositivosResponse> GetEstadoOnboardingControlDispositivos([Body] GetEstadoOnboardingControlDispositivosRequest request);
        
        [Post("/api/controlDispositivos/UpdateEstadoOnboardingControlDispositivos")]
        Task<BaseApiResponse> UpdateEstadoOnboardingControlDispositivos([Body] UpdateEstadoOnboardingControlDispositivosRequest request);
    }
}
