/*
 * Defines the argument object for navigating to the security-measures step of the home insurance
 * simulation.
 */
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class SimulacionHogarMedidasSeguridadViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// Holds the shared insurance data item. The constructor leaves it null, so the caller must set
    /// it.
    /// </summary>
    public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    public SimulacionHogarMedidasSeguridadViewModelArgs()
    {
    }
}
