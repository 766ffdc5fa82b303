namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Consulta.Models
{
    /// <summary>
    /// Enumerado de los tipos de amortización definidos en los servicios
    /// </summary>
    public enum TipoAmortizacionServiceEnum
    {
        /// <summary>
        /// N Ninguno
        /// </summary>
        Ninguno = 0,

        /// <summary>
        /// 1 Pagar solo intereses
        /// </summary>
        PagarSoloIntereses = 1,

        /// <summary>
        /// 22 Mantener cuota reducir plazo
        /// </summary>
        MantenerCuotaReducirPlazo = 2,

        /// <summary>
        /// 11 Realizar amortización pero no disponer contabilmente el vencimiento actual (mantener cuota y reducir plazo).
        /// </summary>
        MantenerCuotaReducirPlazoHechoEnVencimientoActual = 11,

        /// <summary>
        /// 33 Mantener plazo reducir cuota
        /// </summary>
        MantenerPlazoReducirCuota = 3,

        /// <summary>
        /// 12 Realizar amortización pero no disponer contabilmente el vencimiento actual (mantener plazo y reducir cuota).
        /// </summary>
        MantenerPlazoReducirCuotaHechoEnVencimientoActual = 12,

        /// <summary>
        /// 44 Realiza movimiento de prestamo Cuota segura
        /// </summary>
        CuotaSegura = 4,

        /// <summary>
        /// 55 Mantener cuota del plazo anterior reducir plazo
        /// </summary>
        MantenerCuotaAdelantoAnteriorReducirPlazo = 5,

        /// <summary>
        /// 15 Realizar amortización pero no disponer contabilmente el vencimiento actual (mantener cuota del plazo anterior y reducir plazo).
        /// </summary>
        MantenerCuotaAdelantoAnteriorReducirPlazoHechoEnVencimientoActual = 15,

        /// <summary>
        /// 66 Mantener plazo del vencimiento anterior y reducir cuota.
        /// </summary>
        MantenerPlazoAdelantoReducirCuota = 6,

        /// <summary>
        /// 16 Realizar amortización pero no disponer contabilmente el vencimiento actual (mantener plazo del vencimiento anterior y reducir cuota).
        /// </summary>
        MantenerPlazoAdelantoReducirCuotaHechoEnVencimientoActual = 16,
        IgualAnual
    }
}
