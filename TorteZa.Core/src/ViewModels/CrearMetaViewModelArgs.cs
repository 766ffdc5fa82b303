/*
 * Navigation arguments that hold a single selected CuentaMetaItemViewModel, with an internal
 * setter so only this assembly can assign it.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaViewModelArgs : BaseViewModelArgs
    {
        public CuentaMetaItemViewModel CuentaMetaSeleccionada { get; internal set; }
    }
}
