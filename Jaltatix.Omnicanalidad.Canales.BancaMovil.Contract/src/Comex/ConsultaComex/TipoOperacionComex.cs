namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de operación de ComEx
    /// </summary>
    public enum TipoOperacionComex
    {
        /// <summary>
        /// Compra venta de divisas a plazo
        /// </summary>
        CompraVentaDivisasPlazo = 0,
        /// <summary>
        /// Contrato de solicitud de apertura CDI
        /// </summary>
        SolicitudAperturaCDI = 1,
        IMPORTACION = SolicitudAperturaCDI,
        /// <summary>
        /// Contrato de solicitud de modificación CDI
        /// </summary>
        SolicitudModificacionCDI = 2,
        MODIFICACION = SolicitudModificacionCDI,
        /// <summary>
        /// AltaRemesaElectronica
        /// </summary>
        AltaRemesaElectronica = 3
    }
}
