/*
 * Starts a prepaid-to-account transfer from a TarjetaPrepago to a Cuenta for a decimal amount,
 * with the creator name and no Guid.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta
{
    public class IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest
    {
        public TarjetaPrepago TarjetaOrigen { get; set; }
        public Cuenta CuentaDestino { get; set; }
        public string NombreCreador { get; set; }
        public decimal Importe { get; set; }
    }
}
