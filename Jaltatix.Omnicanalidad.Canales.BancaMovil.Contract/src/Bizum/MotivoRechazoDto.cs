namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// MotivoRechazoDto.
    /// </summary>
    public enum MotivoRechazoDto
    {
        /// <summary>
        /// Otros.
        /// </summary>
        Otros = 0,

        /// <summary>
        /// Sms.
        /// </summary>
        Sms = 1
    }
}
