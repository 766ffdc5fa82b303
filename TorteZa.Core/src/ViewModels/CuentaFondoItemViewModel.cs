/*
 * Bindable row for a fund account in a product list. One constructor fills it from a
 * PosicionGlobalCuentaFondosPerfiladaDto: it copies identity and state fields, turns the balance
 * and limit into euro AmountViewModel values, and fixes the flags the DTO does not drive. The view
 * binds to the notifying properties and hands the row to VerDetalleProductoCommand.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class CuentaFondoItemViewModel:BaseParcialProductoPerfiladoItemViewModel
    {
        string _NombreProducto;
        private AmountViewModel saldo;
        private AmountViewModel limite;
        private string subClaseCuenta;
        private bool sinInformacionSaldo;
        private bool isSelected;
        IMvxAsyncCommand<CuentaFondoItemViewModel> _verDetalleProductoCommand;

        /// <summary>
        /// Leaves every property at its default (null or false), for callers that fill the row
        /// themselves.
        /// </summary>
        public CuentaFondoItemViewModel(){}

        public CuentaFondoItemViewModel(PosicionGlobalCuentaFondosPerfiladaDto producto)
        {
            Alias=producto.Alias;
            EsOperable=producto.EsOperable;
            // Consultable, hidden and selected start false whatever the DTO holds; of these flags
            // only EsOperable comes from it.
            EsConsultable=false;
            Limite=new AmountViewModel(Convert.ToDouble(producto.Limite),"€");
            Numero=producto.Numero;
            Oculto=false;
            Orden=producto.Orden;
            Saldo=new AmountViewModel(Convert.ToDouble(producto.Saldo),"€");
            SubClaseCuenta=producto.SubClaseCuenta;
            ClaseCuenta=producto.ClaseCuenta;
            SinInformacionSaldo=producto.SinInformacionSaldo;
            IsSelected=false;
            // A fixed product type, so every row built from a DTO is marked as a funds product.
            TipoProducto="Inversion_FONDOS";
            NombreProducto=producto.NombreProducto;
        }

        #region Properties

        public string NombreProducto{get {return _NombreProducto;}set {SetProperty(ref _NombreProducto,value);}}
        public AmountViewModel Saldo{get { return saldo; }set { SetProperty(ref saldo,value); }}
        public AmountViewModel Limite{get { return limite; }set { SetProperty(ref limite,value); }}
        public string SubClaseCuenta{get { return subClaseCuenta; }set { SetProperty(ref subClaseCuenta,value); }}
        public bool SinInformacionSaldo{get { return sinInformacionSaldo; }set { SetProperty(ref sinInformacionSaldo,value); }}
        public bool IsSelected{get { return isSelected; }set { SetProperty(ref isSelected,value); }}
        public IMvxAsyncCommand<CuentaFondoItemViewModel>VerDetalleProductoCommand{get { return _verDetalleProductoCommand; }set { SetProperty(ref _verDetalleProductoCommand,value); }}
        #endregion
    }
}
