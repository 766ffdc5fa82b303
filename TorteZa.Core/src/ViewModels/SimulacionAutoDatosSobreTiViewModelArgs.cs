/*
 * Extends BaseViewModelArgs with a single settable DatosSeguroAuto property; the parameterless
 * constructor assigns nothing.
 */
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosSobreTiViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
        public SimulacionAutoDatosSobreTiViewModelArgs()
        {
        }
    }
}
