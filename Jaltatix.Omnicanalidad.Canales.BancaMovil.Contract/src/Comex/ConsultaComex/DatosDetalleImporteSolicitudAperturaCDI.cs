namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del detalle del importe de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosDetalleImporteSolicitudAperturaCDI
    {
        ///<summary>
        /// Indicador del tipo del detalle del importe
        ///</summary>
        public TipoDetalleImporteSolicitudAperturaCDI? TipoDetalleImporte { get; set; }

        ///<summary>
        /// Campo obligatorio para un tipo de casilla 2(límite de crédito)
        ///</summary>
        public int? ToleranciaMin { get; set; }

        ///<summary>
        /// Campo obligatorio para un tipo de casilla 2(límite de crédito)
        ///</summary>
        public int? ToleranciaMax { get; set; }
    }
}
