/*
 * Confirms a new query PIN, sending a name, the new PIN and an SMS code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GenerarPinConsultasConfirmarRequest
    {
        public string Nombre { get; set; }
        public string NewPin { get; set; }
        public string Sms { get; set; }
    }
}
