/*
 * Empty request for getting a token; it carries no fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	public class GetTokenRequest
	{
	}
}
