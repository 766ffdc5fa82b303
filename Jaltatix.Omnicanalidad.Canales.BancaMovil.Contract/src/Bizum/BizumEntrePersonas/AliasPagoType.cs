namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// AliasPagoType
    /// </summary>
    public enum AliasPagoType
    {
        /// <summary>
        /// P2P: Open Money Credit Payment
        /// </summary>
        P2P,

        /// <summary>
        /// R2P: Pending to Finish Identification Payment
        /// </summary>
        R2P,

        /// <summary>
        /// CONG: Credit Payment. Credit Electronic Money help. Credit a Group Payment
        /// </summary>
        CONG,
        None
    }
}
