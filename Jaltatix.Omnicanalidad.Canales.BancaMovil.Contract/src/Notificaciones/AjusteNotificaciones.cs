namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    /// <summary>
    /// One named notification setting. Valores is free text, so the caller and server must agree on
    /// its format.
    /// </summary>
    public class AjusteNotificaciones
    {
        /// <summary>
        /// Nombre del ajuste de notificacioes
        /// </summary>
        public string Ajuste { get; set; }

        /// <summary>
        /// Valores que se quieren actualizar en el ajuste
        /// </summary>
        public string Valores { get; set; }
    }
}
