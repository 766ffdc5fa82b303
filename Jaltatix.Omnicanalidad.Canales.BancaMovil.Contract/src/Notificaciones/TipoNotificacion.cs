/*
 * Notification kinds 0-5; Disponible is declared last and aliases Descubierto at 2 rather than
 * adding 6.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public enum TipoNotificacion
    {
        GastoCuenta = 0,
        IngresoCuenta = 1,
        Descubierto = 2,
        TotalSpentNotification,
        TotalIncomeNotification,
        IncomeDetected,
        Disponible = Descubierto
    }
}
