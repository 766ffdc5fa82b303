namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del ordenante de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosOrdenanteSolicitudAperturaCDI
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
        /// Número interno del ordenante
        ///</summary>
        public string NumeroInternoOrdenante { get; set; }

        ///<summary>
        /// DNI del ordenante
        ///</summary>
        public string DniOrdenante { get; set; }
        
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
        /// Código postal del ordenante
        ///</summary>
        public int CodigoPostalOrdenante { get; set; }
        
        ///<summary>
        /// País del ordenante
        ///</summary>
        public string Pais { get; set; }
    }
}
