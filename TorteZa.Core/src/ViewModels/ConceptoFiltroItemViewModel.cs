using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// One concept in the account filter's concept picker; the picker sets the command and keeps
	/// Seleccionado in step across the list.
	/// </summary>
	public class ConceptoFiltroItemViewModel : ParcialBaseViewModel
	{
		private bool _seleccionado;

		public string Id { get; set; }

		public string Descripcion { get; set; }

		public bool Seleccionado
		{
			get => _seleccionado;
			set => SetProperty(ref _seleccionado, value);
		}

		public IMvxCommand<ConceptoFiltroItemViewModel> SeleccionarCommand { get; set; }
	}
}
