/*
 * Arguments for the transfer detail screen: the account and the movement whose detail is loaded,
 * on top of the shared base arguments.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class ConsultaTransferenciasDetalleViewModelArgs : TalvotixBaseViewModelArgs
    {
        public ProductoFinancieroPosicionGlobal CuentaMovimiento { get; set; }
        public MovimientoProductoPosicionGlobal Movimiento { get; set; }
    }
}
