/*
 * Saving-method kinds numbered 1-7, from TransferenciaPeriodica to Asignado; the default 0 has no
 * member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public enum TipoMetodoAhorroConsulta
    {
        TransferenciaPeriodica = 1,
        RedondeoTarjeta = 2,
        AportacionExtraordinaria = 3,
        RetiradaExtraordinaria = 4,
        TraspasoEntreMetas = 5,
        AhorroPorcentualIngreso = 6,
        Asignado = 7
    }
}
