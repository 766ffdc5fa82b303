/*
 * Completes a signing-key change with the user, the new key and an SMS code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class FinalizarCambioClaveFirmaRequest
    {
        public string Usuario { get; set; }
        public string NuevaClaveFirma { get; set; }
        public string CodigoSms { get; set; }
    }
}
