namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    /// <summary>
    /// Contenido holds the raw file bytes. TipoContenido says whether they are a PDF or XML.
    /// </summary>
    public class GetMifidDocumentoResponse : BaseApiResponse
    {
        #region Properties 

        /// <summary>
        /// Nombre del fichero
        /// </summary>
        public string NombreFichero { get; set; }

        /// <summary>
        /// Tipo de contenido: pdf o xml
        /// </summary>
        public string TipoContenido { get; set; }

        /// <summary>
        /// Contenido del fichero
        /// </summary>
        public byte[] Contenido { get; set; }
        #endregion Properties
    }
}
