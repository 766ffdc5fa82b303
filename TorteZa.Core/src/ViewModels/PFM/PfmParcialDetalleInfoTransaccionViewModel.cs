/*
 * Detail header for a movement paired with one of its PFM transactions: concept, date, wrapped
 * transaction and deferral label, plus localized captions. Create builds it and attaches the
 * commands passed by the caller. The owning screen therefore decides what "more information" and
 * deferring a card purchase actually do.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels.PFM
{
    public class PfmParcialDetalleInfoTransaccionViewModel:ParcialBaseViewModel
    {
        private string _concepto;

        private PfmTransaccionViewModel? _transaccion;

        private string _infoAplazado;
        
        private string masInformacion;
        
        private string importeStr;

        private DateTime _fechaOperacion = new(2000, 1, 1);

        private IMvxAsyncCommand? _verDetalleCommand;

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }

        public PfmTransaccionViewModel? Transaccion
        {
            get => _transaccion;
            set
            {
                SetProperty(ref _transaccion, value);
            }
        }

        public DateTime FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                // FechaOperacionAsString is derived from this value, so it is announced only when
                // the date really changes.
                if (SetProperty(ref _fechaOperacion, value))
                {
                    RaisePropertyChanged(nameof(FechaOperacionAsString));
                }
            }
        }

        public string FechaOperacionAsString
        {
            get
            {
                // Dots are removed and the text upper-cased. In a culture whose abbreviated month
                // ends in a dot, such as "ene.", the month shows as "ENE".
                return FechaOperacion.ToString("dd/MMM/yy", _formatProvider).Replace(".","").ToUpper();
            }
        }

        public string InfoAplazado
        {
            get { return _infoAplazado; }
            set
            {
                SetProperty(ref _infoAplazado, value);
            }
        }

        public string MasInformacion
        {
            get => masInformacion;
            set => SetProperty(ref masInformacion, value);
        }
        
        public string ImporteStr
        {
            get => importeStr;
            set => SetProperty(ref importeStr, value);
        }

        /// <summary>
        /// These two command properties raise no change notification, so they must be set before
        /// the view binds. Create assigns them before returning the instance.
        /// </summary>
        public  IMvxAsyncCommand? MasInformacionCommand { get; set; }
        
        public  IMvxAsyncCommand? AplazarCompraTarjetaCommand { get; set; }


        public IMvxAsyncCommand? VerDetalleCommand
        {
            get => _verDetalleCommand;
            set => SetProperty(ref _verDetalleCommand, value);
        }


        /// <summary>
        /// Neither value is set by Create, and ImporteDiscretoVisible starts false.
        /// </summary>
        private string _importeDiscreto;

        private bool _ImporteDiscretoVisible = false;

        public string ImporteDiscreto
        {
            get { return _importeDiscreto;}
            set { SetProperty(ref _importeDiscreto, value); }
        }

        public bool ImporteDiscretoVisible
        {
            get { return _ImporteDiscretoVisible; }
            set { SetProperty(ref _ImporteDiscretoVisible, value); }
        }

        public static PfmParcialDetalleInfoTransaccionViewModel Create(Movimiento movimiento, PFMTransaccion transaccion, IMvxAsyncCommand? MasInformacionCommand = null
            , IMvxAsyncCommand? AplazarCompraTarjetaCommand = null)
        {
            var viewModel = new PfmParcialDetalleInfoTransaccionViewModel();
            
            // Same concept priority as the movement summary: first line plus second line, else
            // composed description, else raw concept.
            if (!string.IsNullOrEmpty(movimiento.TextoLinea1))
            {
                viewModel.Concepto = movimiento.TextoLinea1;
                if (!string.IsNullOrEmpty(movimiento.TextoLinea2))
                    viewModel.Concepto = movimiento.TextoLinea1 + "\n" + movimiento.TextoLinea2;
            } else if (!string.IsNullOrEmpty(movimiento.DescriptionComposition))
                viewModel.Concepto = movimiento.DescriptionComposition;
            else
                viewModel.Concepto = movimiento.Concepto;

            // The transaction is wrapped using the movement's currency.
            viewModel.Transaccion = new PfmTransaccionViewModel(transaccion, movimiento.Moneda);
            
            viewModel.FechaOperacion = movimiento.FechaOperacion;
        
            // The deferral command is attached only to deferrable movements that are not yet
            // financed. Financed or non-deferrable movements keep it null even if the caller
            // passed one.
            if (movimiento.Aplazable)
            {
                if (movimiento.Financiado)
                {
                    viewModel.InfoAplazado = viewModel.GetLocalizedSharedText("Aplazado");
                }
                else
                {
                    viewModel.InfoAplazado = viewModel.GetLocalizedSharedText("Aplazable");
                    viewModel.AplazarCompraTarjetaCommand = AplazarCompraTarjetaCommand;
                }
            }

            // Captions come from shared localized texts. MasInformacionCommand is assigned on
            // every path and stays null when the caller omits it.
            viewModel.MasInformacion = viewModel.GetLocalizedSharedText("MasInformacion");
            viewModel.ImporteStr = viewModel.GetLocalizedSharedText("Importe");
            viewModel.MasInformacionCommand = MasInformacionCommand;
            return viewModel;
        }
        
        
    }
}
