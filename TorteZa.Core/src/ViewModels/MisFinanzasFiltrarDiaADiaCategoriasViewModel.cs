/*
 * Shows the user's top-level finance categories with their subcategories, lets the user search and
 * pick one category, and hands the pick back to the caller when the screen closes. Initialize
 * fills the list through CargarCategorias from App.Usuario.PfmInfo. That load drops the
 * subcategories named in the input arguments and any parent left with none. Each change to
 * BuscadorTexto reloads the full list and, from three characters on, narrows it through
 * FiltrarListado. Selections arrive through SeleccionarCategoriaCommand, either directly or from a
 * parent item's SubcategoriaSeleccionadaChanged event, and ConfirmarCommand can run only once
 * something is selected.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;


namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasFiltrarDiaADiaCategoriasViewModel : BaseReturnableWizardViewModel<MisFinanzasFiltrarDiaADiaCategoriasViewModelArgs, PfmCategoriaItemViewModel>
    {
        #region Attributes and properties

        List<PfmCategoriaItemViewModel> _listadoCategorias;
        /// <summary>
        /// Length of the search text after the previous change, compared with the new length to
        /// detect characters being deleted.
        /// </summary>
        int _lastTextoBusquedaLength;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        bool _buscadorVisible;
        IMvxCommand _activarBuscadorCommand;
        IMvxCommand _desactivarBuscadorCommand;
        IMvxCommand _borrarFiltroCategoriaCommand;

        string _buscadorTexto = string.Empty;
        public string BuscadorTexto
        {
            get => _buscadorTexto;
            private set
            {
                SetProperty(ref _buscadorTexto, value);

                if (BuscadorTexto == null) return;

                if (Categorias == null)
                    CargarListadoCompleto();

                // Restores the unfiltered list when the user deletes below three characters. For
                // example, going from "sup" (3) to "su" (2) gives 2 < 3 and 3 > 2, so the list
                // reloads; typing from "s" to "su" triggers nothing.
                if (BuscadorTexto.Length < 3 && _lastTextoBusquedaLength > BuscadorTexto.Length)
                    CargarListadoCompleto();

                // The list is rebuilt before filtering because FiltrarListado replaces the
                // Subcategorias of parent items in place. CargarCategorias has no await before its
                // assignments, so this call finishes rebuilding _listadoCategorias before
                // FiltrarListado reads it.
                if (BuscadorTexto.Length >= 3)
                {
                    CargarListadoCompleto();
                    FiltrarListado(BuscadorTexto);
                }

                _lastTextoBusquedaLength = BuscadorTexto.Length;
            }
        }

        public bool BuscadorVisible
        {
            get => _buscadorVisible;
            set => SetProperty(ref _buscadorVisible, value);
        }

        public IMvxCommand ActivarBuscadorCommand => _activarBuscadorCommand ?? (_activarBuscadorCommand = new MvxCommand(() => ExecuteActivarBuscadorCommand()));
        void ExecuteActivarBuscadorCommand()
        {
            BuscadorVisible = true;
        }

        public IMvxCommand DesactivarBuscadorCommand => _desactivarBuscadorCommand ?? (_desactivarBuscadorCommand = new MvxCommand(() => ExecuteDesactivarBuscadorCommand()));

        void ExecuteDesactivarBuscadorCommand()
        {
            BuscadorVisible = false;
            BuscadorTexto = string.Empty;
        }

        public IMvxCommand BorrarFiltroCategoriaCommand => _borrarFiltroCategoriaCommand ?? (_borrarFiltroCategoriaCommand = new MvxCommand(() => ExecuteBorrarFiltroCategoriaCommand()));

        void ExecuteBorrarFiltroCategoriaCommand()
        {
            BuscadorTexto = string.Empty;
        }

        IEnumerable<PfmCategoriaItemViewModel> _categorias;

        public IEnumerable<PfmCategoriaItemViewModel> Categorias
        {
            get => _categorias;
            private set
            {
                SetProperty(ref _categorias, value);
                // An empty result sets the localized "NoData" message, and a non-empty one clears
                // it.
                if (!Categorias.Any())
                    NoDataStr = GetLocalizedText("NoData");
                else
                    NoDataStr = String.Empty;
            }
        }

        PfmCategoriaItemViewModel _categoriaSeleccionada;

        public PfmCategoriaItemViewModel CategoriaSeleccionada
        {
            get => _categoriaSeleccionada;
            private set
            {
                SetProperty(ref _categoriaSeleccionada, value);
                // Re-evaluates CanExecuteConfirmarCommand so the confirm button enables once a
                // category is set.
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand<PfmCategoriaItemViewModel> _seleccionarCategoriaCommand;
        public IMvxCommand<PfmCategoriaItemViewModel> SeleccionarCategoriaCommand => _seleccionarCategoriaCommand ?? (_seleccionarCategoriaCommand = new MvxCommand<PfmCategoriaItemViewModel>((PfmCategoriaItemViewModel categoria) => ExecuteSeleccionarCategoriaCommand(categoria)));

        void ExecuteSeleccionarCategoriaCommand(PfmCategoriaItemViewModel categoria)
        {
            if (categoria is null)
                return;

            // Clears the flag on the previous item so only one category shows as selected;
            // choosing the same item again leaves it flagged.
            if (CategoriaSeleccionada != null && CategoriaSeleccionada != categoria)
                CategoriaSeleccionada.EstaSeleccionado = false;

            CategoriaSeleccionada = categoria;
            CategoriaSeleccionada.EstaSeleccionado = true;

            ConfirmarCommand.RaiseCanExecuteChanged();
        }

        IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(), CanExecuteConfirmarCommand));

        /// <summary>
        /// Closes the screen with the chosen category as the navigation result; any failure goes to
        /// HandleTalvotixError.
        /// </summary>
        async Task ExecuteConfirmarCommand()
        {
            try
            {
                await _navigationService.Close(this, CategoriaSeleccionada); // Se pasa la categoria seleccionada al CLOSE
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, nombreOperacion: "Client Operation");
            }
        }

        bool CanExecuteConfirmarCommand()
        {
            return CategoriaSeleccionada != null;
        }

        IMvxAsyncCommand _closeCommand;
        /// <summary>
        /// Closes without a result, unlike ConfirmarCommand.
        /// </summary>
        public IMvxAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new MvxAsyncCommand(async () => await CloseExecute()));

        private async Task CloseExecute()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, nombreOperacion: "Client Operation");
            }
        }

        /// <summary>
        /// Matching is case-insensitive substring search. A parent whose own name matches is kept
        /// with all its subcategories. Otherwise the parent is kept only if some subcategories
        /// match; its Subcategorias are then cut down to those matches and it is flagged
        /// EstaSeleccionado. For example, filter "luz" on parent "Hogar" with "Luz" and "Agua"
        /// keeps "Hogar" with only "Luz".
        /// </summary>
        void FiltrarListado(string filtro)
        {
            List<PfmCategoriaItemViewModel> listaFiltrada = new List<PfmCategoriaItemViewModel>();

            foreach (var item in _listadoCategorias)
            {
                if (item.Nombre.ToLower().Contains(filtro.ToLower()))
                    listaFiltrada.Add(item);
                else
                {
                    List<PfmCategoriaItemViewModel> subcategorias = item.Subcategorias.Where(x => x.Nombre.ToLower().Contains(filtro.ToLower())).ToList();

                    if (subcategorias != null && subcategorias.Any())
                    {
                        item.Subcategorias = new(subcategorias);
                        item.EstaSeleccionado = true;
                        listaFiltrada.Add(item);
                    }
                }
            }

            Categorias = new ObservableCollection<PfmCategoriaItemViewModel>(listaFiltrada);

        }

        /// <summary>
        /// Starts CargarCategorias and discards the returned task; errors are handled inside
        /// CargarCategorias itself.
        /// </summary>
        void CargarListadoCompleto()
        {
            _ = CargarCategorias();
        }



        #endregion

        #region Constructors
        public MisFinanzasFiltrarDiaADiaCategoriasViewModel() : base() { }
        #endregion

        #region Lifecycle

        public override void Prepare(MisFinanzasFiltrarDiaADiaCategoriasViewModelArgs parameters)
        {
            base.Prepare(parameters);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is reset in the finally block, so it clears even when loading fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await CargarCategorias();
                // The search box starts hidden after the first load.
                BuscadorVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Rebuilds _listadoCategorias from scratch with new item view models, which also undoes
        /// any earlier filtering. Only categories with no IdCategoriaPadre become top-level items.
        /// </summary>
        async Task CargarCategorias()
        {
            try
            {
                _listadoCategorias = new List<PfmCategoriaItemViewModel>();

                foreach (var catPadre in App.Usuario.PfmInfo.Categorias.Where(x => x.IdCategoriaPadre == null).ToList())
                {
                    var catPadreVM = new PfmCategoriaItemViewModel(catPadre);
                    _listadoCategorias.Add(catPadreVM);
                    // Forwards a subcategory picked inside a parent item to the same selection
                    // logic used for direct taps.
                    catPadreVM.SubcategoriaSeleccionadaChanged += (object sender, PfmCategoriaItemViewModel subcategoria) =>
                    {
                        SeleccionarCategoriaCommand.Execute(subcategoria);
                    };
                }
               
                //omitir categorias repetidas
                if (InputParameter?.OmitirCategoriasRepetidas != null && InputParameter.OmitirCategoriasRepetidas.Any())
                {
                    foreach (var categoriaOmitir in InputParameter.OmitirCategoriasRepetidas)
                    {
                        // Each category to omit is located under its parent by matching
                        // CategoriaPadre.Id, and then removed from that parent's Subcategorias by
                        // Id.
                        PfmCategoriaItemViewModel padreCategoriaOmitir = _listadoCategorias.FirstOrDefault(cat => categoriaOmitir.CategoriaPadre.Id == cat.Id);

                        if (padreCategoriaOmitir != null)
                        {
                            PfmCategoriaItemViewModel subcatModelo = padreCategoriaOmitir.Subcategorias.FirstOrDefault(x => x.Id == categoriaOmitir.Id);
                            padreCategoriaOmitir.Subcategorias.Remove(subcatModelo);
                        }

                    }
                }

                //Eliminar categorias sin subcategorias
                List<PfmCategoriaItemViewModel> removeCats = new List<PfmCategoriaItemViewModel>();
                // Parents are collected first and removed in a second loop, because removing items
                // from a List while enumerating it with foreach throws.
                foreach (var cat in _listadoCategorias)
                {
                    if (!cat.Subcategorias.Any())
                        removeCats.Add(cat);
                }
                foreach (var removeCat in removeCats)
                    _listadoCategorias.Remove(removeCat);

                // Exposes the same list instance that later filtering and reloading read from.
                Categorias = _listadoCategorias;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, nombreOperacion: "Client Operation");
            }
        }

    
        #endregion
        /// <summary>
        /// Tags this screen for analytics under the "mis finanzas / pantalla principal / filtrar
        /// categoria" subsections.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "pantalla principal", "filtrar categoria")
                .Build();
        }
    }
}
