/*
 * Numbers savings-method types, giving most values one or two alias names that compare equal to
 * the main member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    /// <summary>
    /// Same values from 1 to 7 as TipoMetodoAhorroConsulta. Keep both in step.
    /// </summary>
    public enum TipoMetodoAhorro
    {
        TransferenciaPeriodica = 1,
        RedondeoTarjeta = 2,
        Redondeo = RedondeoTarjeta,
        REDONDEO = Redondeo,
        AportacionExtraordinaria = 3,
        AportacionExtra = AportacionExtraordinaria,
        RetiradaExtraordinaria = 4,
        RetiradaExtra = RetiradaExtraordinaria,
        TraspasoEntreMetas = 5,
        TraspasoAhorro = TraspasoEntreMetas,
        AhorroPorcentualIngreso = 6,
        Asignado = 7,
        /// <summary>
        /// This member is implicit, so it is 8, one past Asignado, and inserting a member before it
        /// shifts this number.
        /// </summary>
        RetornoPlanAhorro
    }
}
