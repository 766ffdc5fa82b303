/*
 * Adds no members of its own; the constructor just forwards to the base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class FinalizarFirmaAmortizacionTotalResponse : BaseApiResponse
    {
        public FinalizarFirmaAmortizacionTotalResponse() : base()
        {
        }
    }
}
