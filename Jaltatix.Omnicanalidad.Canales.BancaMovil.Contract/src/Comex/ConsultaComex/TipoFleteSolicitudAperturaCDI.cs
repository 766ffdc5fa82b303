namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de flete enel contrato de solicitud de apertura CDI
    /// </summary>
    public enum TipoFleteSolicitudAperturaCDI
    {
        /// <summary>
        /// Pagado: Cuando en el CDI no figura nada sobre tasas o gastos
        /// </summary>
        Pagado = 0, 
        /// <summary>
        /// Debido: Cuando en el CDI aparece indicado que las tasas o gastos de transporte son por cuenta del beneficiario. Se incurre en un ejemplo de fraude documental.
        /// </summary>
        Debido,
        CONTADO
    }
}
