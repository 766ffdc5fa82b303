/*
 * Adds no members; it only calls the base constructor explicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class FinalizarFirmaAmortizacionParcialResponse : BaseApiResponse
    {
        public FinalizarFirmaAmortizacionParcialResponse() : base()
        {
        }
    }
}
