/*
 * Returns a user's document validation state alongside the inherited rejection fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetDocumentosPendientesUsuarioResponse : BaseApiResponse
    {
        public ValidacionDocumentacionDto ValidacionDocumentacion { get; set; }
    }
}
