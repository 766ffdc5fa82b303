/*
 * Wraps one split transaction for display as a list row, raising property-change notifications so
 * bound views refresh. Selection flows one way: the select command sets EstaSeleccionado to true,
 * and that setter raises EstaSeleccionadoChanged only while the selector is visible. The delete
 * command is not created here; it must be assigned from outside before the row can offer deletion.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// List row for one split of a movement, with selection, visibility and delete state.
    /// </summary>
    public class PfmTransaccionViewModel : MvvmCross.ViewModels.MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Subscribers receive this row as the sender and empty event arguments, so they must read
        /// the row's own state to know what changed.
        /// </summary>
        public event EventHandler EstaSeleccionadoChanged;

        private PFMTransaccion _transaccion;
        /// <summary>
        /// The currency comes from outside because the split itself carries only the amount.
        /// </summary>
        public PfmTransaccionViewModel(PFMTransaccion transaccion, string moneda)
        {
            Transaccion = transaccion;
            // The amount is built once from the split's quantity, so a later assignment to
            // Transaccion does not refresh Cantidad; a null split throws here.
            Cantidad = new AmountViewModel(Transaccion.Cantidad, moneda);
        }

        public PFMTransaccion Transaccion
        {
            get { return _transaccion; }
            set
            {
                // Unlike the boolean setters, this one has no equality check and raises a
                // notification even when the same instance is assigned again.
                _transaccion = value;
                RaisePropertyChanged("Transaccion");
            }
        }

        private AmountViewModel _cantidad;
        public AmountViewModel Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
                RaisePropertyChanged("Cantidad");
            }
        }

        private bool _cantidadVisible;
        public bool CantidadVisible
        {
            get { return _cantidadVisible; }
            set
            {
                if (_cantidadVisible == value)
                    return;

                _cantidadVisible = value;
                RaisePropertyChanged("CantidadVisible");
            }
        }

        private bool _estaSeleccionado;
        public bool EstaSeleccionado
        {
            get { return _estaSeleccionado; }
            // Setting the same value is a no-op and raises nothing.
            set
            {
                if (_estaSeleccionado == value)
                    return;

                _estaSeleccionado = value;
                RaisePropertyChanged("EstaSeleccionado");
                // The event fires only on a change to selected while the selector is shown;
                // deselecting never fires it.
                if (SeleccionableVisible && EstaSeleccionado)
                {
                    OnEstaSeleccionadoChanged();
                }
            }
        }


        private bool _seleccionableVisible;
        public bool SeleccionableVisible
        {
            get { return _seleccionableVisible; }
            set
            {
                // Showing the selector on a row that is already selected does not raise the
                // selection event; only a later change to selected does.
                if (_seleccionableVisible == value)
                    return;

                _seleccionableVisible = value;
                RaisePropertyChanged("SeleccionableVisible");

              
            }
        }

        private bool _borrarVisible;
        public bool BorrarVisible
        {
            get { return _borrarVisible; }
            set
            {
                if (_borrarVisible == value)
                    return;

                _borrarVisible = value;
                RaisePropertyChanged("BorrarVisible");
            }
        }

        private MvvmCross.Commands.MvxCommand<PfmTransaccionViewModel> _eliminarCommand;
        /// <summary>
        /// Stays null until assigned from outside, so a view bound to it has no delete action until
        /// then; reassigning the same instance raises no notification.
        /// </summary>
        public MvvmCross.Commands.MvxCommand<PfmTransaccionViewModel> EliminarCommand
        {
            get { return _eliminarCommand; }
            set
            {
                if (_eliminarCommand == value)
                    return;

                _eliminarCommand = value;
                RaisePropertyChanged("EliminarCommand");
            }
        }
        void OnEstaSeleccionadoChanged()
        {
            // The delegate is copied into a local first, so an unsubscribe between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = EstaSeleccionadoChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private IMvxCommand _seleccionarCommand;
        public IMvxCommand SeleccionarCommand
        {
            get
            {
                // Built lazily; the bool argument is ignored and executing always selects, never
                // deselects.
                return _seleccionarCommand ?? (_seleccionarCommand = new MvxCommand<bool>(SeleccionarExecute));
            }
        }

        #region metodos command
        /// <summary>
        /// Setting true again on a row that is already selected is a no-op in the setter, so
        /// repeated taps raise no further events.
        /// </summary>
        private void SeleccionarExecute(bool state)
        {
            EstaSeleccionado = true;
        }
        #endregion

    }
}
