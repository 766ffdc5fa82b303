namespace Talvotix.Core.Models.Salud
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarOperacionSegurosRequest
    {
    }
}
