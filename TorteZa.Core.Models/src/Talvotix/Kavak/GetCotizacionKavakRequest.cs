namespace Talvotix.Core.Models.Kavak
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class GetCotizacionKavakRequest
    {
    }
}
