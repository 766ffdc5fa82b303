/*
 * Starts a prepaid-to-credit-card transfer from a TarjetaPrepago to a TarjetaCredito for a decimal
 * amount, with the creator name and no Guid.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito
{
    public class IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest
    {
        public TarjetaPrepago TarjetaPrepagoOrigen { get; set; }
        public TarjetaCredito TarjetaCreditoDestino { get; set; }
        public decimal Importe { get; set; }
        public string NombreCreador { get; set; }
    }
}
