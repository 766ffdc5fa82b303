/*
 * Returns a LoginPM and TicketPM pair, the same shape as GetLoginPMResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetLoginPMConsultasResponse
    {
        public string LoginPM { get; set; }
        public string TicketPM { get; set; }
    }
}
