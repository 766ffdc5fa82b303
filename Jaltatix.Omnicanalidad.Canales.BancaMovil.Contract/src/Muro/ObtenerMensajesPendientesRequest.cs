/*
 * Names by id the manager whose pending messages are requested.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerMensajesPendientesRequest
    {
        public string IdGestor { get; set; }
    }
}
