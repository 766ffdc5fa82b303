namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de crédito del contrato de solicitud de apertura CDI
    /// </summary>
    public enum TipoCreditoSolicitudAperturaCDI
    {
        /// <summary>
        /// Irrevocable: El compromiso del banco emisor es irrevocable.
        /// </summary>
        Irrevocable = 0, 
        /// <summary>
        /// Irrevocable/Transferible: El beneficiario tiene el derecho a ceder, a su vez, el derecho a cobrar el CDI a un tercero.
        /// </summary>
        IrrevocableTransferible, 
        /// <summary>
        /// Irrevocable/Stand By: Se trata de un crédito de garantía o swap donde se establece que el crédito es sólo usable en caso de incumplimiento en el contrato entre las partes, por parte del ordenante.
        /// </summary>
        IrrevocableStandBy, 
        /// <summary>
        /// Irrevocable, Transferible y Stand By: El importe del crédito puede ser transferido por el beneficiario y está vigente únicamente en caso de incumplimiento por parte del ordenante.
        /// </summary>
        IrrevocableTransStandBy,
        REVOCABLE
    }
}
