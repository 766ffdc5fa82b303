/*
 * Finishing a prepaid-to-account transfer returns the signing state enum, a message and a title,
 * along with the base response fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta
{
    public class FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse : BaseApiResponse
    {
        public EstadoFirmaTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
