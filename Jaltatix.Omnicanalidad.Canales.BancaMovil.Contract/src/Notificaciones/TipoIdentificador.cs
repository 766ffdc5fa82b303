/*
 * Notification identifiers 0-2, then three implicit ones at 3, 4 and 5.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public enum TipoIdentificador
    {
        LimitesGastoCuenta = 0,
        LimitesIngresoCuenta = 1,
        AvailableAmountSettings = 2,
        TotalSpentNotification,
        TotalIncomeNotification,
        IncomeDetected
    }
}
