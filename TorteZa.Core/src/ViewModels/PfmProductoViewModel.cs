/*
 * Presents one personal-finance product, a card or an account, as a bindable row with a name, a
 * masked number, a balance and a selection flag. Three factories build it from different sources,
 * each pairing the PFMProducto with a richer model, masking the number to its last four characters
 * and marking the row selected unless the product is disabled. Setting Saldo recomputes
 * SaldoAsString, whose setter is private, so the two stay consistent.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;
namespace TorteZa.Core.ViewModels
{
    public class PfmProductoViewModel : ParcialBaseViewModel
    {
        private string _nombreProducto;
        private string _numeroCuenta;
        /// <summary>
        /// Rows default to the account type until a factory or caller sets it.
        /// </summary>
        private PfmProductoViewModel.TipoPfmProducto _tipoProducto = PfmProductoViewModel.TipoPfmProducto.Cuenta;
        private AmountViewModel _saldo;
        private string _saldoAsString;
        private bool _seleccionado;
        /// <summary>
        /// Empty until set; only CreateFrom fills it, from the product's bank id.
        /// </summary>
        private string _imagenKeyBanco = string.Empty;

        public string NombreProducto
        {
            get => this._nombreProducto;
            set => this.SetProperty<string>(ref this._nombreProducto, value, nameof(NombreProducto));
        }

        public string NumeroCuenta
        {
            get => this._numeroCuenta;
            set => this.SetProperty<string>(ref this._numeroCuenta, value, nameof(NumeroCuenta));
        }

        public PfmProductoViewModel.TipoPfmProducto TipoProducto
        {
            get => this._tipoProducto;
            set => this.SetProperty<PfmProductoViewModel.TipoPfmProducto>(ref this._tipoProducto, value, nameof(TipoProducto));
        }

        public AmountViewModel Saldo
        {
            get => this._saldo;
            set
            {
                // SetProperty returns false when the value is unchanged, so the display string is
                // rebuilt only on a real change.
                if (!this.SetProperty<AmountViewModel>(ref this._saldo, value, nameof(Saldo)))
                    return;
                this.UpdateSaldoAsString();
            }
        }

        private void UpdateSaldoAsString()
        {
            if (this.Saldo == null)
            {
                this.SaldoAsString = (string)null;
            }
            else
            {
                // The amount is written directly before the currency with no separator between
                // them.
                this.SaldoAsString = $"{this.Saldo.AmountValue}{this.Saldo.Currency}";
            }
        }

        public string SaldoAsString
        {
            get => this._saldoAsString;
            private set => this.SetProperty<string>(ref this._saldoAsString, value, nameof(SaldoAsString));
        }

        public bool Seleccionado
        {
            get => this._seleccionado;
            set => this.SetProperty<bool>(ref this._seleccionado, value, nameof(Seleccionado));
        }

        public string ImagenKeyBanco
        {
            get => this._imagenKeyBanco;
            set => this.SetProperty<string>(ref this._imagenKeyBanco, value, nameof(ImagenKeyBanco));
        }

        public PFMProducto PfmProducto { get; set; }

        public static PfmProductoViewModel CreateTarjetaFrom(
            PFMProducto producto,
            TarjetaManagerModel productViewModel)
        {
            // Card balances are always labelled with €, whatever the card's data; Numero needs at
            // least four characters or Substring throws, and a number ending in 4321 shows as
            // *4321.
            return new PfmProductoViewModel()
            {
                TipoProducto = PfmProductoViewModel.TipoPfmProducto.Tarjeta,
                NombreProducto = productViewModel.Alias,
                NumeroCuenta = "*" + productViewModel.Numero.Substring(productViewModel.Numero.Length - 4),
                Saldo = new AmountViewModel(Convert.ToDouble((object)productViewModel.Saldo), "€"),
                Seleccionado = !producto.Deshabilitado,
                PfmProducto = producto
            };
        }

        public static PfmProductoViewModel CreateCuentaFrom(
            PFMProducto producto,
            CuentaManagerModel cuentaManagerModel)
        {
            // Unlike the card factory, the account's own currency symbol labels the balance.
            return new PfmProductoViewModel()
            {
                TipoProducto = PfmProductoViewModel.TipoPfmProducto.Cuenta,
                NombreProducto = cuentaManagerModel.Alias,
                NumeroCuenta = "*" + cuentaManagerModel.Numero.Substring(cuentaManagerModel.Numero.Length - 4),
                Saldo = new AmountViewModel(Convert.ToDouble(cuentaManagerModel.SaldoCapital), cuentaManagerModel.SimboloMoneda),
                Seleccionado = !producto.Deshabilitado,
                PfmProducto = producto
            };
        }

        public static PfmProductoViewModel CreateFrom(
            PFMProducto pfmProductoSimplificadoProductoPosicion,
            OldProductoPosicion productoCompletoPfm)
        {
            // The type comes from the category through ConvertFrom, so an unsupported category
            // makes this factory throw; this is the only factory that sets the bank image key.
            return new PfmProductoViewModel()
            {
                TipoProducto = PfmProductoViewModel.ConvertFrom(productoCompletoPfm.Categoria),
                NombreProducto = productoCompletoPfm.Nombre,
                NumeroCuenta = "*" + productoCompletoPfm.NumProducto.Substring(productoCompletoPfm.NumProducto.Length - 4),
                Saldo = new AmountViewModel(productoCompletoPfm.Balance, productoCompletoPfm.Moneda),
                Seleccionado = !pfmProductoSimplificadoProductoPosicion.Deshabilitado,
                PfmProducto = pfmProductoSimplificadoProductoPosicion,
                ImagenKeyBanco = productoCompletoPfm.BancoId
            };
        }

        private static PfmProductoViewModel.TipoPfmProducto ConvertFrom(string tipo)
        {
            // CUENTAS and CREDITOS both map to Cuenta; matching is exact and case-sensitive, so
            // any other value, including lowercase text or null, throws ArgumentException.
            return tipo switch
            {
                "CUENTAS" => PfmProductoViewModel.TipoPfmProducto.Cuenta,
                "CREDITOS" => PfmProductoViewModel.TipoPfmProducto.Cuenta,
                "TARJETAS" => PfmProductoViewModel.TipoPfmProducto.Tarjeta,
                _ => throw new ArgumentException("Tipo de producto " + tipo + " no soportado"),
            };
        }

        public enum TipoPfmProducto
        {
            Tarjeta,
            Cuenta,
        }
    }
}
