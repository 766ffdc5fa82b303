/*
 * Bindable row for one account movement: concept text, amount as an AmountViewModel, and operation
 * date. Every setter goes through SetProperty, so the view is notified when a value changes.
 * Concepto starts empty rather than null, and the date starts at DateTime's default value.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinMovimientoViewModel : ParcialBaseViewModel
    {
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }
        private string _concepto = string.Empty;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        private AmountViewModel _importe;
        public DateTime FechaOperacion
        {
            get { return _fechaOperacion; }
            set
            {
                SetProperty(ref _fechaOperacion, value);
            }
        }
        private DateTime _fechaOperacion;


        public BeltelinMovimientoViewModel() { }
    }
    
}
