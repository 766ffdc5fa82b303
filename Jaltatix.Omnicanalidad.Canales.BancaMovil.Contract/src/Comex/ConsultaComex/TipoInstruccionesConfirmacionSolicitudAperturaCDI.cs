namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Tipos de instrucciones de la confirmación en el contrato de solicitud de apertura CDI.
    /// </summary>
    public enum TipoInstruccionesConfirmacionSolicitudAperturaCDI
    {
        /// <summary>
        /// El banco ha de confirmar el CDI: El banco avisador debe confirmar la existencia de un crédito emitido por otro banco e incluir, en su aviso de apertura del crédito, un compromiso de pago propio
        /// y similar al del banco emisor.
        /// </summary>
        Confirmado = 0, 
        CONFIRMAR = Confirmado,
        /// <summary>
        /// El banco puede añadir su confirmación: Cuando el banco avisador consulta con el banco emisor, y acuerdan la puesta en circulación de un crédito no confirmado, con el añadido de que el banco emisor
        /// da la posibilidad al banco avisador de añadir su confirmación. Es el caso más habitual en un CDI.
        /// </summary>
        PuedeAnadirConfirmacion,
        /// <summary>
        /// Sin confirmación. Cuando un banco no confirma, en su comunicación al beneficiario, el crédito documentario no confirmado es un contrato frágil, debido a que en caso de que existan problemas,
        /// el beneficiario ha de afrontarlos solo, con la única salvaguarda de que sea avisado cada vez que realice una presentación a pago.
        /// </summary>
        SinConfirmacion
    }
}
