namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de los documentos requeridos de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosDocumentosRequeridosSolicitudAperturaCDI
    {
        ///<summary>
        /// Número de copias de la Factura Comercial 
        ///</summary>
        public int? FacturaComercialFirmada { get; set; }

        ///<summary>
        /// Número de copias del Certificado GSP
        ///</summary>
        public int? CertificadoGSP { get; set; }

        ///<summary>
        /// Nombre del país del Certificado GSP
        ///</summary>
        public string PaisCertificadoGSP { get; set; }

        ///<summary>
        /// Número de copias del Certificado de Cámara de Comercio
        ///</summary>
        public int? CertificadoCamaraComercio { get; set; }

        ///<summary>
        /// Número de copias de la Póliza o del seguro
        ///</summary>
        public int? PolizaOSeguro { get; set; }

        ///<summary>
        /// Número de copias de la Lista de Empaque
        ///</summary>
        public int? ListaEmpaque { get; set; }

        ///<summary>
        /// Nombre del consignado de la casilla JuegoCompleto
        ///</summary>
        public string JuegoCompletoConsignado { get; set; }

        ///<summary>
        /// Nombre del notificado de la casilla JuegoCompleto
        ///</summary>
        public string JuegoCompletoNotificado { get; set; }

        ///<summary>
        /// El valor del tipo de flete de la casilla JuegoCompleto
        ///</summary>
        public TipoFleteSolicitudAperturaCDI? JuegoCompletoFlete { get; set; }

        ///<summary>
        /// Nombre del consignado de la casilla ConocimientoEmbarqueAereo
        ///</summary>
        public string ConocimientoEmbarqueAereoConsignado { get; set; }

        ///<summary>
        /// Nombre del notificado de la casilla ConocimientoEmbarqueAereo
        ///</summary>
        public string ConocimientoEmbarqueAereoNotificado { get; set; }

        ///<summary>
        /// El valor del tipo de flete de la casilla ConocimientoEmbarqueAereo
        ///</summary>
        public TipoFleteSolicitudAperturaCDI? ConocimientoEmbarqueAereoFlete { get; set; }

        ///<summary>
        /// Nombre del consignado de la casilla CRM
        ///</summary>
        public string CRMConsignado { get; set; }

        ///<summary>
        /// El valor del tipo de flete de la casilla CRM
        ///</summary>
        public TipoFleteSolicitudAperturaCDI? CRMFlete { get; set; }
    }
}
