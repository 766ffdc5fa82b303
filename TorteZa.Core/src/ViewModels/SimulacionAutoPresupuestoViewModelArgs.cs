/*
 * Carries the car insurance data and a saved Modalidad into the quote budget screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using Newtonsoft.Json.Linq;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoPresupuestoViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
        public Modalidad ModalidadGuardada { get; set; }
    }
}
