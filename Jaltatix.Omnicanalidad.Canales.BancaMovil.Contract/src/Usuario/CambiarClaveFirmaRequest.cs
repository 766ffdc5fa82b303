/*
 * Carries the current and replacement signing key for a key change.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class CambiarClaveFirmaRequest
    {
        public string OldPassword { get; set; }

        public string NewPassword { get; set; }
    }
}
