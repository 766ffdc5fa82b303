/*
 * Names by id the manager whose availability state is requested.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerEstadoGestorRequest
    {
        public string IdGestor { get; set; }
    }
}
