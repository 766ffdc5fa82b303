/*
 * Adds a document's bytes and file name to the base response; the constructor only calls base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class GetJustificanteAmortizacionParcialV2Response : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Justificante { get; set; }

        public GetJustificanteAmortizacionParcialV2Response() : base()
        {
        }
    }
}
