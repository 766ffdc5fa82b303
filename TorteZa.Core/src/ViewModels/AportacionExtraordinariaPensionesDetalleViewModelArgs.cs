using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments of the detail and signing steps: the simulated contribution and the operation id it was given.
    /// </summary>
    public class AportacionExtraordinariaPensionesDetalleViewModelArgs : BaseViewModelArgs
    {
        public AportacionExtraordinariaPlanPensionesItemViewModel DatosAportacionExtraordinaria { get; set; }
        public Guid IdOperacion { get; set; }
    }
}
