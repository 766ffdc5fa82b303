using TorteZa.Core.Models;
using TorteZa.Core.Models.BackendModels.OrquestadorOInspiraModel;
using TorteZa.Core.Services.Api.AltaSimpleModel;
using TorteZa.Core.Services.Api.DirectusModel;
using TorteZa.Core.Services.Api.OrquestadorOInspiraModel;
using TorteZa.Core.Services.Api.PreciosModel;
using MvvmCross;
using TorteZa.Core.Resources;
using TorteZa.Core.Services;
using System.Text.Json;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models.Enums;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation arguments for the car insurance contracting screen; the base argument fields come
/// from BaseViewModelArgs and are not shown here.
/// </summary>
public class ContratacionSeguroAutoViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// Policy data the screen shows and contracts; no default is set, so it stays null unless the
    /// caller assigns it.
    /// </summary>
    public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
}
