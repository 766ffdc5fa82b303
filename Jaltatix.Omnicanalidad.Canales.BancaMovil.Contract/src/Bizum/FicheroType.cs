namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Tipo de fichero a leer
    /// </summary>
    public enum FicheroType
    {
        /// <summary>
        /// Usuario
        /// </summary>
        USU,

        /// <summary>
        /// Operación
        /// </summary>
        OPE
    }
}
