namespace TorteZa.Core.Models
{
    /// <summary>
    /// Token and user id for the external recognition service, filled from the Melnodex fields of the
    /// process state.
    /// </summary>
    public class CredencialesServicioExternoReconocimiento
    {
        public string Token { get; set; }
        public string UserId { get; set; }
    }
}
