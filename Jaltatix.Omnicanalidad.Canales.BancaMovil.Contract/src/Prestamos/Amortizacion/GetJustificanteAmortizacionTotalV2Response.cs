/*
 * Returns a document as raw bytes plus its file name, extending the base response.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion
{
    public class GetJustificanteAmortizacionTotalV2Response : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Justificante { get; set; }
    }
}
