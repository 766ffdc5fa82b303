/*
 * Numbers the operations from 1 to 8, and every value except 1 and 3 also has an alias name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    /// <summary>
    /// Starts at 1. The values from 5 to 8 follow the order of TipoAccionRecibo, offset by 5.
    /// </summary>
    public enum TipoOperacionDomiciliacion
    {
        CambioCuentaCargo = 1,
        CancelarDomiciliacion = 2,
        Cancelar = CancelarDomiciliacion,
        ConfigurarAutorizacionesMandatoB2B = 3,
        DevolverRecibo = 4,
        DevolucionReciboDomiciliado = DevolverRecibo,
        /// <summary>
        /// A TipoAccionRecibo value plus 5 gives the matching member here, so Rechazar 1 becomes
        /// RechazarReciboB2B 6 and AnularRechazo 3 becomes AnularRechazoReciboB2B 8.
        /// </summary>
        AutorizarReciboB2B = 5,
        Autorizacion = AutorizarReciboB2B,
        RechazarReciboB2B = 6,
        Rechazo = RechazarReciboB2B,
        AnularAutorizacionReciboB2B = 7,
        AnulacionAutorizacion = AnularAutorizacionReciboB2B,
        AnularRechazoReciboB2B = 8,
        AnulacionRechazo = AnularRechazoReciboB2B
    }
}
