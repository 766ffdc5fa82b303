/*
 * Lets the user turn a single "Favoritos" filter on or off and returns the chosen filters when the
 * screen closes. On Initialize, if the incoming arguments hold filters, the toggle is switched on
 * when one of them has the "Favoritos" key. SeleccionarFavoritoCommand flips the toggle, and every
 * change makes the apply and reset commands re-check whether they can run. ApplyFiltrosCommand
 * builds a new collection, with one "Favoritos" entry if the toggle is on or empty otherwise, and
 * closes the screen with it. SetDefaultFiltersCommand only clears the toggle and leaves the screen
 * open.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class AsiDeFacilFiltrosViewModel : BaseReturnableWizardViewModel<AsiDeFacilFiltrosViewModelArgs, ObservableCollection<KeyValueString>>
    {
        /// <summary>
        /// Rebuilt on every apply. It is the collection handed back as the navigation result when
        /// the screen closes.
        /// </summary>
        ObservableCollection<KeyValueString> _filtrosAplicados;

        private bool _favoritoSeleccionado;

        private IMvxCommand _seleccionarFavoritoCommand;
        private IMvxCommand _ApplyFiltrosCommand;
        private IMvxCommand _SetDefaultFiltersCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        public AsiDeFacilFiltrosViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // Textos
                Title = GetLocalizedText("Title");

                // Filtros
                if (InputParameter.Filtros != null)
                {
                    // Runs only when Filtros is non-null, because ActualizarFiltros loops over it
                    // without its own null check.
                    ActualizarFiltros();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        //Sustitulle los filtros aplicados en la pantalla inicial
        void ActualizarFiltros()
        {
            // Only a "Favoritos" key changes state here. Other keys are ignored, and this loop
            // never turns the toggle off.
            foreach (var filtro in InputParameter.Filtros)
            {
                if (filtro.Key == "Favoritos")
                {
                    FavoritoSeleccionado = true;
                }
            }

            ApplyFiltrosCommand.RaiseCanExecuteChanged();
        }

        private void InicializarFiltros()
        {
            FavoritoSeleccionado = false;
        }

        #region Propiedades

        public bool FavoritoSeleccionado
        {
            get => _favoritoSeleccionado;
            set
            {
                SetProperty(ref _favoritoSeleccionado, value);
                // Both commands are told to re-check on every assignment, even when SetProperty
                // finds the value unchanged.
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
                SetDefaultFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion Propiedades

        #region Commands

        public IMvxCommand SeleccionarFavoritoCommand => _seleccionarFavoritoCommand ?? (_seleccionarFavoritoCommand = new MvxCommand(() => ExecuteSeleccionarFavoritoCommand()));

        private void ExecuteSeleccionarFavoritoCommand()
        {
            FavoritoSeleccionado = !FavoritoSeleccionado;
        }

        public IMvxCommand ApplyFiltrosCommand => _ApplyFiltrosCommand ?? (_ApplyFiltrosCommand = new MvxCommand(() => ApplyFiltrosExecute(), () => CanApplyFilterExecute()));

        private async void ApplyFiltrosExecute()
        {
            try
            {
                // A new collection on each run means a collection returned by an earlier close is
                // never changed afterwards.
                _filtrosAplicados = new ObservableCollection<KeyValueString>();

                //Se añaden los filtros aplicados
                if (FavoritoSeleccionado)
                {
                    _filtrosAplicados.Add(new()
                    {
                        Key = "Favoritos",
                        Value = $"Favoritos"
                    });
                }

                // Closes the screen and returns the collection. When the toggle is off, the
                // collection is empty, and the list screen treats that as clearing all filters.
                await _navigationService.Close<ObservableCollection<KeyValueString>>(this, _filtrosAplicados);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Always true, so the RaiseCanExecuteChanged calls never disable the apply button.
        /// </summary>
        private bool CanApplyFilterExecute()
        {
            return true;
        }

        public IMvxCommand SetDefaultFiltersCommand => _SetDefaultFiltersCommand ?? (_SetDefaultFiltersCommand = new MvxCommand(() => SetDefaultFiltersExecute()));

        private async void SetDefaultFiltersExecute()
        {
            try
            {
                // Clears only the toggle. Nothing is returned until ApplyFiltrosCommand closes the
                // screen.
                InicializarFiltros();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        #endregion Commands
    }
}
