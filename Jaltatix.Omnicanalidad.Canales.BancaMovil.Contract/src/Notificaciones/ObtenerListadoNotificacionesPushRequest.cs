namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ObtenerListadoNotificacionesPushRequest
    {
    }
}
