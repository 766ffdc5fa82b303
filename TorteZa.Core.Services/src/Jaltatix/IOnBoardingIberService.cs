/*
 * Refit interface for the onboarding endpoints under /api/onboardingIBD. These cover fetching
 * resources, starting and finishing a process, and an SMS request-and-validate pair for both the
 * new process and the contract signature. Most of the process steps return the same
 * OnBoardingIbdEstadoProcesoResponse, so callers read the process state from a single type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface IOnBoardingIberService
{
    /// <summary>
    /// The Anonymous: true header is added to the request, so any handler in the HttpClient
    /// pipeline can tell this call apart from authenticated ones.
    /// </summary>
    [Get("/api/OnboardingIBD/Recursos")]
    [Headers("Anonymous: true")]
    Task<GetOnboardingRecursosResponse> GetOnboardingRecursos();

    /// <summary>
    /// ExisteContratoIBD is the only method here without the Anonymous header.
    /// </summary>
    [Get("/api/onboardingIBD/existeContrato")]
    Task<ExisteContratoIBDResponse> ExisteContratoIBD();

    [Post("/api/onboardingIBD/nuevoProceso")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdEstadoProcesoResponse> NuevoProceso(OnBoardingIbdNuevoProcesoRequest request);

    [Post("/api/onboardingIBD/finalizarProceso")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdEstadoProcesoResponse> FinalizarProceso(OnBoardingIbdFinalizarProcesoRequest request);

    /// <summary>
    /// Requesting and validating the SMS for the contract signature are two separate calls, each
    /// with its own request type.
    /// </summary>
    [Post("/api/onboardingIBD/contratoIBD/solicitarSms")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdEstadoProcesoResponse> SolicitarSmsContratoIbd(OnBoardingIbdFirmarContratoIbdSolicitarSmsRequest request);

    [Post("/api/onboardingIBD/contratoIBD/validarSms")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdEstadoProcesoResponse> ValidarSmsContratoIbd(OnBoardingIbdFirmarContratoIbdValidarSmsRequest request);

    /// <summary>
    /// The same SMS pair for the new-process flow, on paths nested under nuevoProceso.
    /// </summary>
    [Post("/api/onboardingIBD/nuevoProceso/solicitarSms")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdEstadoProcesoResponse> SolicitarSmsNuevoProceso(OnBoardingIbdNuevoProcesoSolicitarSmsRequest request);

    [Post("/api/onboardingIBD/nuevoProceso/validarSms")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdEstadoProcesoResponse> ValidarSmsNuevoProceso(OnBoardingIbdNuevoProcesoValidarSmsRequest request);

    /// <summary>
    /// Returns its own validation response type, not the shared process-state response.
    /// </summary>
    [Post("/api/onboardingIBD/validarDatos")]
    [Headers("Anonymous: true")]
    Task<OnBoardingIbdValidarDatosResponse> ValidarDatos(OnBoardingIbdValidarDatosRequest request);
}
