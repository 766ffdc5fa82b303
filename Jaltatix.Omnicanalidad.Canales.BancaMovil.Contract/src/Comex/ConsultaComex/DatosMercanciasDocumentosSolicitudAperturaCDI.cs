namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de las mercancias y documentos de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosMercanciasDocumentosSolicitudAperturaCDI
    {
        ///<summary>
        /// Código del incoterm de la operación. Alguno de los siguientes: EXW(En fabrica), FCA(Libre transportista), FAS(Libre al costado del buque), FOB(Libre a bordo), CFR(Coste y flete), CIF(Coste, seguro y flete), CPT(Porte pagado hasta), CIP(Porte y seguro pagados hasta), DAT(Entregada en terminal), DAP(Entregada en lugar), DDP(Entrega derechos pagados)
        ///</summary>
        public string CodigoIncoterm { get; set; }

        ///<summary>
        /// Texto del incoterm de la operación
        ///</summary>
        public string TextoIncoterm { get; set; }

        ///<summary>
        /// Localidad de la operación
        ///</summary>
        public string Localidad { get; set; }

        ///<summary>
        /// Descripción de la operación
        ///</summary>
        public string Descripcion { get; set; }

        ///<summary>
        /// Documentos necesarios requeridos
        ///</summary>
        public DatosDocumentosRequeridosSolicitudAperturaCDI DocumentosRequeridos { get; set; }

        ///<summary>
        /// Texto del transbordo
        ///</summary>
        public string Transbordos { get; set; }

        ///<summary>
        /// Condiciones adicionales de la operación
        ///</summary>
        public string CondicionesAdicionales { get; set; }

        ///<summary>
        /// Otros documentos requeridos necesarios para la operación
        ///</summary>
        public string OtrosDocumentosRequeridos { get; set; }
    }
}
