namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos
{
    /// <summary>
    /// Each document is null when missing or unsigned, so callers must check each one.
    /// </summary>
    public class GetMisContratosDocumentosResponse : BaseApiResponse
    {
        /// <summary>
        /// Explicit empty constructor, the same as the default one.
        /// </summary>
        public GetMisContratosDocumentosResponse() { }

        /// <summary>
        /// Documento del canal directo. Null si no existe o no está firmado
        /// </summary>
        public ContratoDocumento DocumentoTalvotixDirecto { get; set; }

        /// <summary>
        /// Documento del canal SoloConsultas. Null si no existe o no está firmado
        /// </summary>
        public ContratoDocumento DocumentoSoloConsultas { get; set; }

        /// <summary>
        /// Documento del contrato de Alertas. Null si no existe o no está firmado
        /// </summary>
        public ContratoDocumento Alertas { get; set; }

        /// <summary>
        /// Documento del contrato de Especialsitas. Null si no existe o no está firmado
        /// </summary>
        public ContratoDocumento Especialistas { get; set; }
    }
}
