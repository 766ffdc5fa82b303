/*
 * Arguments for the detail screen of an extra contribution: the contribution data and its
 * operation id.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModelArgs : BaseViewModelArgs
    {
        public AportacionExtraordinariaPlanPensionesEmpleoItemViewModel DatosAportacionExtraordinaria { get; set; }
        public Guid IdOperacion { get; set; }
    }
}
