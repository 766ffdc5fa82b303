/*
 * Declares a Refit client contract for an onboarding process. Each method POSTs with a JSON
 * Content-Type header to a fixed relative path that repeats the method's own name. Six of the nine
 * operations return the same process-state response type, so callers read the outcome of each step
 * the same way.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IOnBoardingIberService
    {
        #region OnBoarding
		/// <summary>
		/// Takes no parameters, so the POST carries no request data; ExisteContratoIBD below has
		/// the same shape.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("/GetOnboardingRecursos")]
		Task<GetOnboardingRecursosResponse> GetOnboardingRecursos();

		[Headers("Content-Type:application/json")]
		[Post("/ExisteContratoIBD")]
		Task<ExisteContratoIBDResponse> ExisteContratoIBD();

		[Headers("Content-Type:application/json")]
		[Post("/NuevoProceso")]
		Task<OnBoardingIbdEstadoProcesoResponse> NuevoProceso(OnBoardingIbdNuevoProcesoRequest request);

		[Headers("Content-Type:application/json")]
		[Post("/FinalizarProceso")]
		Task<OnBoardingIbdEstadoProcesoResponse> FinalizarProceso(OnBoardingIbdFinalizarProcesoRequest request);

		/// <summary>
		/// The SMS operations come in request and validate pairs, one pair for the contract and one
		/// for the new process, and all four return the shared process-state type.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("/SolicitarSmsContratoIbd")]
		Task<OnBoardingIbdEstadoProcesoResponse> SolicitarSmsContratoIbd(OnBoardingIbdFirmarContratoIbdSolicitarSmsRequest request);

		[Headers("Content-Type:application/json")]
		[Post("/ValidarSmsContratoIbd")]
		Task<OnBoardingIbdEstadoProcesoResponse> ValidarSmsContratoIbd(OnBoardingIbdFirmarContratoIbdValidarSmsRequest request);

		[Headers("Content-Type:application/json")]
		[Post("/SolicitarSmsNuevoProceso")]
		Task<OnBoardingIbdEstadoProcesoResponse> SolicitarSmsNuevoProceso(OnBoardingIbdNuevoProcesoSolicitarSmsRequest request);

		[Headers("Content-Type:application/json")]
		[Post("/ValidarSmsNuevoProceso")]
		Task<OnBoardingIbdEstadoProcesoResponse> ValidarSmsNuevoProceso(OnBoardingIbdNuevoProcesoValidarSmsRequest request);

		/// <summary>
		/// Data validation is the only step with its own response type instead of the shared
		/// process-state type.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("/ValidarDatos")]
		Task<OnBoardingIbdValidarDatosResponse> ValidarDatos(OnBoardingIbdValidarDatosRequest request);
		#endregion
	}
}
