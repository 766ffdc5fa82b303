namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de transbordos en el contrato de solicitud de apertura CDI
    /// </summary>
    public enum TipoTransbordosSolicitudAperturaCDI
    {
        /// <summary>
        /// Permitidos: En todas las mercancías que no sean a granel, si el Ordenante desea que la operación se realice en una única operación sin transbordos se debe indicar expresamente en el crédito la prohibición de transbordos.
        /// </summary>
        Permitidos = 0, 
        PERMITIDOS = Permitidos,
        /// <summary>
        /// No permitidos: El transbordo es la extracción de mercancías, para ser trasladadas de un buque a tierra o a otro buque por alguna causa conveniente para el portador
        /// </summary>
        NoPermitidos
    }
}
