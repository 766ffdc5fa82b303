using Duende.IdentityModel.Client;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Footprint;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.Behaviors;
using TorteZa.Core.Behaviors.Crv;
using TorteZa.Core.Behaviors.Tef;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Productos;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.FirmaService;
using TorteZa.Core.Services.FirmaService.Dto;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using static TorteZa.Core.JaltatixManagers.PrevalidacionOperacion.PrevalidacionOutput;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the new-payee screen, carrying the destination account selected
    /// beforehand.
    /// </summary>
    public class TransferenciasNuevoDestinatarioViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel DestinoSeleccionado { get; set; }
    }
}
