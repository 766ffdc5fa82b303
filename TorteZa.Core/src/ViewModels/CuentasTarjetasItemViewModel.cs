/*
 * Holds one selectable account or card entry as bindable properties, each kept in its own backing
 * field and assigned through SetProperty from ParcialBaseViewModel. The transfer screens pass an
 * instance as the destination product, and the detail screen reads its Nombre, DisplayNumber and
 * TipoProducto to build the destination labels it shows.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class CuentasTarjetasItemViewModel : ParcialBaseViewModel
    {
        private string _Nombre;
        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        /// <summary>
        /// The detail screen masks this value, not NumCuenta, when it shows the destination number.
        /// </summary>
        private string _DisplayNumber;
        public string DisplayNumber
        {
            get { return _DisplayNumber; }
            set { SetProperty(ref _DisplayNumber, value); }
        }

        private string _NumCuenta;
        public string NumCuenta
        {
            get { return _NumCuenta; }
            set { SetProperty(ref _NumCuenta, value); }
        }

        private AmountViewModel _Saldo;
        public AmountViewModel Saldo
        {
            get { return _Saldo; }
            set { SetProperty(ref _Saldo, value); }
        }
        private string _Plastico;
        public string Plastico
        {
            get { return _Plastico; }
            set { SetProperty(ref _Plastico, value); }
        }

        private bool _Seleccionada;
        public bool Seleccionada
        {
            get { return _Seleccionada; }
            set { SetProperty(ref _Seleccionada, value); }
        }

        /// <summary>
        /// When this is TipoProducto.CUENTA the detail screen wraps Nombre in its localized
        /// destination-account template; any other value shows Nombre as it is.
        /// </summary>
        private TipoProducto _TipoProducto;
        public TipoProducto TipoProducto
        {
            get { return _TipoProducto; }
            set { SetProperty(ref _TipoProducto, value); }
        }

        private bool _EsPrepagoPropia;
        public bool EsPrepagoPropia
        {
            get { return _EsPrepagoPropia; }
            set { SetProperty(ref _EsPrepagoPropia, value); }
        }
        private string _titular;
        public string Titular { get => _titular; set => SetProperty(ref _titular, value); }
    }
}
