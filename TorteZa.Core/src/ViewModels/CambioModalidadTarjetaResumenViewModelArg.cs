/*
 * Plain carrier that passes the chosen card modality item to the summary screen. It has no base
 * class and no behaviour, and the item stays null until the caller sets it.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Carries only the selected card item for the summary screen.
/// </summary>
public class CambioModalidadTarjetaResumenViewModelArg
{
    public CambioModalidadTarjetaListItemViewModel ModalidadTarjeta { get; set; }

}
