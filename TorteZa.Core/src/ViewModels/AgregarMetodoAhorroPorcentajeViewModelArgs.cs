/*
 * Holds the input for a percentage saving wizard step: the goal and the operation id as a Guid.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPorcentajeViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
    }
}
