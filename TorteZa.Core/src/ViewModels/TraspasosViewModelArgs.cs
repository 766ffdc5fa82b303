/*
 * Holds the arguments that open the transfer flow: a product view-model string, a numeric product
 * type, and parameters for auto-completing the transfer fields.
 */
using Newtonsoft.Json;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosViewModelArgs : BaseViewModelArgs
    {
        public string ProductoViewModel { get; set; }

        public int TipoProducto { get; set; }

        public AutoCompletarTransferenciaParameters CamposAutoCompletarTransferencia { get; set; }
    }
}
