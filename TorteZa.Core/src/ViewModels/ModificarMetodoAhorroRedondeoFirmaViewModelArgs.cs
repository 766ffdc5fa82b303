/*
 * Defines the arguments the review screen passes to the round-up signature step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels;

public class ModificarMetodoAhorroRedondeoFirmaViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    /// <summary>
    /// With internal setters, only code in this assembly can fill these values, as the review
    /// screen does when it navigates here.
    /// </summary>
    public List<string> TarjetasAsociadas { get; internal set; }

    public RedondeoTarjeta MetodoRedondeoModificado { get; internal set; }

    
}
