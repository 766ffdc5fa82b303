/*
 * Empty request; signing the pre-contract documents takes no input fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class FirmarDocumentosPrecontractualesRequest
	{
	}
}
