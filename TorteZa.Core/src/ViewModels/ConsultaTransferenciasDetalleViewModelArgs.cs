/*
 * Arguments for the transfer detail screen: the selected movement view model and a
 * CuentaItemViewModel passed as CuentaMovimiento.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ConsultaTransferenciasDetalleViewModelArgs : BaseViewModelArgs
    {
        public ConsultaTransferenciasMovimientoViewModel Movimiento { get; set; }

        public CuentaItemViewModel CuentaMovimiento { get; set; }
    }
}
