namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Request para recuperar la configuración de la aplicación.
    /// </summary>
    public class ConfiguracionRequest
    {
    }
}
