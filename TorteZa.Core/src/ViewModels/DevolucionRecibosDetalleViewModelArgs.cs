/*
 * Navigation arguments for the receipt-return detail screen, carrying the account chosen earlier
 * and the selected receipt on top of the BaseViewModelArgs fields.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;


public class DevolucionRecibosDetalleViewModelArgs : BaseViewModelArgs
{
    public CuentaItemViewModel CuentaSeleccionada { get; set; }
    public DevolucionRecibosItemViewModel ReciboSeleccionado { get; set; }
}
