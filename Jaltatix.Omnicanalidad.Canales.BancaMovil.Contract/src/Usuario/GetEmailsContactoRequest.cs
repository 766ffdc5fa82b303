/*
 * Requests contact emails for the person given by Nici.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetEmailsContactoRequest
    {
        public string Nici { get; set; }
    }
}
