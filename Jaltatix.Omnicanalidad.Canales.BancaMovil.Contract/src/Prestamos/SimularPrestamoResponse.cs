/*
 * Holds the simulation without and with insurance side by side, each with its own error flag and
 * message, so one can fail while the other succeeds.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class SimularPrestamoResponse
    {
        public DatosSimulacionDto SimulacionSinSeguro { get; set; }
        public DatosSimulacionConSeguroDto SimulacionConSeguro { get; set; }
        public bool ErrorConSeguro { get; set; }
        public string MensajeErrorConSeguro { get; set; }
        public bool ErrorSinSeguro { get; set; }
        public string MensajeErrorSinSeguro { get; set; }
    }
}
