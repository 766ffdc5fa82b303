/*
 * Holds bindable display state for one profiled product item, such as its number, account class,
 * alias, product type, order and visibility and operability flags. Every setter goes through
 * SetProperty, so bound views are notified when a value changes.
 */
namespace TorteZa.Core.ViewModels
{
    public class BaseParcialProductoPerfiladoItemViewModel : ParcialBaseViewModel
    {
        private bool _OcultoBuzon;
        public bool OcultoBuzon
        {
            get => _OcultoBuzon;
            set { SetProperty(ref _OcultoBuzon, value); }
        }

        private string _ClaseCuenta;
        public string ClaseCuenta
        {
            get => _ClaseCuenta;
            set { SetProperty(ref _ClaseCuenta, value); }
        }

        private string _Numero;
        public string Numero
        {
            get => _Numero;
            set { SetProperty(ref _Numero, value); }
        }

        private bool _EsConsultable;
        public bool EsConsultable
        {
            get { return _EsConsultable; }
            set { SetProperty(ref _EsConsultable, value); }
        }

        private bool _EsOperable;
        public bool EsOperable
        {
            get { return _EsOperable; }
            set { SetProperty(ref _EsOperable, value); }
        }

        private bool _Oculto;
        public bool Oculto
        {
            get { return _Oculto; }
            set { SetProperty(ref _Oculto, value); }
        }
        public string Alias { get => _Alias; set => SetProperty(ref _Alias, value); }
        private string _Alias;
        /// <summary>
        /// Nullable, so a product with no order is kept distinct from one ordered at zero.
        /// </summary>
        public int? Orden { get => _Orden; set => SetProperty(ref _Orden, value); }
        private int? _Orden;
        public string TipoProducto { get => _TipoProducto; set => SetProperty(ref _TipoProducto, value); }
        private string _TipoProducto;
    }
}
