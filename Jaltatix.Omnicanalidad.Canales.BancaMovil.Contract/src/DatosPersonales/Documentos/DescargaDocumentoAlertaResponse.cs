namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos
{
    /// <summary>
    /// When Disponible is false, Documento may be null.
    /// </summary>
    public class DescargaDocumentoAlertaResponse : BaseApiResponse
    {
        /// <summary>
        /// Documento disponible
        /// </summary>
        public bool Disponible { get; set; }

        /// <summary>
        /// Nombre del documento
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Bytes del documento PDF
        /// </summary>
        public byte[] Documento { get; set; }
    }
}
