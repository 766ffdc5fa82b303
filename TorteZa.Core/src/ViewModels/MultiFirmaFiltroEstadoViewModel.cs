/*
 * Shows a searchable multi-select list of option strings passed in by the caller, and returns the
 * checked ones when this wizard step closes. Initialize wraps each input string in a
 * MultiFirmaFiltroListadoItemViewModel, checks the ones found in EstadosSeleccionados, and keeps
 * that list in _estadosIniciales as the full set. Typing into SearchText swaps Estados for a
 * subset holding the same item instances, so an item checked while a search is active stays
 * checked in the full list. The toggle and select-all commands act on whatever Estados holds now.
 * ContinuarCommand reads the full list and closes with the checked strings, while CerrarCommand
 * and back navigation close with null.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that takes MultiFirmaFiltroEstadoViewModelArgs as input and produces the checked
    /// option strings as a List&lt;string&gt; result.
    /// </summary>
    public class MultiFirmaFiltroEstadoViewModel : BaseWizardViewModel<MultiFirmaFiltroEstadoViewModelArgs, List<string>>
    {
        private string _SearchText;
        private List<MultiFirmaFiltroListadoItemViewModel> _estados;
        private bool _noData;
        private IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> _seleccionarEstadoCommand;
        private bool _SeleccionarTodosSeleccionado;
        private IMvxAsyncCommand _seleccionarTodosCommand;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _cerrarCommand;
        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Holds the full, unfiltered item list. After Initialize it is the same list object first
        /// assigned to Estados, and both FiltrarOpciones and ContinuarCommand read from it.
        /// </summary>
        private List<MultiFirmaFiltroListadoItemViewModel> _estadosIniciales = new();

        public MultiFirmaFiltroEstadoViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // A null InputParameter or a null Estados list throws here, inside the try. The
                // error then goes to HandleTalvotixError and Estados is never built.
                var estados = InputParameter.Estados;
                var estadosSeleccionados = InputParameter?.EstadosSeleccionados;
                Estados = new List<MultiFirmaFiltroListadoItemViewModel>();

                foreach (var estado in estados)
                {
                    var _estado = new MultiFirmaFiltroListadoItemViewModel()
                    {
                        Opcion = estado,
                        SeleccionarOpcionCommand = SeleccionarEstadoCommand
                    };

                    // El estado ya estaba seleccionado anteriormente
                    if (estadosSeleccionados != null && estadosSeleccionados.Contains(estado))
                        _estado.Seleccionado = true;
                    else
                        _estado.Seleccionado = false;
                    Estados.Add(_estado);
                }

                // Sets the select-all flag when the input arrives fully checked. With 3 options
                // and all 3 preselected, 3 == 3 and the flag is set; with 2 of 3 it keeps its
                // current value. An empty input also sets it, since 0 == 0.
                if (Estados.Count == Estados.Where(_estado => _estado.Seleccionado).Count())
                    SeleccionarTodosSeleccionado = true;

                // This assigns the reference, not a copy, so later filtering moves Estados between
                // this list and subsets built from its items.
                _estadosIniciales = Estados;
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
                // The returned task is not awaited, so any exception is reported only through the
                // catch inside FiltrarOpciones.
                FiltrarOpciones(value);
            }
        }

        /// <summary>
        /// Both sides are lowercased before a substring test, so the search text "ab" matches an
        /// option "CAB". The filter always starts from the full list, not from the list currently
        /// shown.
        /// </summary>
        private async Task FiltrarOpciones(string textToSearch)
        {
            try
            {
                if (!string.IsNullOrEmpty(textToSearch))
                {
                    var _estadosFiltrados = _estadosIniciales.Where(op => op.Opcion.ToLower().Contains(textToSearch.ToLower())).ToList();
                    if (_estadosFiltrados != null && _estadosFiltrados.Count > 0)
                    {
                        Estados = _estadosFiltrados;
                        NoData = false;
                    }
                    else
                    {
                        // When nothing matches, Estados keeps the list shown before and only
                        // NoData changes.
                        NoData = true;
                    }
                }
                else
                {
                    // Null or empty text brings back the full list and clears NoData.
                    Estados = _estadosIniciales;
                    NoData = false;
                }
            }
            catch (Exception ex)
            {
        		await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
			}
        }

        public List<MultiFirmaFiltroListadoItemViewModel> Estados
        {
            get => _estados;
            set => SetProperty(ref _estados, value);
        }

        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        public IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> SeleccionarEstadoCommand
        {
            get => _seleccionarEstadoCommand ?? (_seleccionarEstadoCommand =
                     new MvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel>(async _estado =>
                     {
                         await ExecuteSeleccionarEstadoCommand(_estado);
                     }, _estado =>
                         CanExecuteSeleccionarEstadoCommand(_estado)));
        }

        private async Task ExecuteSeleccionarEstadoCommand(MultiFirmaFiltroListadoItemViewModel _estado)
        {
			// Finds the first visible item with the same Opcion text and gives it the opposite of
			// the passed item's state; when that match is the passed item itself, this is a plain
			// toggle. An item not in the visible list is left unchanged.
			MultiFirmaFiltroListadoItemViewModel _estadoSeleccionado = Estados.FirstOrDefault(p => p.Opcion == _estado.Opcion);

			if (_estadoSeleccionado != null)
				_estadoSeleccionado.Seleccionado = !_estado.Seleccionado;

            // Puede que ya estén todos seleccionados y lo lanzaron seleccionando el último
            if (Estados.All(op =>  op.Seleccionado))
                SeleccionarTodosSeleccionado = true;

            // Together with the check above, this keeps the flag equal to "every visible item is
            // checked". Items hidden by a search are not counted.
            if (Estados.Any(op => !op.Seleccionado))
                SeleccionarTodosSeleccionado = false;
        }


        private bool CanExecuteSeleccionarEstadoCommand(MultiFirmaFiltroListadoItemViewModel _estado)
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
			// Flips the flag first, then copies it to each item currently in Estados. With a
			// search active, only the matching items change and the hidden ones keep their state.
			SeleccionarTodosSeleccionado = !SeleccionarTodosSeleccionado;

			foreach (MultiFirmaFiltroListadoItemViewModel _estado in Estados)
			{
				if (SeleccionarTodosSeleccionado)
					_estado.Seleccionado = true;
				else
					_estado.Seleccionado = false;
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
                // Items are collected from the full list, so checked items hidden by an active
                // search are also returned.
                var filtrosSeleccionados = _estadosIniciales
                .Where(p => p.Seleccionado)
                .Select(p => p.Opcion)
                .ToList();
			    // The checked strings become the wizard result. If nothing is checked, the result
			    // is an empty list rather than the null that CerrarCommand returns.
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
                // Closes with a null result, which is distinct from the possibly empty list that
                // ContinuarCommand returns.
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
            // Routes back navigation through CerrarCommand, so pressing back also closes with a
            // null result.
            await CerrarCommand.ExecuteAsync();
        }

    }
}
