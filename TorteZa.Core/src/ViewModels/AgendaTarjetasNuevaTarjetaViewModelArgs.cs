/*
 * Carries navigation arguments: a list of card agenda items, two flags, and a selected account and
 * card.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasNuevaTarjetaViewModelArgs : BaseViewModelArgs
    {
        public IList<AgendaTarjetasItemViewModel> AgendaTarjetas { get; set; }

        /// <summary>
        /// Both flags are plain booleans that stay false unless the caller sets them.
        /// </summary>
        public bool IsTraspaso { get; set; }

        public bool IsTransferenciaPeriodica { get; set; }

        public CuentaItemViewModel cuentaSeleccionada { get; set; }

        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

    }
}
