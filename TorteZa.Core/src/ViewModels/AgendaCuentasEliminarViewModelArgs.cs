/*
 * Carries the CuentaAgenda that AgendaCuentasEliminarDetalleViewModel forwards to
 * AgendaCuentasEliminarViewModel.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasEliminarViewModelArgs
    {
        public CuentaAgenda Cuenta { get; set; }
    }
}
