using TorteZa.Core.Bootstrap;
using TorteZa.Core.Bootstrap.Traducciones_Landing;
using TorteZa.Core.Helpers;
using TorteZa.Core.Localization;
using TorteZa.Core.Models.ModelosPrueba;
using TorteZa.Core.Presenters;
using TorteZa.Core.Validators;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Views;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for creating a goal. The selected goal account can only be set inside this assembly.
    /// </summary>
    public class CrearMetaViewModelArgs : BaseViewModelArgs
    {
        public CuentaMetaItemViewModel CuentaMetaSeleccionada { get; internal set; }
    }
}
