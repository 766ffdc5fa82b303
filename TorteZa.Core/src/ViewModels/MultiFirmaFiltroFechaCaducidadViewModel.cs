/*
 * Offers a searchable multi-select over the option strings in FechasCaducidad and returns the
 * checked ones as this wizard step's result. Initialize turns each string into a
 * MultiFirmaFiltroListadoItemViewModel, checks the strings that also appear in
 * FechasSeleccionadas, and stores the list in _fechasCaducidadIniciales. SearchText rebuilds
 * FechasCaducidad as a filtered subset of those same item objects, so a check made while filtering
 * carries over to the full list. Per-item toggling and the select-all command work on the visible
 * list. Continuing closes with the checked strings from the full list, while closing or going back
 * returns null.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the date filter step. FechasSeleccionadas entries are matched against
    /// FechasCaducidad with List.Contains, so a string is pre-checked only when it is exactly
    /// equal.
    /// </summary>
    public class MultiFirmaFiltroFechaCaducidadViewModelArgs
    {
        /// <summary>
        /// Every option shown. If this is null, Initialize throws inside its try and ends up in
        /// HandleTalvotixError.
        /// </summary>
        public List<string> FechasCaducidad
        {
            get; set;
        }
        /// <summary>
        /// Options to pre-check. A null value means nothing starts checked.
        /// </summary>
        public List<string> FechasSeleccionadas
        {
            get; set;
        }
    }
    
    /// <summary>
    /// Wizard step that takes the date filter arguments as input and produces the checked strings
    /// as a List&lt;string&gt; result.
    /// </summary>
    public class MultiFirmaFiltroFechaCaducidadViewModel : BaseWizardViewModel<MultiFirmaFiltroFechaCaducidadViewModelArgs, List<string>>
    {
        private string _SearchText;
        private List<MultiFirmaFiltroListadoItemViewModel> _fechasCaducidad;
        private bool _noData;
        private IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> _seleccionarFechasCaducidadCommand;
        private bool _SeleccionarTodosSeleccionado;
        private IMvxAsyncCommand _seleccionarTodosCommand;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _cerrarCommand;
        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// The unfiltered item list. After Initialize it is the very list object assigned to
        /// FechasCaducidad, and it is the source for both searching and the final result.
        /// </summary>
        private List<MultiFirmaFiltroListadoItemViewModel> _fechasCaducidadIniciales = new();

        public MultiFirmaFiltroFechaCaducidadViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // This access has no null check, so a null InputParameter throws here and the
                // catch below handles it.
                var fechasCaducidad = InputParameter.FechasCaducidad;
                var fechasCaducidadSeleccionados = InputParameter?.FechasSeleccionadas;
                FechasCaducidad = new List<MultiFirmaFiltroListadoItemViewModel>();

                foreach (var fecha in fechasCaducidad)
                {
                    var _fechaCaducidad = new MultiFirmaFiltroListadoItemViewModel()
                    {
                        Opcion = fecha,
                        SeleccionarOpcionCommand = SeleccionarFechasCaducidadCommand
                    };

                    // La fecha ya estaba seleccionada anteriormente
                    if (fechasCaducidadSeleccionados != null && fechasCaducidadSeleccionados.Contains(fecha))
                        _fechaCaducidad.Seleccionado = true;
                    else
                        _fechaCaducidad.Seleccionado = false;
                    FechasCaducidad.Add(_fechaCaducidad);
                }

                // Marks select-all when every option arrived checked. For example, 4 options with
                // 4 preselected gives 4 == 4 and sets the flag. An empty input gives 0 == 0 and
                // sets it as well.
                if (FechasCaducidad.Count == FechasCaducidad.Where(_fechaCaducidad => _fechaCaducidad.Seleccionado).Count())
                    SeleccionarTodosSeleccionado = true;

                // Copies the reference only, so this list and the visible list share the same item
                // instances.
                _fechasCaducidadIniciales = FechasCaducidad;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        public string SearchText
        {
            get => _SearchText;
            set
            {
                SetProperty(ref _SearchText, value);
                // The filter task is not awaited, so errors surface only through the handler
                // inside FiltrarOpciones.
                FiltrarOpciones(value);
            }
        }

        /// <summary>
        /// Builds the visible list from the full list using a lowercase substring test. For
        /// example, the text "Ab" matches an option "cab".
        /// </summary>
        private async Task FiltrarOpciones(string textToSearch)
        {
            try
            {
                if (!string.IsNullOrEmpty(textToSearch))
                {
                    var _fechasCaducidadFiltrados = _fechasCaducidadIniciales.Where(op => op.Opcion.ToLower().Contains(textToSearch.ToLower())).ToList();
                    if (_fechasCaducidadFiltrados != null && _fechasCaducidadFiltrados.Count > 0)
                    {
                        FechasCaducidad = _fechasCaducidadFiltrados;
                        NoData = false;
                    }
                    else
                    {
                        // When there are no matches, the previous visible list stays on screen and
                        // only NoData is raised.
                        NoData = true;
                    }
                }
                else
                {
                    // A null or empty search restores the full list and clears NoData.
                    FechasCaducidad = _fechasCaducidadIniciales;
                    NoData = false;
                }
            }
            catch (Exception ex)
            {
        		await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
        }

        public List<MultiFirmaFiltroListadoItemViewModel> FechasCaducidad
        {
            get => _fechasCaducidad;
            set => SetProperty(ref _fechasCaducidad, value);
        }

        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        public IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> SeleccionarFechasCaducidadCommand
        {
            get => _seleccionarFechasCaducidadCommand ?? (_seleccionarFechasCaducidadCommand =
                     new MvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel>(async _FechasCaducidad =>
                     {
                         await ExecuteSeleccionarFechasCaducidadCommand(_FechasCaducidad);
                     }, _FechasCaducidad =>
                         CanExecuteSeleccionarFechasCaducidadCommand(_FechasCaducidad)));
        }

        private async Task ExecuteSeleccionarFechasCaducidadCommand(MultiFirmaFiltroListadoItemViewModel _FechasCaducidad)
        {
			// Looks up the first visible item whose Opcion equals the passed one and sets it to
			// the opposite of the passed item's state. If no visible item has that text, nothing
			// changes.
			MultiFirmaFiltroListadoItemViewModel _fechaCaducidadSeleccionado = FechasCaducidad.FirstOrDefault(p => p.Opcion == _FechasCaducidad.Opcion);

			if (_fechaCaducidadSeleccionado != null)
				_fechaCaducidadSeleccionado.Seleccionado = !_FechasCaducidad.Seleccionado;

            // Puede que ya estén todos seleccionados y lo lanzaron seleccionando el último
            if (FechasCaducidad.All(op =>  op.Seleccionado))
                SeleccionarTodosSeleccionado = true;

            // Along with the preceding check, this leaves the flag true only when every visible
            // item is checked. With a search active, hidden dates do not affect it.
            if (FechasCaducidad.Any(op => !op.Seleccionado))
                SeleccionarTodosSeleccionado = false;
        }


        private bool CanExecuteSeleccionarFechasCaducidadCommand(MultiFirmaFiltroListadoItemViewModel _FechasCaducidad)
        {
            return true;
        }


        public bool SeleccionarTodosSeleccionado
        {
            get => _SeleccionarTodosSeleccionado;
            set => SetProperty(ref _SeleccionarTodosSeleccionado, value);
        }

        public IMvxAsyncCommand SeleccionarTodosCommand
        {
            get => _seleccionarTodosCommand ?? (_seleccionarTodosCommand =
                     new MvxAsyncCommand(async () =>
                     {
                         await ExecuteSeleccionarTodosCommand();
                     }, () =>
                         CanExecuteSeleccionarTodosCommand()));
        }

        private async Task ExecuteSeleccionarTodosCommand()
        {
			// Toggles the flag, then applies the new value to each visible item. Hidden items keep
			// their state while a search is active.
			SeleccionarTodosSeleccionado = !SeleccionarTodosSeleccionado;

			foreach (MultiFirmaFiltroListadoItemViewModel _FechasCaducidad in FechasCaducidad)
			{
				if (SeleccionarTodosSeleccionado)
                    _FechasCaducidad.Seleccionado = true;
				else
                    _FechasCaducidad.Seleccionado = false;
			}
        }


        private bool CanExecuteSeleccionarTodosCommand()
        {
            return true;
        }


        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand ?? (_continuarCommand =
                     new MvxAsyncCommand(async () =>
                     {
                         await ExecuteContinuarMensajesCommand();
                     }, () =>
                         CanExecuteContinuarMensajesCommand()));
        }

        private async Task ExecuteContinuarMensajesCommand()
        {
            try
            {
                // Collects checked dates from the full list, including checked dates hidden by an
                // active search.
                var filtrosSeleccionados = _fechasCaducidadIniciales
                .Where(p => p.Seleccionado)
                .Select(p => p.Opcion)
                .ToList();
			    // Returns the checked strings as the result. When none are checked, the result is
			    // an empty list rather than null.
			    await _navigationService.Close(this, filtrosSeleccionados);
			}
			catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
				IsBusy = false;
			}
		}

        private bool CanExecuteContinuarMensajesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get => _cerrarCommand ?? (_cerrarCommand =
                     new MvxAsyncCommand(async () =>
                     {
                         await ExecuteCerrarCommand();
                     }
                    ));
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closing with null distinguishes this path from ContinuarCommand, which always
                // returns a list.
                await _navigationService.Close(this, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Se ejecuta cuando se presiona el botón de volver
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // Pressing back closes through CerrarCommand, so it also yields a null result.
            await CerrarCommand.ExecuteAsync();
        }
    }
}
