/*
 * Arguments derived from BaseViewModelArgs, carrying ResultadoSimulacionItemViewModel entries in
 * SimulacionesAnteriores.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class SimularPrestamoViewModelArgs : BaseViewModelArgs
    {
        public List<ResultadoSimulacionItemViewModel> SimulacionesAnteriores { get; set; }
    }
}
