/*
 * Names the manager whose next appointment is wanted; its constructor is empty.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerProximaCitaRequest
    {
        public ObtenerProximaCitaRequest()
        {
        }

        public string IdGestor { get; set; }
    }
}
