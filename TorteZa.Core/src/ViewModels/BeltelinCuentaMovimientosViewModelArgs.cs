/*
 * Navigation argument that carries the selected account into the account movements view model.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinCuentaMovimientosViewModelArgs
    {
        public TorteZa.Core.JaltatixManagers.CuentaManagerModel CuentaSeleccionada { get; set; }
    }
}
