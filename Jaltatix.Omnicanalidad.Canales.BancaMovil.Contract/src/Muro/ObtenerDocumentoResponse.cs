/*
 * Wraps the single Documento returned for a fetch request.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerDocumentoResponse
    {
        public Documento Documento { get; set; }
    }
}
