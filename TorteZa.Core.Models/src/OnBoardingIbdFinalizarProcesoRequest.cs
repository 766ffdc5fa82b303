/*
 * Request holding a single string, IdProceso, that picks the process to finish.
 */
namespace TorteZa.Core.Models
{
    public class OnBoardingIbdFinalizarProcesoRequest
    {
        public string IdProceso { get; set; }
    }
}
