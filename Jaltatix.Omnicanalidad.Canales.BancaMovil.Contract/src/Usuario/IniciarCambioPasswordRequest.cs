/*
 * Begins a password change, sending a user and a password.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarCambioPasswordRequest
    {
        public string Usuario { get; set; }
        public string Password { get; set; }
    }
}
