/*
 * Returns the satisfaction record id, later used as Id when answering.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class UsuariosSatisfaccionConsultarCrearResponse : BaseApiResponse
    {
        public long IdSatisfaccion { get; set; }
    }
}
