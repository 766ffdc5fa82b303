/*
 * Response carrying a downloaded consent document; Contenido is a string, unlike the byte array in
 * JustificanteConsentimientosResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class DescargaConsentimientoResponse : BaseApiResponse
    {
        public string IdDocumento { get; set; }

        public string NombreFichero { get; set; }

        public string TipoContenido { get; set; }

        public string Contenido { get; set; }
    }
}
