namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// EstadoContenidoType
    /// </summary>
    public enum EstadoContenidoType
    {
        /// <summary>
        /// ACCP: Authorisation succeeded, 
        /// </summary>
        ACCP,

        /// <summary>
        /// RJVL: Rejected invalid, 
        /// </summary>
        RJVL,

        /// <summary>
        /// MSDP: Mensaje duplicado, 
        /// </summary>
        MSDP,

        /// <summary>
        /// NSSN: Nickname is sending and recipient, 
        /// </summary>
        NSSN,

        /// <summary>
        /// DUPL: Duplicated field, 
        /// </summary>
        DUPL,

        /// <summary>
        /// NENC: Nickname does not exist in the central directory, 
        /// </summary>
        NENC,

        /// <summary>
        /// ETMT: Exceeded time for message treatment, 
        /// </summary>
        ETMT,

        /// <summary>
        /// ERRS: Cannot send message to source entity, 
        /// </summary>
        ERRS,

        /// <summary>
        /// NSVC: Nickname does not exist in Bizum, 
        /// </summary>
        NSVC,
    }
}
