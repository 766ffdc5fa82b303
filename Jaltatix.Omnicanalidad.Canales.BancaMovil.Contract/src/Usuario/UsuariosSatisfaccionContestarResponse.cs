/*
 * Returns the answered satisfaction record's id with inherited rejection fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class UsuariosSatisfaccionContestarResponse : BaseApiResponse
    {
        public long IdSatisfaccion { get; set; }
    }
}
