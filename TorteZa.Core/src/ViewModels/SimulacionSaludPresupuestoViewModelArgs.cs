/*
 * Adds the DatosSeguroSalud data and a ModalidadGuardada value of type ModalidadSalud to
 * BaseViewModelArgs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludPresupuestoViewModelArgs : BaseViewModelArgs
    {

        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }

        public ModalidadSalud ModalidadGuardada { get; set; }
    }
}
