/*
 * Response holding only the count of pending messages.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerMensajesPendientesResponse
    {
        public int NumeroMensajesPendientes { get; set; }
    }
}
