/*
 * Bindable list item for one of the user's products. The image, name, number, balance, order,
 * product type and discreet amount fields notify bound views through SetProperty. The account
 * class, card and credit flags, limit, spent amount, IBAN and loan type are plain auto-properties
 * that raise no change notification, so bound views will not see later changes to them.
 * ReordenarProductosViewModel reads these items to build its reorderable lists.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using System.Text.Json.Serialization;

namespace TorteZa.Core.ViewModels
{
    public class MisProductosListItemViewModel : ParcialBaseViewModel
    {
        string _nombreImagen;
        public string NombreImagen
        {
            get => _nombreImagen;
            set => SetProperty(ref _nombreImagen, value);
        }

        string _imagenBase64;
        public string ImagenBase64
        {
            get => _imagenBase64;
            set => SetProperty(ref _imagenBase64, value);
        }

        string _nombre;

        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        /// <summary>
        /// ReordenarProductosViewModel copies this raw value into both Numero and NumeroSinOfuscar.
        /// </summary>
        string _numeroProducto;
        public string NumeroProducto
        {
            get => _numeroProducto;
            set => SetProperty(ref _numeroProducto, value);
        }

        AmountViewModel _saldo;
        public AmountViewModel Saldo
        {
            get => _saldo;
            set => SetProperty(ref _saldo, value);
        }

        /// <summary>
        /// Sort position inside the product's category; the reorder screen copies it into
        /// ProductoSimple.Orden.
        /// </summary>
        int _Orden;
        public int Orden
        {
            get => _Orden;
            set => SetProperty(ref _Orden, value);
        }

        /// <summary>
        /// The reorder screen compares this with "Tarjetas_TARJETAS" to decide whether the number
        /// goes through DisplayCardNumberConverter.OfuscarTarjeta.
        /// </summary>
        string _tipoProducto;
        public string TipoProducto
        {
            get => _tipoProducto;
            set => SetProperty(ref _tipoProducto, value);
        }

        public string SubClaseCuenta { get; internal set; }

        /// <summary>
        /// Copied into ProductoSimple.ProductoTipo when the reorder list is built.
        /// </summary>
        public string ClaseCuenta { get; set; }

        public bool EsTarjetaCredito { get; internal set; }

        public AmountViewModel Limite { get; internal set; }

        public AmountViewModel Gastado { get; internal set; }

        public bool EsCuentaCredito { get; internal set; }

        public string Iban { get; internal set; }

        /// <summary>
        /// Paired with ImporteDiscretoVisible; both notify bindings when they change.
        /// </summary>
        string _importeDiscreto;
        public string ImporteDiscreto
        {
            get => _importeDiscreto;
            set => SetProperty(ref _importeDiscreto, value);
        }

        bool _ImporteDiscretoVisible;
        public bool ImporteDiscretoVisible
        {
            get => _ImporteDiscretoVisible;
            set => SetProperty(ref _ImporteDiscretoVisible, value);
        }

        public TipoPrestamo TipoPrestamo { get; internal set; }
    }
}
