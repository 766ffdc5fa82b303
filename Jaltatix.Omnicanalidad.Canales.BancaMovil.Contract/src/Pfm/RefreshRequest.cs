/*
 * Request carrying the refresh token; RefreshResponse returns AccessToken and RefreshToken.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    public class RefreshRequest
    {
        public string RefreshToken { get; set; }
    }
}
