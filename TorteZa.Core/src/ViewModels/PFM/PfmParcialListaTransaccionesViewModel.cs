/*
 * Editable list of a movement's PFM transactions, with the principal transaction first and the
 * remaining splits after it. Create builds the list. RemoveTransaccion drops one entry and adds
 * its amount back to the principal, so the total of the split stays the same. The selection and
 * delete commands are assigned from outside.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using static System.Net.Mime.MediaTypeNames;

namespace TorteZa.Core.ViewModels.PFM
{
    public class PfmParcialListaTransaccionesViewModel: ParcialBaseViewModel
    {
        private ObservableCollection<PfmTransaccionViewModel>? _transacciones;
        /// <summary>
        /// Same instance as the first item of Transacciones, so amount changes made here show in
        /// the list as well.
        /// </summary>
        private PfmTransaccionViewModel? _transaccionPrincipal;
        
        private MvxCommand<PfmTransaccionViewModel>? _seleccionarTransaccionCommand;
        
        public ObservableCollection<PfmTransaccionViewModel>? Transacciones
        {
            get => _transacciones;
            private set
            {
                SetProperty(ref _transacciones, value);
            }
        }
        
        public PfmTransaccionViewModel? TransaccionPrincipal
        {
            get => _transaccionPrincipal;
            private set
            {
                SetProperty(ref _transaccionPrincipal, value);
            }
        }

        public MvxCommand<PfmTransaccionViewModel>? SeleccionarTransaccionCommand
        {
            get => _seleccionarTransaccionCommand;
            set => SetProperty(ref _seleccionarTransaccionCommand, value);
        }   
        
        private MvxCommand<PfmTransaccionViewModel>? _eliminarTransaccionCommand;

        public MvxCommand<PfmTransaccionViewModel>? EliminarTransaccionCommand
        {
            get => _eliminarTransaccionCommand;
            set => SetProperty(ref _eliminarTransaccionCommand, value);
        }

        public void RemoveTransaccion( PfmTransaccionViewModel? transaccion)
        {
            // Acts only when the item was actually in the collection; otherwise nothing changes.
            if (Transacciones.Remove(transaccion))
            {
                //recalculamos el total
                var newAmount = TransaccionPrincipal.Cantidad.AmountValue + transaccion.Cantidad.AmountValue;
                // Example: a principal of 30.00 and a removed split of 20.00 give 50.00, kept in
                // the principal's currency.
                string currency = TransaccionPrincipal.Cantidad.Currency;
                
                // Both the displayed amount and the underlying model amount are updated, so the
                // view and the model stay in step.
                TransaccionPrincipal.Cantidad = new AmountViewModel(newAmount, currency);
                TransaccionPrincipal.Transaccion.Cantidad = newAmount;
            }
        }

        public static PfmParcialListaTransaccionesViewModel Create(Movimiento movimiento)
        {
            var items = new List<PfmTransaccionViewModel>();
            
            // The principal has no delete button, while every other split shows one, and all items
            // show their amount.
            var pTransaccion = new PfmTransaccionViewModel(movimiento.PFMTransaccionPrincipal, movimiento.Moneda)
            {
                BorrarVisible = false,
                CantidadVisible = true
            };
          
            items.Add(pTransaccion);

            
            // An empty collection leaves a list that holds only the principal.
            foreach (var transaccion in movimiento.PFMRestoTransacciones)
            {
                var itemVM = new PfmTransaccionViewModel(transaccion, movimiento.Moneda)
                {
                    BorrarVisible = true,
                    CantidadVisible = true
                };
                items.Add(itemVM);
            }

            return new PfmParcialListaTransaccionesViewModel
            {
                TransaccionPrincipal = pTransaccion,
                Transacciones = new ObservableCollection<PfmTransaccionViewModel>(items)
            };

        }

    }
}
