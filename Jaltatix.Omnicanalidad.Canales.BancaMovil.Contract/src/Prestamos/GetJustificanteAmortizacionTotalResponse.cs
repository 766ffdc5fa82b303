/*
 * Returns document bytes with their file name; the empty constructor simply chains to the base
 * constructor.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class GetJustificanteAmortizacionTotalResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Justificante { get; set; }

        public GetJustificanteAmortizacionTotalResponse() : base()
        {
        }
    }
}
