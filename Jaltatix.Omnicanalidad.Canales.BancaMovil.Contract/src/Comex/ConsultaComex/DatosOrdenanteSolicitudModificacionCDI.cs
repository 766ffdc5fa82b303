namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del ordenante de una operación comex Solicitud de Modificación CDI
    /// </summary>
    public class DatosOrdenanteSolicitudModificacionCDI
    {
        ///<summary>
        /// Número de la línea del ordenante
        ///</summary>
        public string Linea { get; set; }

        ///<summary>
        /// Número de cuenta asociada IBAN del ordenante
        ///</summary>
        public string CuentaAsociadaIban { get; set; }

        ///<summary>
        /// Titular de la línea del ordenante
        ///</summary>
        public string Titular { get; set; }
        
        ///<summary>
        /// Dirección del ordenante
        ///</summary>
        public string Direccion { get; set; }
        
        ///<summary>
        /// Localidad del ordenante
        ///</summary>
        public string Localidad { get; set; }
        
        ///<summary>
        /// País del ordenante
        ///</summary>
        public string Pais { get; set; }

        ///<summary>
        /// Referencia de la línea del ordenante
        ///</summary>
        public string ReferenciaCredito { get; set; }

        ///<summary>
        /// Importe del crédito
        ///</summary>
        public decimal Importe { get; set; }

        ///<summary>
        /// Código de la moneda del importe
        ///</summary>
        public string Moneda { get; set; }
    }
}
