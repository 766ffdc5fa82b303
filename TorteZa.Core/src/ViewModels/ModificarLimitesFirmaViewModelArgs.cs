/*
 * Carries the data the signing step needs: an operation id, the operation date text, the selected
 * card and the three limit objects. The detail screen fills every member except IdOperacion.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;

namespace TorteZa.Core.ViewModels
{
    public class ModificarLimitesFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string FechaOperacion { get; set; }
        public TarjetasItemViewModel? TarjetaSeleccionada { get; set; }
        public LimiteTarjetaCredito? LimiteMensualCredito { get; set; }
        public LimiteTarjetaCompras LimiteComprasDiarias { get; set; }
        public LimiteTarjetaCajeros LimiteDisposicionEnCajeros { get; set; }
    }
}
