/*
 * Signature state, message, title and error code, using EstadoFirma rather than
 * EstadoFirmaOperacionesBizum, and not extending BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    public class FinalizarGestionUsuarioCecaResponse
    {
        public EstadoFirma EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public string CodigoError { get; set; }
    }
}
