/*
 * Report settings for personal finances. They hold a selected periodicity, or a flag with start
 * and end dates for a date range, plus the accounts and cards to include.
 * ConfirmarCanExecuteChanged is the accompanying hook for confirmation state.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels.MisFinanzas
{
    public interface IMisFinanzasConfiguracionInformes
    {
        TipoPeriodicidad PeriodicidadSeleccionada { get; set; }
        bool PeriodicidadRangoFechasSeleccionada { get; set; }
        DateTime RangoFechaInicio { get; set; }
        DateTime RangoFechaFin { get; set; }
        IList<PfmProductoViewModel> Cuentas { get; set; }
        IList<PfmProductoViewModel> Tarjetas { get; set; }

        void ConfirmarCanExecuteChanged();
    }
}
