namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    ///  Obtiene los documentos asociados 
    /// </summary>
    public class GetDocumentoCondicionesModoConsultaResponse : BaseApiResponse
    {
        /// <summary>
        /// Obtiene o establece el enlace al PDF del documento.
        /// </summary>
        public string EnlacePDF { get; set; }

        /// <summary>
        /// Obtiene o establece texto
        /// </summary>
        public string TextoAMostrar { get; set; }
    }
}
