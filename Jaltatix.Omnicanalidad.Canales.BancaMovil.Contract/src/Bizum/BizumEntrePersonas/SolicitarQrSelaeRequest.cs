/*
 * Request for a QR code that carries only a session identifier.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class SolicitarQrSelaeRequest 
    {
        #region Propiedades

        public string SessionId { get; set; }

        #endregion
    }
}
