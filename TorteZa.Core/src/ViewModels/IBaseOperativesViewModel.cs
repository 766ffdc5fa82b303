/*
 * Extends the tutorial contract with a product's operations. It carries a list of Enlace links,
 * visibility and operability flags, and label texts. It also has commands for clicking an item or
 * opening the full operations view.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace TorteZa.Core.ViewModels;

public interface IBaseOperativesViewModel : IBaseTutorialViewModel
{
    string Operar { get; set; }
    string VerMasOperativas { get; set; }
    bool EsProductoOperable { get; set; }
    List<Enlace> Operations { get; set; }
    bool IsOperationsVisible { get; set; }
    IMvxCommand OperartionItemClickedCommand { get; }
    IMvxCommand GoToOperationsViewCommand { get; }

    /// <summary>
    /// Takes one Enlace from Operations and returns a bool result.
    /// </summary>
    bool HandleOperationItemClicked(Enlace item);
}
