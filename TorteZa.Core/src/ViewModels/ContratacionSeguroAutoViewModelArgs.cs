/*
 * Extends BaseViewModelArgs with a single settable DatosSeguroAutoItemViewModel value,
 * DatosSeguroAuto, to hand between view models.
 */
using TorteZa.Core.Models;
using MvvmCross;
using TorteZa.Core.Services;
using System.Text.Json;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels;

public class ContratacionSeguroAutoViewModelArgs : BaseViewModelArgs
{
    public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
}
