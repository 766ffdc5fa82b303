/*
 * Two strings, TokenSesion and IdUsuario, with no validation or formatting.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    public class InicioSesionCecaRequest
    {
        public string TokenSesion { get; set; }
        public string IdUsuario { get; set; }
    }
}
