namespace Talvotix.Core.Models.Salud
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ControlOperacionesPostResponse
    {
    }
}
