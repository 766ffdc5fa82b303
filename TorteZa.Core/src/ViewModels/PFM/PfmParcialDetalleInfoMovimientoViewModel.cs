/*
 * Read-only summary of one movement for the detail screen: amount with currency, operation date
 * and time, a concept text and a deferral label. Create fills it from a Movimiento, and the date
 * and time strings are computed on read from FechaOperacion.
 */
using TorteZa.Core.Models;

using System;

namespace TorteZa.Core.ViewModels.PFM
{
    public class PfmParcialDetalleInfoMovimientoViewModel:ParcialBaseViewModel
    {
        /// <summary>
        /// Placeholder date that stays until Create assigns the movement's date.
        /// </summary>
        private DateTime _fechaOperacion = new(2000,1,1);

        private string _concepto;

        private AmountViewModel? _importe;

        private string _fechaOperacionAsString;
        private string _Hora;
        private string _HoraLabel;

        private string _infoAplazado;

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }

        public AmountViewModel? Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public DateTime FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                // The two date strings have no fields of their own, so a real change of date must
                // announce them to refresh their bindings.
                if (SetProperty(ref _fechaOperacion, value))
                {
                    RaisePropertyChanged(nameof(FechaOperacionAsString));
                    RaisePropertyChanged(nameof(Hora));
                }
            }
        }

        /// <summary>
        /// Both derived strings use the base class's format provider, so month names and layout
        /// follow its culture.
        /// </summary>
        public string FechaOperacionAsString
        {
            get { return  FechaOperacion.ToString("dd/MMM/yyyy", _formatProvider); }
            
        }

        public string Hora
        {
            get { return  FechaOperacion.ToString("HH:mm", _formatProvider); }
            
        }

        public string HoraLabel
        {
            get { return  _HoraLabel; }
            set { SetProperty(ref _HoraLabel, value); }
        }

        public string InfoAplazado
        {
            get { return _infoAplazado; }
            set
            {
                SetProperty(ref _infoAplazado, value);
            }
        }

        public static PfmParcialDetalleInfoMovimientoViewModel Create(Movimiento movimiento)
        {
            var viewModel = new PfmParcialDetalleInfoMovimientoViewModel();

            viewModel.Importe = new AmountViewModel(movimiento.Importe, movimiento.Moneda);
            viewModel.FechaOperacion = movimiento.FechaOperacion;            
            
            // Concept priority is the first text line, joined to the second by a newline when the
            // second exists ("A" and "B" give "A", newline, "B"). Otherwise the composed
            // description is used, and otherwise the raw concept.
            if (!string.IsNullOrEmpty(movimiento.TextoLinea1))
            {
                viewModel.Concepto = movimiento.TextoLinea1;
                if (!string.IsNullOrEmpty(movimiento.TextoLinea2))
                    viewModel.Concepto = movimiento.TextoLinea1 + "\n" + movimiento.TextoLinea2;
            } else if (!string.IsNullOrEmpty(movimiento.DescriptionComposition))
                viewModel.Concepto = movimiento.DescriptionComposition;
            else
                viewModel.Concepto = movimiento.Concepto;
            
            // InfoAplazado stays null unless the movement is deferrable. In that case financed
            // movements get the localized "deferred" text and the rest the "deferrable" one.
            if (movimiento.Aplazable)
            {
                if (movimiento.Financiado)
                {
                    viewModel.InfoAplazado = viewModel.GetLocalizedSharedText("Aplazado");
                }
                else
                {
                    viewModel.InfoAplazado = viewModel.GetLocalizedSharedText("Aplazable");
                }
            }
            
            return viewModel;
        }
    }
}
