/*
 * Transfer types with fixed, non-contiguous values; none is 0, so a default value matches no
 * member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales
{
    /// <summary>
    /// Tipo de Transferencia
    /// </summary>
    public enum TipoTransferencia
    {
        TRASPASO = 18,

        TRANSFERENCIACUENTASTALVOTIX = 280,

        TRANSFERENCIAOTRASCUENTAS = 281,

        TRANSFERENCIAINTERNACIONALDIVFINANCIAN = 295
    };
}
