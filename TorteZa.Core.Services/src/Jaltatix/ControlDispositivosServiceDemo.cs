/*
 * Answers the device-control onboarding calls with fixed results, awaiting the inherited
 * PreExecute first in both methods. Neither request is read, and the pop-up flag is always true.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ControlDispositivos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class ControlDispositivosServiceDemo : BaseServiceDemo, IControlDispositivosService
{
    public async Task<GetEstadoOnboardingControlDispositivosResponse> GetEstadoOnboardingControlDispositivos([Body] GetEstadoOnboardingControlDispositivosRequest request)
    {
        await PreExecute();
        return new GetEstadoOnboardingControlDispositivosResponse() {MostrarPopUpOnboardingControlDispositivos = true};
    }

    public async Task<BaseApiResponse> UpdateEstadoOnboardingControlDispositivos([Body] UpdateEstadoOnboardingControlDispositivosRequest request)
    {
        await PreExecute();
        // An update stores nothing, so a later status query still returns true.
        return new BaseApiResponse();
    }
}
