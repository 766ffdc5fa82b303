/*
 * Answers a satisfaction record by its Id with a TipoSatisfaccion value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class UsuariosSatisfaccionContestarRequest
    {
        public long Id { get; set; }
        public TipoSatisfaccion Respuesta { get; set; }

    }
}
