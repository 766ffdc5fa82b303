/*
 * Carries the goal, an operation identifier and display labels for the linked cards to the summary
 * screen.
 */
using TorteZa.Core.Services;
using MvvmCross.ViewModels;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroRedondeoResumenViewModelArgs: BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; } = null!;
        public List<string> TarjetasAsociadas {get; set;} =  null!;
    }
}
