namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Feature toggles identified by number. Keep the existing numbers when adding new ones.
    /// </summary>
    public enum FuncionalidadEnum
    {
        PromocionesOnboarding = 0,
        HabilitarActiveDefenseWelremex = 1,
        NotificacionesEnPruebas = 2,
        Generica,
        WELREMEX,
        CuentaNomina,
        GestionSelectivaNotificaciones,
        PromocionNomina
    }
}
