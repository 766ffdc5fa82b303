/*
 * Plain result with an error flag and message, extended by the SEPA and Omf pending-transfer
 * responses.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class TransferenciaBaseResponse
    {
        public bool Error { get; set; }


        public string ErrorMessage { get; set; }
    }
}
