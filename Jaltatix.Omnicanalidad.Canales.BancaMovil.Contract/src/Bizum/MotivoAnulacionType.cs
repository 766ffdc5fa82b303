namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// MotivoAnulacionType
    /// </summary>
    public enum MotivoAnulacionType
    {
        /// <summary>
        /// Expired Payment Order:Recived Mobile Top Up
        /// </summary>
        CADP,

        /// <summary>
        /// Annulled - Ordainer
        /// </summary>
        ANLO,

        /// <summary>
        /// Annulled - Back Office
        /// </summary>
        ANLB,

        /// <summary>
        /// Annulled - System
        /// </summary>
        ANLS,

        /// <summary>
        /// Rejected due to invalid account number Recipient
        /// </summary>
        RJCB,

        /// <summary>
        /// Rejected - Order
        /// </summary>
        RJCO,
        SolicitudNoAceptada = RJCO,
        userRejection = RJCO,

        /// <summary>
        /// Rejected - System
        /// </summary>
        RJCS,
        ReEmisionSolicitud
    }    
}
