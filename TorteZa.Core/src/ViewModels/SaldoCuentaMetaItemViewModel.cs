/*
 * Holds the balances of the account behind the goals: the account identifier, its balance, the
 * part not assigned to any goal, and the total assigned to goals. Every property is nullable, so
 * an unset figure stays null rather than showing as 0. Nothing here computes any balance from the
 * others.
 */
namespace TorteZa.Core.ViewModels
{
    public class SaldoCuentaMetaItemViewModel : ParcialBaseViewModel
    {
        public SaldoCuentaMetaItemViewModel()
        {
        }

        private string? _cuentaMetasAsociada;
        public string? CuentaMetasAsociada
        {
            get { return _cuentaMetasAsociada; }
            set { SetProperty(ref _cuentaMetasAsociada, value); }
        }

        private decimal? _saldoCuentaMetasAsociada;
        public decimal? SaldoCuentaMetasAsociada
        {
            get { return _saldoCuentaMetasAsociada; }
            set { SetProperty(ref _saldoCuentaMetasAsociada, value); }
        }

        private decimal? _saldoSinAsignar;
        public decimal? SaldoSinAsignar
        {
            get { return _saldoSinAsignar; }
            set { SetProperty(ref _saldoSinAsignar, value); }
        }

        private decimal? _saldoTotalAsignadoAMetas;
        public decimal? SaldoTotalAsignadoAMetas
        {
            get { return _saldoTotalAsignadoAMetas; }
            set { SetProperty(ref _saldoTotalAsignadoAMetas, value); }
        }
    }
}
