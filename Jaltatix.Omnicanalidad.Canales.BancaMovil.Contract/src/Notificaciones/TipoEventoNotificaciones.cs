/*
 * Event codes 0 to 8 are numbered explicitly, and every later member follows on implicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public enum TipoEventoNotificaciones
    {
        /// <summary>
        /// NoInformado is 0. Codes 5 and 6 are the older event variants of codes 2 and 3.
        /// </summary>
        NoInformado = 0,
        Fido = 1,
        PfmGastoCuenta = 2,
        PfmIngresoCuenta = 3,
        PfmDescubiertoCuenta = 4,
        PfmGastoCuentaEventoAntiguo = 5,
        PfmIngresoCuentaEventoAntiguo = 6,
        Bizum = 7,
        BizumBancaMovil = 8,
        /// <summary>
        /// Implicit values start here at 9 and run in order to Iberpuntos 21, so reordering or
        /// inserting members changes every code after that point.
        /// </summary>
        CuentaActualizada,
        TransaccionAplicada,
        AlertasSaldo,
        MovimientosCartera,
        MovimientosCuenta,
        NotificacionesPositivas,
        PagosCompartidos,
        Presupuestos,
        SummaryNotification,
        UpcomingPaymentsPending,
        ExpectedIncomePending,
        NotificacionMarketing,
        Iberpuntos
    }
}
