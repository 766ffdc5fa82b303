/*
 * Start-of-contracting response; every member comes from IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class IniciarContratacionResponse : IniciarOperacionResponse
    {
    }
}
