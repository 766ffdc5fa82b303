/*
 * Carries the transfer data from the detail step to the signing step; ContinuarCommand fills
 * DatosTraspasoExterno, including the required document list.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using Refit;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoFirmaViewModelArgs : BaseViewModelArgs
    {
        public TraspasoExternoPensionesItemViewModel DatosTraspasoExterno { get; set; }

        public PlanesPensionesTraspasoExternoFirmaViewModelArgs()
        {
        }
    }
}
