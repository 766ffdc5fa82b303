/*
 * Adds nothing to IniciarOperacionResponse and gives the dental flow its own type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class IniciarOperacionSeguroDentalResponse:IniciarOperacionResponse
    {
    }
}
