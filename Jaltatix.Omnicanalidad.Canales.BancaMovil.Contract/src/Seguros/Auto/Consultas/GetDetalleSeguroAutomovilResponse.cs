namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Policyholder, policy, vehicle and coverage details of an existing policy.
    /// </summary>
    [DataContract]
    public class GetDetalleSeguroAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos del tomador.
        /// </summary>
        [DataMember]
        public DatosTomadorDto DatosTomador { get; set; }

        /// <summary>
        /// Datos del seguro.
        /// </summary>
        [DataMember]
        public DatosSeguroDto DatosSeguro { get; set; }

        /// <summary>
        /// Datos del automovil.
        /// </summary>
        [DataMember]
        public DatosAutomovil DatosAutomovil { get; set; }

        /// <summary>
        /// Coberturas del automovil.
        /// </summary>
        [DataMember]
        public IEnumerable<CoberturaCapitalesDto> CoberturaCapitales { get; set; }
    }
}
