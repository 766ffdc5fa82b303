/*
 * Declares audit-event recording keyed by EventoAuditoriaEnum, either as loose onboarding strings
 * or an optional request.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IEventoManager
	{
		/// <summary>
		/// Every string parameter after tipoEvento has a default, so callers may pass only the
		/// event type.
		/// </summary>
		Task RegistrarEventoOnboarding(EventoAuditoriaEnum tipoEvento, string infoEvento = "", string nif = "00000", string dato1 = "");
		Task RegistrarEvento(EventoAuditoriaEnum tipoEvento, CrearEventoAuditoriaRequest requestEvento = null);
	}
}
