namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Payment
    /// </summary>
    public enum PagoType
    {
        /// <summary>
        /// Open Money Credit Payment
        /// </summary>
        P2P,
        Normal = P2P,

        /// <summary>
        /// Pending to Finish Identication Payment
        /// </summary>
        R2P,

        /// <summary>
        /// Credit PaíΖcameelecronicallyrﱫﱕ
        /// </summary>
        CONG,

        /// <summary>
        /// Credit Electronic Money, send money to my accountरकan
        /// </summary>
        C2ER,
        COMERCIO = C2ER,

        /// <summary>
        /// Credit a Group Payment
        /// </summary>
        C2G,

        /// <summary>
        /// Charge to a Group Payment
        /// </summary>
        G2C,
        LOCALIZACION,
        GENERAL,
        MERCHANT,
        BONOLOTOS,
        APUESTAS,
        BizumEnvioPagoInmediatoVentaPos,
        BizumEnvioPagoInmediatoVentaPosReceptor
    }
}
