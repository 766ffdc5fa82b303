/*
 * Implements IGdprPseService with a fixed answer for each step of the SCA flow that updates a
 * user's GDPR data. Starting reports the process as initialised with OTP as the only required
 * field, finishing reports the OTP as validated, and retrying reports the retry state. Each method
 * awaits PreExecute from BaseServiceDemo first and ignores its request.
 */
using System.Collections.Generic;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using System.Threading.Tasks;

using Refit;

namespace TorteZa.Core.Services.Jaltatix.Gdpr
{
	public class GdprPseServiceDemo : BaseServiceDemo, IGdprPseService
	{
		public async Task<FinalizarScaActualizarGdprUsuarioPseResponse> FinalizarActualizacionGdprPse([Body] FinalizarScaActualizarGdprUsuarioPseRequest request)
		{
			await PreExecute();

			return new FinalizarScaActualizarGdprUsuarioPseResponse()
			{
				Estado = EstadoProcesoSca.OTP_Validado,
			};
		}

		public async Task<IniciarScaActualizarGdprUsuarioPseResponse> IniciarActualizacionGdprPse([Body] IniciarScaActualizarGdprUsuarioPseRequest request)
		{
			await PreExecute();

			return new IniciarScaActualizarGdprUsuarioPseResponse()
			{
				Estado = EstadoProcesoSca.Inicializado,
				CamposRequeridos = new List<TipoCampoSca>() { TipoCampoSca.OTP },
				IdOperacion = "idOperacionMock",
				IdProcesoSca = "idProcesoScaMock",
			};
		}

		public async Task<ReintentarScaActualizarGdprUsuarioPseResponse> ReintentarActualizacionGdprPse([Body] ReintentarScaActualizarGdprUsuarioPseRequest request)
		{
			await PreExecute();

			return new ReintentarScaActualizarGdprUsuarioPseResponse()
			{
				Estado = EstadoProcesoSca.Reintento,
			};
		}
	}
}
