/*
 * Fund situation codes 0-2, plus Pendiente, which is implicitly 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoIndicadorSituacionFondos
    {
        Activo = 0,
        SuspendidoTemporal = 1,
        SuspendidoIndefinido = 2,
        Pendiente
    }
}
