/*
 * Wraps the detail of a single fund in its Fondo property.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetFondoResponse
    {
        public FondoDetalle Fondo { get; set; }
    }
}
