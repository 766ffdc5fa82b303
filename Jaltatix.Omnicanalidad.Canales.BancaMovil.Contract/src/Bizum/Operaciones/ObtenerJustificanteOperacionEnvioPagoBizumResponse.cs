/*
 * Document bytes and file name, the same shape as
 * ObtenerJustificanteAceptacionConsentimientoBizumIDResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones
{
    public class ObtenerJustificanteOperacionEnvioPagoBizumResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Justificante { get; set; }
    }

}
