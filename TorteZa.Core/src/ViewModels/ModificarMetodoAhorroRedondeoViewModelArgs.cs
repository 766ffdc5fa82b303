/*
 * Navigation arguments holding a goal's view model and the Guid of one of its saving methods.
 */
using System;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroRedondeoViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public Guid MetodoAhorroId { get; set; }
    }
}
