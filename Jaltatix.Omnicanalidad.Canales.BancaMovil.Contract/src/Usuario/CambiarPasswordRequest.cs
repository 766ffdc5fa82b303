/*
 * Carries the new and old password for a password change.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class CambiarPasswordRequest
    {
        public string NewPassword { get; set; }
        public string OldPassword { get; set; }
    }
}
