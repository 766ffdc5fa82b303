/*
 * Notification kinds. Ingresos is an alias of Ingreso, so both names share the value 1.
 */
namespace TorteZa.Core.ViewModels;

public enum NotificacionesConfigurarTipo
{
    Cargo = 0,
    Ingreso = 1,
    Ingresos = Ingreso,
    Descubierto = 2,
    SaldoCuenta = 3
}
