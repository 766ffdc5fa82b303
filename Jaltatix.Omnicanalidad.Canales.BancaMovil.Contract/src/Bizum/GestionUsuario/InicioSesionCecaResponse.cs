/*
 * Session answer: SessionId, ClaveCifrado alongside ClaveCifradoBase64, an ErrorConexionType
 * state, IdSesionCeca and an error code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    public class InicioSesionCecaResponse : BaseApiResponse
    {
        public string SessionId { get; set; }
        public string ClaveCifrado { get; set; }
        public string ClaveCifradoBase64 { get; set; }
        public ErrorConexionType EstadoConexion { get; set; }
        public string IdSesionCeca { get; set; }
        public string CodigoError { get; set; }
    }
}
