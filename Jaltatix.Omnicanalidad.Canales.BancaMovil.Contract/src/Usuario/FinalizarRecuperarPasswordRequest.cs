/*
 * Completes password recovery with the user, new password, SMS code and one contract identifier.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class FinalizarRecuperarPasswordRequest
    {
        public string Usuario { get; set; }
        public string NewPassword { get; set; }
        public string Sms { get; set; }
        public string Contrato { get; set; }
    }
}
