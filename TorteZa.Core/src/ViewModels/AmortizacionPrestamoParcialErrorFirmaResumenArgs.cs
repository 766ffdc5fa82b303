/*
 * Three argument types, each carrying the loan detail item. The signature and error screens are
 * reached with the first two.
 */
namespace TorteZa.Core.ViewModels;

public class AmortizacionPrestamoParcialErrorViewModelArgs : BaseViewModelArgs
{
	public AmortizacionPrestamoParcialDetalleItemViewModel DetallePrestamo { get; set; }
}

public class AmortizacionPrestamoParcialFirmaViewModelArgs : BaseViewModelArgs
{
	public AmortizacionPrestamoParcialDetalleItemViewModel DetallePrestamo { get; set; }
}
public class AmortizacionPrestamoParcialResumenViewModelArgs : BaseViewModelArgs
{
	public AmortizacionPrestamoParcialDetalleItemViewModel DetallePrestamo { get; set; }
}
