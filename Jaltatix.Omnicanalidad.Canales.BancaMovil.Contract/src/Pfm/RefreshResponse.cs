namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// New token pair returned by a refresh; both tokens replace the previous ones.
    /// </summary>
    public class RefreshResponse : BaseApiResponse
    {
        /// <summary>
        /// Token de acceso (JWT).
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Token de refresco.
        /// </summary>
        public string RefreshToken { get; set; }
    }
}
