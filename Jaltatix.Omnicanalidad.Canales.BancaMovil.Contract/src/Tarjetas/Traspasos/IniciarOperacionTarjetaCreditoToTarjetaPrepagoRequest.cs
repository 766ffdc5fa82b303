/*
 * Starts a credit-to-prepaid card transfer, carrying both cards, the amount and the creator name
 * directly rather than a Guid.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest
    {
        public string NombreCreador { get; set; }
        public TarjetaCredito TarjetaCreditoOrigen { get; set; }
        public TarjetaPrepago TarjetaPrepagoDestino { get; set; }
        public decimal Importe { get; set; }
        /// <summary>
        /// EsPrepagoPropia is initialised to true, so it stays true unless set explicitly.
        /// </summary>
        public bool EsPrepagoPropia { get; set; } = true;
    }
}
