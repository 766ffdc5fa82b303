using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.Services.Base;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Gestión del proceso de autorización SCA
    /// </summary>
	public class ScaServiceDemo : BaseServiceDemo, IScaService
	{
        /// <summary>
        /// Inicia un proceso de autorización SCA
        /// </summary>
        public async Task<ScaIniciarProcesoResponse> IniciarProceso(ScaIniciarProcesoRequest request)
		{
			// The request is never read, so every call starts the same fixed process with id
			// "demoid" and asks only for an SMS code.
			await this.PreExecute();
			return await Task.FromResult(new ScaIniciarProcesoResponse
			{
				Estado = EstadoProcesoSca.EnCurso,
				IdProcesoSca = "demoid",
				CamposRequeridos = new List<TipoCampoSca>{
					TipoCampoSca.SmsOtp
				}
			});
		}

        /// <summary>
        /// Reintenta un proceso de autorización SCA
        /// </summary>
        public async Task<ScaReintentarProcesoResponse> ReintentarProceso(ScaReintentarProcesoRequest request)
		{
			// A retry keeps the process in progress and asks for the SMS code again; it never
			// fails or runs out of attempts.
			await this.PreExecute();
			return await Task.FromResult(new ScaReintentarProcesoResponse
			{
				Estado = EstadoProcesoSca.EnCurso,
				CamposRequeridos = new List<TipoCampoSca>{
					TipoCampoSca.SmsOtp
				}
			});
		}

        /// <summary>
        /// Finaliza un proceso de autorización SCA
        /// </summary>
        public async Task<ScaFinalizarProcesoResponse> FinalizarProceso(ScaFinalizarProcesoRequest request)
		{
			// Any code is accepted, so every process ends as successful.
			await this.PreExecute();
			return await Task.FromResult(new ScaFinalizarProcesoResponse
			{
				Estado = EstadoProcesoSca.Exitoso
			});
		}
	}
}
