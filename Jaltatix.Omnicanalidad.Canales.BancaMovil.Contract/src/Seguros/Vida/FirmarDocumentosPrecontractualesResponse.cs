/*
 * Adds nothing, so the outcome travels only in BaseApiResponse's members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class FirmarDocumentosPrecontractualesResponse : BaseApiResponse
	{
	}
}
