/*
 * Navigation argument that carries the shared auto insurance data object into the related-persons
 * step of the simulation wizard.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosPersonasRelacionadasViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }
}
