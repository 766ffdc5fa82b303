/*
 * Only a property bag with no logic: its properties match those of
 * TraspasarFondoExternoInversionSubClaseViewModelArgs except that it has no SubClases list, and
 * nothing here validates, defaults or copies the values it holds.
 */
using System.Web;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionSugerenciaViewModelArgs
    {
        public CuentaFondoItemViewModel CuentaSeleccionada { get; set; }
        public FondoItemViewModel FondoOrigenSeleccionado { get; set; }
        public FondoItemViewModel FondoRecomendado { get; set; }
        public string CodigoCuentaParticipe { get; set; }
        public decimal Importe { get; set; }
        public string EntidadComercializadora { get; set; }
        public string NifComercializadora { get; set; }
    }
}
