namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipo de detalles de importe del contrato de solicitud de apertura CDI
    /// </summary>
    public enum TipoDetalleImporteSolicitudAperturaCDI
    {
        /// <summary>
        /// Exacto: El importe se detalla en euros o en la moneda en que se constituya el crédito.
        /// </summary>
        Exacto = 0, 
        /// <summary>
        /// Tolerancia: Tolerancia expresada en + o - X. No puede indicarse un importe exacto.
        /// </summary>
        Tolerancia,
        TOLERANCIA = Tolerancia,
    }
}
