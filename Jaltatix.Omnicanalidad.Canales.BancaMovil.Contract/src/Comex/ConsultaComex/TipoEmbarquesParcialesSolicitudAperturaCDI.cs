namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de embarques parciales en el contrato de solicitud de apertura CDI (Crédito Documentario)
    /// </summary>
    public enum TipoEmbarquesParcialesSolicitudAperturaCDI
    {
        /// <summary>
        /// Permitidos: En la compra con embarque, si ha de recibirse el total de los productos objeto de la compra, el Crédito documentario ha de decir permitidos.
        /// </summary>
        Permitidos = 0, 
        PERMITIDOS = Permitidos,
        /// <summary>
        /// No permitidos: Para mayor seguridad de la compraventa, en el CDI el comprador puede exigir que los productos a recibir sean en un único embarque. En caso contrario que la entrega de los productos no excedan de lo previsto por el comprador en los plazos establecidos.
        /// </summary>
        NoPermitidos
    }
}
