/*
 * Argument holder with a single property, the saved card item, for passing between view models.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasEliminarViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
    }
}
