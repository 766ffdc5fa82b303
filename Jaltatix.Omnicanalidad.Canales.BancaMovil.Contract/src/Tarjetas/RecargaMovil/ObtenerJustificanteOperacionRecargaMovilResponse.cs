/*
 * Returns the top-up receipt as raw bytes with its name, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class ObtenerJustificanteOperacionRecargaMovilResponse : BaseApiResponse
    {
        public string NombreJustificante { get; set; }
        public byte[] Justificante { get; set; }
    }
}
