namespace TorteZa.Core.Services.Permissions
{
    /// <summary>
    /// Permisos a solicitar de la aplicacion.
    /// Funciona solo en Droid
    /// </summary>
    public enum TipoPermiso
    {
        /// <summary>
        /// Used on Android only, as the comment above the enum says.
        /// </summary>
        VIDEO,
        AUDIO,
        GEOLOCALIZACION,
        NOTIFICACIONES,
        IMAGENES,
        WRITE,
        READ,
        CONTACTOS
    }
}
