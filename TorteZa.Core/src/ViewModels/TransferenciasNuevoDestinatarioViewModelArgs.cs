/*
 * Navigation arguments that pass one destination account item, alongside whatever
 * BaseViewModelArgs carries, to the screen that receives them.
 */
using Duende.IdentityModel.Client;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the new-payee screen, carrying the destination account selected
    /// beforehand.
    /// </summary>
    public class TransferenciasNuevoDestinatarioViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// A plain property with no checks; the receiving screen gets whatever reference was set,
        /// null included.
        /// </summary>
        public CuentaItemViewModel DestinoSeleccionado { get; set; }
    }
}
