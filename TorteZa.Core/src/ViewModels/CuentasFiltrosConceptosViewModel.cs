/*
 * Lets the user pick one concept from the list passed in the arguments and returns its Id to the
 * caller. CargarConceptos builds one item per key/value pair, marks the item whose description
 * matches the preselected description, and wires every item to SeleccionarConceptoCommand.
 * Choosing a concept clears every item in the full list before marking the new one. Confirmar is
 * enabled once a concept is chosen and closes with its Id, while Close returns no result.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Commands;
using TorteZa.Core.Models;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class CuentasFiltrosConceptosViewModel : BaseReturnableWizardViewModel<CuentasFiltrosConceptosViewModelArgs, string>
	{
		#region Variables
		/// <summary>
		/// Full unfiltered list. Conceptos may hold a filtered copy, but selection and filtering
		/// always work on this one, so hidden items are cleared too.
		/// </summary>
		private ObservableCollection<ConceptoFiltroItemViewModel> _listadoConceptos;

		private ObservableCollection<ConceptoFiltroItemViewModel> _conceptos;
		private ConceptoFiltroItemViewModel _conceptoseleccionado;

		private IMvxCommand<ConceptoFiltroItemViewModel> _seleccionarConceptoCommand;
		private IMvxAsyncCommand _confirmarCommand;
		private IMvxAsyncCommand _closeCommand;

		private string _buscadorTexto = string.Empty;
		#endregion

		#region Constructor

		public CuentasFiltrosConceptosViewModel() { }

        public override void Prepare(CuentasFiltrosConceptosViewModelArgs parameters)
        {
            base.Prepare(parameters);
        }
        #endregion

        public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;

				Title = GetLocalizedText("Title");

				CargarConceptos();

				//Esperamos un poquito para que de tiempo
				await Task.Delay(1000);

			}
			catch (Exception ex)
			{
                await HandleTalvotixError(ex, true);
			}
			finally
			{
				IsBusy = false;
			}

		}

		private void CargarConceptos()
		{
			ObservableCollection<ConceptoFiltroItemViewModel> _listadoItems = new ObservableCollection<ConceptoFiltroItemViewModel>();
			foreach (KeyValueString obj in InputParameter.Conceptos)
			{
				ConceptoFiltroItemViewModel _item = new ConceptoFiltroItemViewModel()
				{
					Id = obj.Key,
					Descripcion = obj.Value,
					Seleccionado = obj.Value == InputParameter.DescripcionConceptoSeleccionado,
					SeleccionarCommand = SeleccionarConceptoCommand
				};
				_listadoItems.Add(_item);
			}

			// Both fields start out pointing at the same collection. The preselected item is only
			// flagged, not assigned to Conceptoseleccionado, so Confirmar stays disabled until the
			// user taps an item.
			Conceptos = _listadoConceptos = _listadoItems;
		}

		#region Propiedades

		protected override bool IsNonReturnableCheckpoint => false;

		public override bool UsarAspaParaCancelar { get => true; }

		public string BuscadorTexto
		{
			get => _buscadorTexto;
			// Every change re-runs the filter.
			private set
			{
				SetProperty(ref _buscadorTexto, value);

				FiltrarListado(BuscadorTexto);
			}
		}

		public ObservableCollection<ConceptoFiltroItemViewModel> Conceptos
		{
			get => _conceptos;
			set => SetProperty(ref _conceptos, value);
		}

		public ConceptoFiltroItemViewModel Conceptoseleccionado
		{
			get => _conceptoseleccionado;
			private set
			{
				SetProperty(ref _conceptoseleccionado, value);
				ConfirmarCommand.RaiseCanExecuteChanged();
			}
		}
		#endregion

		#region Commands
		public IMvxCommand<ConceptoFiltroItemViewModel> SeleccionarConceptoCommand => _seleccionarConceptoCommand ??= new MvxCommand<ConceptoFiltroItemViewModel>(Concepto => ExecuteSeleccionarConceptoCommand(Concepto));

		private void ExecuteSeleccionarConceptoCommand(ConceptoFiltroItemViewModel Concepto)
		{
			// Tapping the concept that is already selected does nothing.
			if (Conceptoseleccionado == Concepto) return;
			foreach (ConceptoFiltroItemViewModel item in _listadoConceptos)
			{
				item.Seleccionado = false;
			}
			Concepto.Seleccionado = true;
			Conceptoseleccionado = Concepto;
		}

		public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??= new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand());

        private async Task ExecuteConfirmarCommand()
		{
			try
			{
				// The chosen concept's Id is the string result returned to the caller.
				await _navigationService.Close(this, Conceptoseleccionado.Id);
			}
			catch (Exception ex)
			{
                await HandleTalvotixError(ex);
			}
		}

		private bool CanExecuteConfirmarCommand()
		{
			return Conceptoseleccionado != null;
		}

		public IMvxAsyncCommand CloseCommand => _closeCommand ??= new MvxAsyncCommand(async () => await CloseExecute());

        private async Task CloseExecute()
		{
			try
			{
				await _navigationService.Close(this);
			}
			catch (Exception ex)
			{
                await HandleTalvotixError(ex);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Case-insensitive substring match against the full list; an empty filter keeps every
		/// item, and "agua" matches "Recibo AGUA".
		/// </summary>
		private void FiltrarListado(string filtro)
		{
            Conceptos = new ObservableCollection<ConceptoFiltroItemViewModel>(
                _listadoConceptos
                    .Where(concepto =>
                        concepto.Descripcion.ToLower().Contains(filtro.ToLower())
            ));
        }
        #endregion
    }
}
