namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Valoracion
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ObtenerFormularioValoracionRequest
    {
    }
}
