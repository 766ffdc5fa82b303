/*
 * Display model for one loan in a list: it holds the alias, order, product name, number, balance
 * and limit amounts, visibility and operability flags, and the situation response, all set by
 * whoever builds the item.
 */
namespace TorteZa.Core.ViewModels.Prestamos.Parcial
{
	using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
	using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
	using MvvmCross.Commands;

	public class PrestamoItemViewModel : ParcialBaseViewModel
	{
		public PrestamoItemViewModel() : base(){}
		public string Alias { get; set; }
		public int? Orden { get; set; }
		/// <summary>
		/// Only code in the same assembly can assign the loan type, so it is fixed when the item is
		/// built there.
		/// </summary>
		public TipoPrestamo TipoPrestamo { get; internal set; }
		public bool EsOperable { get; set; }
		public string NombreProducto { get; set; }
		public string Numero { get; set; }
		public AmountViewModel Saldo { get; set; }

		public AmountViewModel Limite { get; set; }

		public string ClaseCuenta { get; set; }
		public string SubClaseCuenta { get; set; }
		public bool SinInformacionSaldo { get; set; }
		public bool Oculto { get; set; }

		private IMvxAsyncCommand<PrestamoItemViewModel> _VerDetallePrestamoCommand;
		/// <summary>
		/// The detail command is supplied from outside rather than built here, and SetProperty
		/// raises a change notification so a bound view picks up a command assigned after binding.
		/// </summary>
		public IMvxAsyncCommand<PrestamoItemViewModel> VerDetallePrestamoCommand { get => _VerDetallePrestamoCommand; set => SetProperty(ref _VerDetallePrestamoCommand, value); }

		public bool EsConsultable { get; set; }
		public ObtenerSituacionPrestamoResponse SituacionPrestamoResponse { get; set; }
		public string SaldoTitulo { get; set; }
	}
}
