namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Estado de la operacion
    /// </summary>
    public enum EstadoOperacionContenidoType
    {
        /// <summary>
        /// ACCP: Authorisation succeeded
        /// </summary>
        ACCP = 5,

        /// <summary>
        /// RJVL: Rejected invalid
        /// </summary>
        RJVL = 12,

        /// <summary>
        /// MSDP: Mensaje duplicado
        /// </summary>
        MSDP = 13,

        /// <summary>
        /// NSSN: Nickname is sending and recipient
        /// </summary>
        NSSN = 14,

        /// <summary>
        /// DUPL: Duplicated field 
        /// </summary>
        DUPL = 15,

        /// <summary>
        /// NENC: Nickname does not exist in the central directory
        /// </summary>
        NENC = 16,

        /// <summary>
        /// ETMT: Exceeded time for message treatment
        /// </summary>
        ETMT = 17,

        /// <summary>
        /// ERRS: Cannot send message to source entity
        /// </summary>
        ERRS = 18,

        /// <summary>
        /// NSVC: Nickname does not exist in Bizum
        /// </summary>
        NSVC = 19,

        /// <summary>
        /// REGT: It has recorded an Order of Operation
        /// </summary>
        REGT = 0,

        /// <summary>
        /// REGP: It has recorded an Order of Payment
        /// </summary>
        REGP = 1,

        /// <summary>
        /// SOLP: Request for payments-deferred
        /// </summary>
        SOLP = 2,

        /// <summary>
        /// SOLN: Application for Devolution Accepted
        /// </summary>
        SOLN = 3,

        /// <summary>
        /// PDTP: Pending the Order of Payment
        /// </summary>
        PDTP = 4,

        /// <summary>
        /// RJCO: Rejected - Orderan
        /// </summary>
        RJCO = 6,

        /// <summary>
        /// ANLO: Annulled - Orderan
        /// </summary>
        ANLO = 7,

        /// <summary>
        /// ANLB: Annulled - Back Office
        /// </summary>
        ANLB = 8,

        /// <summary>
        /// RJCB: Rejected due to invalid account number Recipient
        /// </summary>
        RJCB = 9,

        /// <summary>
        /// CADP: Expired Payment Order:Recived Mobile Top Up
        /// </summary>
        CADP = 10,

        /// <summary>
        /// DEVP: Refund the still capitalOrderare
        /// </summary>
        DEVP = 11
    };
}
