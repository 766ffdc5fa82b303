namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Master data for the contracting forms. The enum lists travel as key/value pairs of enum
    /// value and display text, so the client receives both.
    /// </summary>
    [DataContract]
    public class GetDatosMaestrosAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Url del documento pdf de las condiciones.
        /// </summary>
        [DataMember]
        public string UrlDocumentoPdfCondiciones { get; set; }

        /// <summary>
        /// Url del documento práctico de información previa al contrato.
        /// </summary>
        [DataMember]
        public string UrlDocumentoInformacionPreviaContrato { get; set; }

        /// <summary>
        /// Url del documento práctico de coberturas del seguro.
        /// </summary>
        [DataMember]
        public string UrlDocumentoCoberturas { get; set; }

        /// <summary>
        /// Url del documento práctico de coberturas del seguro.
        /// </summary>
        [DataMember]
        public string UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales { get; set; }

        /// <summary>
        /// Provincias.
        /// </summary>
        [DataMember]
        public List<ProvinciaDto> Provincias { get; set; }

        /// <summary>
        /// Tipos de vía.
        /// </summary>
        [DataMember]
        public IEnumerable<TipoVia> TiposDeVia { get; set; }

        /// <summary>
        /// Tipos de aseguradora.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<TipoAseguradora, string>> TipoAseguradora { get; set; }

        /// <summary>
        /// Formas de pago del automóvil.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<FormaPagoAutomovil, string>> FormaPagoAutomovil { get; set; }

        /// <summary>
        /// Uso del vehículo.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<UsoDelVehiculo, string>> UsoDelVehiculo { get; set; }

        /// <summary>
        /// Texto del tratamiento de datos de carácter personal con fines publicitarios.
        /// </summary>
        [DataMember]
        public string TextoTratamientoDatosPersonalesPublicidad { get; set; }

        /// <summary>
        /// Texto de las condiciones legales para la contratación del seguro de automóviles.
        /// </summary>
        [DataMember]
        public string TextoCondicionesLegalesSeguroAutomovil { get; set; }

        /// <summary>
        /// Texto de información sobre la simulación.
        /// </summary>
        [DataMember]
        public string TextoInfoDatosSimulacion { get; set; }
    }
}
