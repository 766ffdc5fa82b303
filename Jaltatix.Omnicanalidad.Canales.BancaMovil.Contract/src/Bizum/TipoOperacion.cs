namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// TipoOperacion
    /// </summary>
    public enum TipoOperacion
    {
        /// <summary>
        /// Indefinido
        /// </summary>
        Indefinido,

        /// <summary>
        /// Pago (P2P)
        /// </summary>
        Pago,
        C2C = Pago,

        /// <summary>
        /// SolicitudPago (IDOrdenante=0 and IDBeneficiario>0)
        /// </summary>
        SolicitudPago,
        SP2P = SolicitudPago,

        /// <summary>
        /// Devolucion (TipoPago=DEVP/DEVB)
        /// </summary>
        Devolucion,

        /// <summary>
        /// Anulacion
        /// </summary>
        Anulacion,
        C2ER,
        SP2ER,
        Emision
    }    
}
