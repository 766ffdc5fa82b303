/*
 * Carries the arguments for the destination step of an external pension transfer: the chosen
 * destination plan, an account as a string, and an IsPPA flag.
 */
using System.Web;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoDestinoViewModelArgs : BaseViewModelArgs
    {
        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesDestinoSeleccionado { get; set; }
        public string Cuenta { get; set; }
        public bool IsPPA { get; set; }
    }
}
