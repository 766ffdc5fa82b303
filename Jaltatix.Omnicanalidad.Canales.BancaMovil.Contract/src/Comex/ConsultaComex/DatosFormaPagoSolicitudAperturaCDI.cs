namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de la forma de pago de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosFormaPagoSolicitudAperturaCDI
    {
        ///<summary>
        /// El valor del tipo de pago
        ///</summary>
        public TipoPagoSolicitudAperturaCDI? TipoFormaPago { get; set; }

        ///<summary>
        /// Detalle del pago mixto
        ///</summary>
        public string DetallePagoMixto { get; set; }

        ///<summary>
        /// Detalle del pago diferido
        ///</summary>
        public string DetallePagoDiferido { get; set; }
    }
}
