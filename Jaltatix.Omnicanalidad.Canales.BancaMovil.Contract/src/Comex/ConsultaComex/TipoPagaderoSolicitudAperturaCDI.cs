namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de pagadero en el contrato de solicitud de apertura CDI
    /// </summary>
    public enum TipoPagaderoSolicitudAperturaCDI
    {
        /// <summary>
        /// Talvotix: Talvotix es la entidad designada como pagador del crédito en la estructura bancaria actual del tráfico exterior.
        /// </summary>
        Talvotix = 0,
        /// <summary>
        /// Banco: Cuando el emisor designa el banco avisador como paagador.
        /// </summary>
        BancoAvisador,
        /// <summary>
        /// Cualquier banco: Cuando un banco tercer es la entidad pagadora.
        /// </summary>
        CualquierBanco,
        CONFIRMADO_V_PRESENTACION_DOCS
    }
}
