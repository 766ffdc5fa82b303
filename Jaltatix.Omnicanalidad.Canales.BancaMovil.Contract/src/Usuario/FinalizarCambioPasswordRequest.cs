/*
 * Completes a password change with the user, new password and SMS code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class FinalizarCambioPasswordRequest
    {
        public string Usuario { get; set; }
        public string NuevoPassword { get; set; }
        public string CodigoSms { get; set; }
    }
}
