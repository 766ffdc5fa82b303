/*
 * Drives the office-map filter screen. It builds a fresh list of filter items from a static
 * default list, listens for FilterClickedMessage to re-evaluate which commands are enabled, and
 * closes itself when filters are applied or the screen is dismissed. Initialize subscribes before
 * filling Filtros, so the items built there already publish messages that this view model
 * receives. The subscription token is kept so that ViewDestroy can release it. A further command
 * looks up a configured URL through IConfiguracionManager and opens it in the internal web view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class FiltrosOficinaViewModel : BaseViewModel
    {
        #region Variables privadas, propiedades

        /// <summary>
        /// Keeps the messenger subscription alive. Disposing it in ViewDestroy stops FilterSelected
        /// from being called after the view goes away.
        /// </summary>
        MvxSubscriptionToken _SetDefaultFiltersToken;

        ObservableCollection<FilterItemViewModel> _Filtros;
        public ObservableCollection<FilterItemViewModel> Filtros
        {
            get { return _Filtros; }
            set { SetProperty(ref _Filtros, value); }
        }

        private IMvxCommand _SetDefaultFiltersCommand;

        public IMvxCommand SetDefaultFiltersCommand
        {
            get
            {
                // Created once, on first access. Whether it can run depends on Filtros, so its
                // state is refreshed through RaiseCanExecuteChanged whenever selections change.
                _SetDefaultFiltersCommand = _SetDefaultFiltersCommand ?? new MvxCommand(() => SetDefaultFiltersExecute(), () => CanSetDefaultFiltersExecute());
                return _SetDefaultFiltersCommand;
            }
        }

        private IMvxAsyncCommand _ApplyFiltrosCommand;

        public IMvxAsyncCommand ApplyFiltrosCommand
        {
            get
            {
                _ApplyFiltrosCommand = _ApplyFiltrosCommand ?? new MvxAsyncCommand(() => ApplyFiltrosExecute(), () => CanExecuteFiltrarCommand());
                return _ApplyFiltrosCommand;
            }
        }

        private IMvxCommand _CloseCommand;

        public IMvxCommand CloseCommand
        {
            get
            {
                _CloseCommand = _CloseCommand ?? new MvxCommand(() => CloseExecute());
                return _CloseCommand;
            }
        }

        private IMvxAsyncCommand _abrirCajerosEuro6000Command;

        public IMvxAsyncCommand AbrirCajerosEuro6000Command
        {
            get
            {
                _abrirCajerosEuro6000Command = _abrirCajerosEuro6000Command ?? new MvxAsyncCommand(async () => await ExecuteAbrirCajerosEuro6000Command(),
                    () => CanExecuteAbrirCajerosEuro6000Command());
                return _abrirCajerosEuro6000Command;
            }
        }

        #endregion

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Subscribing before MapFiltrosDefecto matters. Each item built there sets
                // Seleccionado to true, which publishes a FilterClickedMessage that reaches
                // FilterSelected.
                _SetDefaultFiltersToken = _messenger.Subscribe<FilterClickedMessage>(FilterSelected);
                Filtros = MapFiltrosDefecto();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            base.ViewDestroy(viewFinishing);
            _SetDefaultFiltersToken.Dispose();
        }

        #region Execute

        /// <summary>
        /// Ignores the message content and only re-queries both commands. A message from any item
        /// published on the shared messenger triggers it.
        /// </summary>
        private void FilterSelected(FilterClickedMessage message)
        {
            SetDefaultFiltersCommand.RaiseCanExecuteChanged();
            ApplyFiltrosCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Replaces the whole collection instead of resetting each item, then refreshes both
        /// command states for the new collection.
        /// </summary>
        private async void SetDefaultFiltersExecute()
        {
            try
            {
                Filtros = MapFiltrosDefecto();
                SetDefaultFiltersCommand.RaiseCanExecuteChanged();
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        /// <summary>
        /// Enabled when at least one filter is unselected. With both defaults selected, reset stays
        /// disabled until the user clears one of them.
        /// </summary>
        private bool CanSetDefaultFiltersExecute()
        {
            return Filtros != null && Filtros.Any(f => f.Seleccionado == false);
        }

        /// <summary>
        /// Closes the screen. The chosen states remain on the FilterItemViewModel objects in
        /// Filtros.
        /// </summary>
        private async Task ApplyFiltrosExecute()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        /// <summary>
        /// Needs at least one selected filter. If both defaults are cleared, Apply is disabled;
        /// with one still selected, it is enabled.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            var filtrosList = Filtros;
            return (filtrosList != null) && (filtrosList.Where(p => p.Seleccionado == true).Count() > 0);
        }

        private async void CloseExecute()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        /// <summary>
        /// Reads a resource entry by its configuration key and navigates to its Recurso value as an
        /// internal web page with an empty title. Lookup or navigation failures are reported
        /// without navigating back.
        /// </summary>
        private async Task ExecuteAbrirCajerosEuro6000Command()
        {
            try
            {
                var configuracionManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var servicioInfo = await configuracionManager.ObtenerRecurso("Oficinas.Url.Buscador.Cajeros.Euro600");
                Navigate(string.Empty, TipoAccion.InternalWeb, servicioInfo.Recurso);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        private bool CanExecuteAbrirCajerosEuro6000Command()
        {
            return true;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Copies each default template into a new FilterItemViewModel, so toggling items on screen
        /// never changes the static defaults.
        /// </summary>
        private ObservableCollection<FilterItemViewModel> MapFiltrosDefecto()
        {
            var newFiltros = new ObservableCollection<FilterItemViewModel>();
            foreach (var f in filtrosPorDefecto)
            {
                var filtroViewModel = new FilterItemViewModel()
                {
                    Deshabilitado = f.Deshabilitado,
                    Detalle = f.Detalle,
                    Nombre = f.Nombre,
                    Seleccionado = f.Seleccionado,
                    Tipo = f.Tipo
                };

                newFiltros.Add(filtroViewModel);
            }
            return newFiltros;
        }

        #endregion

        #region Variables estáticas

        /// <summary>
        /// Templates shared by all instances of this view model. Both start selected.
        /// </summary>
        private static List<FilterItemViewModel> filtrosPorDefecto = new List<FilterItemViewModel>
        {
            new FilterItemViewModel { Deshabilitado = false, Detalle = "Sin comisión" , Nombre = "Talvotix" , Seleccionado = true, Tipo = TipoMapaCategoria.Talvotix },
            new FilterItemViewModel { Deshabilitado = false, Detalle = "Recogida de entradas" , Nombre = "Entradas" , Seleccionado = true, Tipo = TipoMapaCategoria.Entradas },
        };

        #endregion
    }
}
