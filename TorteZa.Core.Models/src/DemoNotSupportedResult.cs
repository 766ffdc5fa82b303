/*
 * BackendResult preset with a demo-mode unavailability message; Numero stays 0, so IsBackendError
 * returns false for it.
 */
namespace TorteZa.Core.Models
{
    public class DemoNotSupportedResult : BackendResult
    {
        public DemoNotSupportedResult()
        {
            Descripcion = "Operación no disponible actualmente en modo Demo";
        }
    }
}
