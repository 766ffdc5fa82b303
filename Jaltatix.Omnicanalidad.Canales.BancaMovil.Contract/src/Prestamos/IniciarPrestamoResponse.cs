/*
 * Adds nothing to IniciarOperacionResponse beyond an empty constructor.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class IniciarPrestamoResponse : IniciarOperacionResponse
    {
        public IniciarPrestamoResponse()
        {
        }
    }
}
