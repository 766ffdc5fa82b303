/*
 * Feature codes where several names share one value, so 0, 1 and 2 each have aliases.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum FuncionalidadEnum
    {
        PromocionesOnboarding = 0,
        CuentaNomina = PromocionesOnboarding,
        PromocionNomina = PromocionesOnboarding,
        HabilitarActiveDefenseWelremex = 1,
        WELREMEX = HabilitarActiveDefenseWelremex,
        NotificacionesEnPruebas = 2,
        GestionSelectivaNotificaciones = NotificacionesEnPruebas,
        /// <summary>
        /// Generica follows GestionSelectivaNotificaciones (2), so it is 3.
        /// </summary>
        Generica
    }
}
