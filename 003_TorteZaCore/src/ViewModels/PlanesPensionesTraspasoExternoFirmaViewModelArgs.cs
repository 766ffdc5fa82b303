using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Common.Planes;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Errores;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firma;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.Response;
using MvvmCross.Commands;
using Refit;
using Newtonsoft.Json;
using TorteZa.Core.JaltatixManagers.Client;
using TorteZa.Core.BackendModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the signing step. They carry the same transfer data object that the detail
    /// step filled in, including the filtered Documentos.
    /// </summary>
    public class PlanesPensionesTraspasoExternoFirmaViewModelArgs : BaseViewModelArgs
    {
        public TraspasoExternoPensionesItemViewModel DatosTraspasoExterno { get; set; }

        public PlanesPensionesTraspasoExternoFirmaViewModelArgs()
        {
        }
    }
}
