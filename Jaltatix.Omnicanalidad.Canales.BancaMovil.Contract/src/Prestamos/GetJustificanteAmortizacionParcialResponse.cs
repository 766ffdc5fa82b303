/*
 * Document bytes and name on top of the base response; the empty constructor only forwards to the
 * base one.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class GetJustificanteAmortizacionParcialResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Justificante { get; set; }

        public GetJustificanteAmortizacionParcialResponse() : base()
        {
        }
    }
}
