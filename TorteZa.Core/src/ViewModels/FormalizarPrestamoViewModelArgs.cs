using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class FormalizarPrestamoViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// La simulación identificativa de la operación de este préstamo. Se utiliza para identificar el servicio utilizado.
        /// </summary>
        public ResultadoSimulacionItemViewModel Simulacion { get; set; }

        /// <summary>
        /// Importe solicitado por el cliente
        /// </summary>
        public double ImporteSolicitado { get; set; }
        /// <summary>
        /// Has no comment of its own; it sits next to ImporteSolicitado, and nothing shown here
        /// keeps the two values in step.
        /// </summary>
        public AmountViewModel CantidadSolicitada { get; set; }
    }
}
