namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Enum de los posibles estados de las operaciones criptograficas.
    /// </summary>
    public enum EstadosOperacionesBizum
    {
        /// <summary>
        /// Pendiente de primera firma
        /// </summary>
        Pendient1f,
        OperacionIniciada = Pendient1f,

        /// <summary>
        /// Autenticado
        /// </summary>
        Autenticad,

        /// <summary>
        /// Aceptada
        /// </summary>
        Aceptada,
        OperacionAceptada = Aceptada,

        /// <summary>
        /// Error autenticacion
        /// </summary>
        ErrorAuth,

        /// <summary>
        /// Cancelada
        /// </summary>
        Cancelada,
        CobroPagoEnviado,
        CobroPagoPendienteEnviar
    }
}
