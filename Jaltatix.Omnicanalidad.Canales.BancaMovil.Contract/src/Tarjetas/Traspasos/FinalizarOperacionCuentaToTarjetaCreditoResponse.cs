/*
 * Finishing an account-to-credit-card transfer returns the signing state, a message and a title,
 * along with the base response fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class FinalizarOperacionCuentaToTarjetaCreditoResponse : BaseApiResponse
    {
        public EstadoFirmaTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
