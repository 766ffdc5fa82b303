/*
 * Implicit values follow position, from Semanal 0 to Quincena 7, so an unset field reads Semanal,
 * not Vacio.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public enum TipoPeriodicidad
    {
        Semanal,
        Mensual,
        Bimensual,
        Trimestral,
        Semestral,
        Anual,
        Vacio,
        Quincena
    }
}
