// Archivo: TorteZa.Core/ViewModels/Movimientos/DetalleMovimientoRedondeoItemViewModel.cs

using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Archivo que representa un único ítem de redondeo de un movimiento. Contiene detalles sobre el origen del redondeo, los importes y la operación.
    /// </summary>
    public class DetalleMovimientoRedondeoItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Each value is kept both as a display string and, for amounts, as an AmountViewModel. The
        /// two are set separately and nothing here keeps them in step.
        /// </summary>
        private string _Nombre;
        /// <summary>
        /// Nombre de la operación o producto asociado al redondeo.
        /// </summary>
        public string Nombre
        {
            get { return _Nombre; }
            set
            {
                // SetProperty raises PropertyChanged only when the new value differs from the
                // stored one, so assigning the same name again does not refresh bindings.
                SetProperty(ref _Nombre, value);
            }
        }

        private string _ImporteOriginalStr;
        /// <summary>
        /// Representación en cadena del importe original de la operación.
        /// </summary>
        public string ImporteOriginalStr
        {
            get { return _ImporteOriginalStr; }
            set
            {
                SetProperty(ref _ImporteOriginalStr, value);
            }
        }

        private AmountViewModel _ImporteOriginal;
        /// <summary>
        /// ViewModel para mostrar el importe original de la operación.
        /// </summary>
        public AmountViewModel ImporteOriginal
        {
            get { return _ImporteOriginal; }
            set
            {
                SetProperty(ref _ImporteOriginal, value);
            }
        }

        private string _ImporteRedondeoStr;
        /// <summary>
        /// Representación en cadena del importe del redondeo.
        /// </summary>
        public string ImporteRedondeoStr
        {
            get { return _ImporteRedondeoStr; }
            set
            {
                SetProperty(ref _ImporteRedondeoStr, value);
            }
        }

        private AmountViewModel _ImporteRedondeo;
        /// <summary>
        /// ViewModel para mostrar el importe del redondeo.
        /// </summary>
        public AmountViewModel ImporteRedondeo
        {
            get { return _ImporteRedondeo; }
            set
            {
                SetProperty(ref _ImporteRedondeo, value);
            }
        }

        private string _FactorRedondeoStr;
        /// <summary>
        /// Representación en cadena del factor de redondeo aplicado.
        /// </summary>
        public string FactorRedondeoStr
        {
            get { return _FactorRedondeoStr; }
            set
            {
                SetProperty(ref _FactorRedondeoStr, value);
            }
        }

        /// <summary>
        /// The rounding factor is held as a string. It is shown as given, and no arithmetic is done
        /// on it in this class.
        /// </summary>
        private string _FactorRedondeo;
        /// <summary>
        /// El factor de redondeo aplicado a la operación.
        /// </summary>
        public string FactorRedondeo
        {
            get { return _FactorRedondeo; }
            set
            {
                SetProperty(ref _FactorRedondeo, value);
            }
        }

        private string _ImporteTraspasadoStr;
        /// <summary>
        /// Representación en cadena del importe traspasado.
        /// </summary>
        public string ImporteTraspasadoStr
        {
            get { return _ImporteTraspasadoStr; }
            set
            {
                SetProperty(ref _ImporteTraspasadoStr, value);
            }
        }

        /// <summary>
        /// This class never derives the transferred amount from the original and rounding amounts.
        /// Whoever fills the item must supply all three.
        /// </summary>
        private AmountViewModel _ImporteTraspasado;
        /// <summary>
        /// ViewModel para mostrar el importe traspasado.
        /// </summary>
        public AmountViewModel ImporteTraspasado
        {
            get { return _ImporteTraspasado; }
            set
            {
                SetProperty(ref _ImporteTraspasado, value);
            }
        }

        private string _FechaOperacionStr;
        /// <summary>
        /// Representación en cadena de la fecha de la operación de redondeo.
        /// </summary>
        public string FechaOperacionStr
        {
            get { return _FechaOperacionStr; }
            set
            {
                SetProperty(ref _FechaOperacionStr, value);
            }
        }

        /// <summary>
        /// The operation date is a plain string, so nothing here parses it or applies culture
        /// formatting.
        /// </summary>
        private string _FechaOperacion;
        /// <summary>
        /// La fecha en que se realizó la operación de redondeo.
        /// </summary>
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set
            {
                SetProperty(ref _FechaOperacion, value);
            }
        }
    }
}
