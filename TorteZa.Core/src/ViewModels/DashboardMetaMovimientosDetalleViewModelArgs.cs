
/*
 * Carries a single goal movement together with its goal item as the navigation arguments for the
 * movement detail screen.
 */
namespace TorteZa.Core.ViewModels
{
    public class DashboardMetaMovimientosDetalleViewModelArgs : BaseViewModelArgs
    {
        public MovimientosMetaItemViewModel Movimiento { get; set; }
        public MetaItemViewModel Meta { get; set; }
    }
}
