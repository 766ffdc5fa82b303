/*
 * Basic-information section of a movement's PFM detail: amount, category label, deferral label and
 * the list of split transactions. The constructor resolves the PFM manager, stores the movement
 * and calls CargarDatosPfm, which normalizes signs and rebuilds the principal and the splits from
 * the movement. ConfirmarCommand asks the PFM manager to confirm the principal's category, stores
 * the returned transaction in the movement and reloads. Failures go to the owner's error handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorteZa.Core.ViewModels.PFM;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.Parcial
{
    public class PfmParcialInformacionBasicaViewModel: ParcialBaseViewModel
    {
        private readonly string _movimientoId;
        private readonly string _numeroCuenta;
        private readonly string _producto;
        
        private readonly IPFMManager _pfmManager ;
        private readonly IDialogService _dialogService;
        private PfmDetalleMovimientoViewModel _owner;
        
        /// <summary>
        /// Null when there is no movement or it is not deferrable. Otherwise it is the localized
        /// "deferred" text when financed and the "deferrable" text when not.
        /// </summary>
        public string AplazableStr
        {
            get
            {
                if (Movimiento == null || !Movimiento.Aplazable)
                {
                    return null;
                }

                if (!Movimiento.Financiado)
                {
                    return GetLocalizedSharedText("Aplazable");
                }
                return GetLocalizedSharedText("Aplazado");
            }
        }

            
        /// <summary>
        /// Replaced with a new list on each CargarDatosPfm run and raises no change notification.
        /// </summary>
        public List<PfmTransaccionViewModel>? Divisiones { get; set; }
        private Movimiento? _movimiento;
        private string _categoria;
        private AmountViewModel? _cantidad;
        private PfmTransaccionViewModel? _transaccionPrincipal;

        public Movimiento? Movimiento
        {
            get => _movimiento;
            set
            {
                SetProperty(ref _movimiento, value);
            }
        }


        public string? Categoria
        {
            get => _categoria;
            set => SetProperty(ref _categoria, value);
        }

        public AmountViewModel? Cantidad
        {
            get => _cantidad;
            set
            {
                SetProperty(ref _cantidad, value);
            }
        }

        public PfmTransaccionViewModel? TransaccionPrincipal
        {
            get => _transaccionPrincipal;
            set
            {
                SetProperty(ref _transaccionPrincipal, value);
                // Every change of the principal recomputes the category label, so Categoria
                // follows TransaccionPrincipal without separate calls.
                Categoria = CalculatePropertyCategoria();
            }
        }

        private bool _confirmarVisibility;
        private MvvmCross.Commands.IMvxCommand? _opcionCommand;

        private bool _informacionTalvotixDisponible = true;

        public bool ConfirmarVisibility
        {
            get =>  _confirmarVisibility;
            set => SetProperty(ref _confirmarVisibility, value);
        }

        public bool InformacionTalvotixDisponible
        {
            get => _informacionTalvotixDisponible;
            set => SetProperty(ref _informacionTalvotixDisponible, value);
        }

        public IMvxCommand OpcionCommand
        {
            get {
                return _opcionCommand ?? (_opcionCommand = new MvxCommand<string>(OpcionExecute));
            }
        }
        
        private async void OpcionExecute(string arg)
        {
        }

        private IMvxCommand _confirmarCommand;
        public IMvxCommand ConfirmarCommand
        {
            get {
                return _confirmarCommand ?? (_confirmarCommand =
                    new MvxCommand<string>(ConfirmarExecute));
            }
        }
        
        /// <summary>
        /// Because this is async void, exceptions cannot reach the command, so all of them are
        /// caught here and passed to the owner.
        /// </summary>
        private async void ConfirmarExecute(string arg)
        {
            try
            {
                var resultado = await _pfmManager.TransaccionConfirmarCategoria(TransaccionPrincipal.Transaccion);
                // The confirmed transaction replaces index 0 of PFMTransacciones. CargarDatosPfm
                // then rebuilds the principal, the splits and ConfirmarVisibility from the
                // movement.
                Movimiento.PFMTransacciones[0] = resultado;
                CargarDatosPfm();
                
            }
            catch (Exception e)
            {
                await _owner?.HandleTalvotixError(e);
            }
        }

        public PfmParcialInformacionBasicaViewModel(Movimiento movimiento, string numeroCuenta, string producto, PfmDetalleMovimientoViewModel owner)
        {
            _pfmManager = Mvx.IoCProvider.Resolve<IPFMManager>();
            _dialogService =  Mvx.IoCProvider.Resolve<IDialogService>();
            _owner = owner;
            
            // Movimiento must be set before the operation number and the amount are read from it.
            Movimiento = movimiento;            
            _movimientoId = Movimiento.NumeroOperacion;
            _numeroCuenta = numeroCuenta;
            _producto = producto;
            
            // An account number of "0" marks the information as unavailable.
            InformacionTalvotixDisponible = numeroCuenta != "0";
            
            Cantidad = new AmountViewModel
            {
                Amount = Movimiento.Importe,
                Currency = Movimiento.Moneda
            };
            
            CargarDatosPfm();
        }

        private void CargarDatosPfm()
        {
            if (Movimiento.Importe < 0)
                CambiarSignoDeOperaciones();


            TransaccionPrincipal = new PfmTransaccionViewModel(Movimiento.PFMTransaccionPrincipal, Movimiento.Moneda);
            
            Divisiones = new List<PfmTransaccionViewModel>{TransaccionPrincipal};
            
            if (Movimiento.PFMRestoTransacciones != null)
            {
                foreach (var transaccion in Movimiento.PFMRestoTransacciones)
                {
                    Divisiones.Add(new PfmTransaccionViewModel(transaccion, Movimiento.Moneda));
                }
            }
            // Per-split amounts are shown only when there is more than one division. A lone
            // principal keeps its default visibility.
            if (Divisiones.Count > 1)
                foreach (var item in Divisiones)
                {
                    item.CantidadVisible = true;
                }
            // The confirm action is visible exactly while the principal's category is unconfirmed.
            ConfirmarVisibility = Movimiento.PFMTransaccionPrincipal.CategoriaNoConfirmada;
        }

        private void CambiarSignoDeOperaciones()
        {
            var pfmTransaccion = Movimiento.PFMTransaccionPrincipal;
            // Only negative PFM amounts are flipped, and only when the movement and the principal
            // are both negative: -45 becomes 45 while 10 stays 10. Positives are left alone, so
            // reloading after a confirmation does not flip them back.
            if (pfmTransaccion.Cantidad < 0)
            {
                //cambiamos el signo a las operaciones PFM negativas
                Movimiento.PFMTransacciones.ForEach(x => { if (x.Cantidad < 0) x.Cantidad *= -1; });
            }
                
        }

        private string CalculatePropertyCategoria()
        {
            // With no principal or no underlying transaction, the label is empty.
            if (TransaccionPrincipal == null || TransaccionPrincipal.Transaccion == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            // An unconfirmed category is wrapped in ¿ and ?. Category "Ocio" with subcategory
            // "Cine" gives "¿Ocio / Cine?", and once confirmed "Ocio / Cine". Without a
            // subcategory it is just "Ocio".
            if (TransaccionPrincipal.Transaccion.CategoriaNoConfirmada)
            {
                sb.Append("¿");
            }
            
            sb.Append(TransaccionPrincipal.Transaccion.Categoria.Nombre);            
            
            if (TransaccionPrincipal.Transaccion.SubCategoria != null)
            {
                sb.Append(" / ");
                sb.Append(TransaccionPrincipal.Transaccion.SubCategoria.Nombre);
            }

            if (TransaccionPrincipal.Transaccion.CategoriaNoConfirmada)
            {
                sb.Append("?");
            }

            return sb.ToString();
        }

    }
}
