/*
 * Navigation argument that carries the savings goal to be modified into its view model.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetaViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }

}
