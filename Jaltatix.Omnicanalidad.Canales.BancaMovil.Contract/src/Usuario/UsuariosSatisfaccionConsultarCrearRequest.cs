/*
 * Queries or creates a satisfaction record for the given Nif.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class UsuariosSatisfaccionConsultarCrearRequest
    {
        public string Nif { get; set; }
    }
}
