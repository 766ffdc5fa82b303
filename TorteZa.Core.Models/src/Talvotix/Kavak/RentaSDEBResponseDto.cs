namespace Talvotix.Core.Models.Kavak
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class RentaSDEBResponseDto
    {
    }
}
