/*
 * Defines the navigation argument for the card-edit screen: the card book item to edit, passed as
 * a BaseViewModelArgs like the other wizard arguments.
 */
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasEditarViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
    }
}
