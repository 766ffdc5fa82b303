/*
 * Holds the pending signature item to show and whether its operation is already signed; two
 * settable properties with no logic, filled in by whoever opens the view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    // Argumentos de entrada para abrir la vista
    public class MultiFirmaFicherosInfoViewModelArgs
    {
        public TorteZa.Core.ViewModels.FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
