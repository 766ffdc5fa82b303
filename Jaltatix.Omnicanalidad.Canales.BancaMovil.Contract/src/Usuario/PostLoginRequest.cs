/*
 * Sends device identifiers after login: Android id, iOS id and iOS advertising id.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class PostLoginRequest
    {
        public string AndroidId { get; set; }
     
        public string IosId { get; set; }

        public string IosAdvertisingId { get; set; }
    }
}
