namespace Talvotix.Core.Models.Kavak
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetCotizacionKavakResponse
    {
    }
}
