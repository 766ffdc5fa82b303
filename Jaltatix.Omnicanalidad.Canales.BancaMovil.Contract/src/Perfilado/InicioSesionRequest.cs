namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion inicio de sesión.
    /// </summary>
    public class InicioSesionRequest
    {
    }
}
