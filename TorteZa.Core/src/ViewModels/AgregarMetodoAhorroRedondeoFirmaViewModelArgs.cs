/*
 * Carries the goal, operation id, card names and new round-up entries that the detail screen's
 * `ConfirmarCommand` forwards to the signing step.
 */
using System;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroRedondeoFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// The `internal` setter limits assignment of the card list to code in the same assembly.
        /// </summary>
        public List<string> TarjetasAsociadas { get; internal set; }
        public List<RedondeoTarjeta> NuevoAhorrosRedondeo { get; set; }
    }
}
