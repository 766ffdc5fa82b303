/*
 * Simulates a credit-card-to-account transfer from a TarjetaCredito to a Cuenta for a decimal
 * amount, with the creator name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class SimularOperacionTarjetaCreditoToCuentaRequest
    {
        public string NombreCreador { get; set; }
        public TarjetaCredito TarjetaCreditoOrigen { get; set; }
        public Cuenta CuentaDestino { get; set; }
        public decimal Importe { get; set; }
    }
}
