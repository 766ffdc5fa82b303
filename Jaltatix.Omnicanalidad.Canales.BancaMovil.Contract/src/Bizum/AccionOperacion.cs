namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Acción
    /// </summary>
    public enum AccionOperacion
    {
        /// <summary>
        /// Cuando el origen de la operación es una solicitud de pago y la contraparte acepta la solicitud de pago.
        /// </summary>
        AceptarSolicitud = 1,
        Aceptar = AceptarSolicitud,

        /// <summary>
        /// Cuando la contraparte de la operación rechaza la operación de pago iniciada por el titular del contrato y pendiente de aceptación
        /// </summary>
        Rechazar = 2,
        CancelarPago = Rechazar,

        /// <summary>
        /// Se usa en los siguientes casos: 
        /// - En las operaciones de pago para indicar que la operación de pago está cancelada antes de realizar el pago y que su fecha_hora_liquidacion_contraparte está superada 
        /// (caso correspondiente a utilizar cuando se accede a aceptar/rechazar una operación cuya validez ha caducado)
        /// - Se utiliza cuando el ordenante anula una OB con estado SOLN o SOLP
        /// - Se utiliza cuando el titular de la cuenta anula una DEVP o DEVE ya que su estado es REGP
        /// </summary>
        Anular = 3,
        AnularPago = Anular,

        /// <summary>
        /// Values 4 to 6 repeat or return an earlier operation. They are numbered after Anular = 3.
        /// </summary>
        RepetirSolicitud = 4,

        RepetirEnvio = 5,

        DevolverEnvio = 6,
        Notificar,
        ConfirmarRecibo,
        Cobrar
    }
}
