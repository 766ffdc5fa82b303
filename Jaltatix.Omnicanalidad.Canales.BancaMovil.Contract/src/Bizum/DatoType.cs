namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// DatoType
    /// </summary>
    public enum DatoType
    {
        /// <summary>
        /// MSG: Revisará un fichero tipo mensaje (mensajes que vienen en el JSON)
        /// </summary>
        MSG,

        /// <summary>
        /// DOC: Revisará el documento PDF
        /// </summary>
        DOC,

        /// <summary>
        /// IMG: Revisará la imagen
        /// </summary>
        IMG,

        /// <summary>
        /// ALL: Revisará todo el contenido
        /// </summary>
        ALL
    };
}
