namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Enumeracion de los diferentes estados que puede tener el ordenante y beneficiario.
    /// </summary>
    public enum EstadosOrdenanteBeneficiario
    {
        /// <summary>
        /// Enviado no leído
        /// </summary>
        EQAL,

        /// <summary>
        /// Enviado leído
        /// </summary>
        NEAL,

        /// <summary>
        /// Recibido
        /// </summary>
        EAPI,

        /// <summary>
        /// Aceptado
        /// </summary>
        PPII,

        /// <summary>
        /// Aceptado - No se han habilitado las operaciones
        /// </summary>
        EALP,

        /// <summary>
        /// Rechazado por falta de identificación
        /// </summary>
        EAPD,
        EnviadoCorrectamente
    }
}
