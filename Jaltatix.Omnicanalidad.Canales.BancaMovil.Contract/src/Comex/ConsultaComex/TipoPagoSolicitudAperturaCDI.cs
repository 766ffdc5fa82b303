namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipo de pago seleccionable en el contrato de solicitud de apertura CDI.
    /// </summary>
    public enum TipoPagoSolicitudAperturaCDI
    {
        /// <summary>
        /// Aceptación: Pago a la vista, aceptación de una letra de cambio a plazo, lo cual da al beneficiario la posibilidad de negociarla.
        /// </summary>
        Aceptacion = 0, 
        /// <summary>
        /// Pago mixto: Parte de pago a la vista y otra es a plazo.
        /// </summary>
        PagoMixto, 
        /// <summary>
        /// Pago diferido: El pago puede efectuarse a 10, 20 días, o 4 meses después del embarque, o a 60 o 120 días después de la fecha de apertura del CD, en función de lo que se especifique en el propio crédito.
        /// </summary>
        PagoDiferido, 
        PAGO_DIFERIDO = PagoDiferido,
        /// <summary>
        /// Negociación: El crédito incluye una letra de cambio girada por el Beneficiario, contra el Pagador o la Entidad emisora cuando lo especifique así el propio crédito, para que le sea negociada la misma o bien se proceda al cobro directo de dicha letra al vencimiento. La aceptación de la letra de cambio comporta la obligación de su pago al vencimiento de la misma.
        /// </summary>
        Negociacion, 
        /// <summary>
        /// A la vista: Puede ser pagado cuando sea presentado.
        /// </summary>
        AlaVista
    }
}
