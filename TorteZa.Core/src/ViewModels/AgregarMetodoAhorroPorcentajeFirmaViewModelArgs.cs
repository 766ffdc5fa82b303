/*
 * Argument object holding the goal, the operation Guid and an optional list of new
 * income-percentage savings entries.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class AgregarMetodoAhorroPorcentajeFirmaViewModelArgs : BaseViewModelArgs
{
    #region Properties
    public MetaItemViewModel Meta { get; set; }
    public Guid IdOperacion { get; set; }
    /// <summary>
    /// Nullable, and assignable only within this assembly.
    /// </summary>
    public List<AhorroPorcentualIngreso>? NuevosAhorrosPorcentualesIngresos { get; internal set; }
    #endregion
}
