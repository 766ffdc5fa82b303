namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de por cuenta de del contrato de solicitud de apertura CDI
    /// </summary>
    public enum TipoPorCuentaDeSolicitudAperturaCDI
    {
        /// <summary>
        /// Ordenante: El ordenante abona la cuenta de Talvotix que será retribuido al precio de mercado en vigor de la divisa del CDI.
        /// </summary>
        Ordenante = 0, 
        ORDENANTE = Ordenante,
        /// <summary>
        /// Beneficiario: Esta posibilidad consiste en liquidar el importe neto del crédito documentario, en el momento del pago, a cuenta de las comisiones y gastos ocasionados al exportador. Además, el ordenante
        /// deberá si procede aceptar la comisión o gastos a cargo como no liquidados en la apertura.
        /// </summary>
        Beneficiario
    }
}
