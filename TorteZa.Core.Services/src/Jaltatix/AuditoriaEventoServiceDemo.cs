/*
 * Answers the audit event service contract without recording anything. Each method awaits the
 * inherited PreExecute and returns a new response with default values, ignoring the request.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
	/// <summary>
	/// Servicio para gestionar la auditoría de eventos
	/// </summary>
	public class AuditoriaEventoServiceDemo : BaseServiceDemo, IAuditoriaEventoService
	{
		public async Task<CrearEventoAuditoriaResponse> CrearEventoAuditoria([Body] CrearEventoAuditoriaRequest request)
		{
			var response = new CrearEventoAuditoriaResponse();

			await PreExecute();

			// Task.FromResult wraps a value that is already complete, so awaiting it adds no
			// delay; any waiting comes only from PreExecute.
			return await Task.FromResult(response);
		}

		public async Task<CrearEventoAuditoriaOnboardingResponse> CrearEventoAuditoriaOnboarding([Body] CrearEventoAuditoriaOnboardingRequest request)
		{
			var response = new CrearEventoAuditoriaOnboardingResponse();

			await PreExecute();

			return await Task.FromResult(response);
		}
	}
}
