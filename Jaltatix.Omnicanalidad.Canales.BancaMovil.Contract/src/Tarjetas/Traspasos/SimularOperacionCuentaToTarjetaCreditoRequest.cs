/*
 * Simulates an account-to-credit-card transfer from a Cuenta to a TarjetaCredito for a decimal
 * amount, with the creator name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class SimularOperacionCuentaToTarjetaCreditoRequest
    {
        public string NombreCreador { get; set; }
        public Cuenta CuentaOrigen { get; set; }
        public TarjetaCredito TarjetaCreditoDestino { get; set; }
        public decimal Importe { get; set; }
    }
}
