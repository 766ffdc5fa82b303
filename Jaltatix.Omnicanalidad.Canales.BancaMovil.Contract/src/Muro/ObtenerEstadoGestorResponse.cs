/*
 * Wraps the EstadoGestor describing the requested manager's availability.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerEstadoGestorResponse
    {
        public EstadoGestor EstadoGestor { get; set; }
    }
}
