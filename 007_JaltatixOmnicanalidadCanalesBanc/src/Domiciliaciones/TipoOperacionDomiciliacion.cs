namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    /// <summary>
    /// Starts at 1. The values from 5 to 8 follow the order of TipoAccionRecibo, offset by 5.
    /// </summary>
    public enum TipoOperacionDomiciliacion
    {
        CambioCuentaCargo = 1,
        CancelarDomiciliacion = 2,
        ConfigurarAutorizacionesMandatoB2B = 3,
        DevolverRecibo = 4,
        AutorizarReciboB2B = 5,
        RechazarReciboB2B = 6,
        AnularAutorizacionReciboB2B = 7,
        AnularRechazoReciboB2B = 8,
        Cancelar,
        Autorizacion,
        AnulacionAutorizacion,
        Rechazo,
        AnulacionRechazo,
        DevolucionReciboDomiciliado
    }
}
