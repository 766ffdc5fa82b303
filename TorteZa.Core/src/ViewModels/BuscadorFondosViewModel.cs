/*
 * Drives the fund search screen. It loads fund families and funds from IFondosManager for one of
 * three search modes, filters them with a set of combos, sorts the funds within each family, and
 * lets the user pick up to three funds to compare. Initialize and each change of mode run
 * InicializarDatos, which rebuilds the combo lists and reloads the funds; the selected mode
 * decides the request origin and which columns each fund item shows. Filter choices live in
 * nullable properties whose setters rebuild the applied-filter chips and re-query
 * AplicarFiltroCommand; applying reloads the funds and trims each family's FondoValores in place.
 * On Android each combo starts with a placeholder entry of key 0, elsewhere with null, and the
 * filters treat both as not set.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// The busy flag, navigation service, localized texts, error handler and TrackState used
	/// throughout are not declared in this class and come from its base class chain.
	/// </summary>
	public class BuscadorFondosViewModel : BaseWizardViewModel<BaseViewModelArgs>
	{
		/// <summary>
		/// Keys of the three search modes. They are the keys of tiposBuscadorFondos, select the
		/// OrigenLlamada in LoadFondos (0, 1, any other key is historic), pick the sort fields in
		/// GetCamposOrdenacion and choose the branch in ExecuteOrdenarCommand.
		/// </summary>
		public const int DATOS_GENERALES_KEY = 0;
		public const int RENTABILIDAD_ACTUAL_KEY = 1;
		public const int RENTABILIDAD_HISTORICA_KEY = 2;

		/// <summary>
		/// Full list of the three modes, rebuilt by LoadTiposBuscadorFondos;
		/// ListadoTipoBuscadorFondos is this list minus the selected mode, so the picker offers
		/// only the other two.
		/// </summary>
		private List<KeyValuePair<int, string>> tiposBuscadorFondos;

		/// <summary>
		/// Funds ticked for comparison, at most three as enforced by
		/// ExecuteSeleccionarFondoCommand, while CompararFondosCommand needs at least two; emptied
		/// on a mode change and on each filter apply.
		/// </summary>
		private List<FondoItemViewModel> fondosSeleccionados = new List<FondoItemViewModel>();
		/// <summary>
		/// Flat list of the fund items built by the last MappingFondosFamilias, the same objects
		/// held inside the families; used to find a fund's name by ISIN and to set its Seleccionado
		/// flag.
		/// </summary>
		private List<FondoItemViewModel> fondosOrigen = new List<FondoItemViewModel>();
		#region Commands
		private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarTipoBuscarFondoCommand;
		private IMvxAsyncCommand<FondoItemViewModel> downloadDocumentosFondoCommand;
		private IMvxAsyncCommand<FondoItemViewModel> datosGeneralesFondoCommand;
		private IMvxCommand<KeyValuePair<int, string>> _seleccionarCategoriaCommand;
		private IMvxCommand<KeyValuePair<int, string>> seleccionarNivelRiesgoCommand;
		private IMvxCommand<KeyValuePair<int, string>> seleccionarHorizonteTemporalCommand;
		private IMvxCommand<KeyValuePair<int, string>> seleccionarContratableOnlineCommand;
		private IMvxCommand<KeyValuePair<int, string>> seleccionarFondoSostenibleCommand;
		private IMvxAsyncCommand<FondoItemViewModel> _filtrarFondoCommand;
		private IMvxCommand<FondoItemViewModel> _seleccionarFondoCommand;
		private IMvxCommand _seleccionarLeyendaCommand;
		private IMvxAsyncCommand aplicarFiltroCommand;
		private IMvxAsyncCommand<KeyValueString> _eliminarFiltroCommand;
		private IMvxCommand compararFondosCommand;
		private IMvxAsyncCommand valorLiquidativoCommand;
		private IMvxAsyncCommand rentabilidadSimpleCommand;
		private IMvxAsyncCommand rentabilidadTAECommand;
		private IMvxAsyncCommand<FondoItemViewModel> cambioPoliticaCommand;
		private IMvxCommand verMasCommand;
		private IMvxCommand<KeyValuePair<int, string>> seleccionarOrdenarCommand;
		private IMvxCommand<KeyValuePair<int, string>> seleccionarModoOrdenacionCommand;
		private IMvxCommand ordenarExpandibleCommand;
		private IMvxCommand ordenarCommand;
		private IMvxAsyncCommand _mostrarInfoCommand;
		/// <summary>
		/// Created once and then reused; CanExecuteOrdenarCommand keeps it disabled until a sort
		/// field and a direction with keys above zero are both chosen, and the setters of those two
		/// selections re-query it.
		/// </summary>
		public IMvxCommand OrdenarCommand
		{
			get
			{
				ordenarCommand = ordenarCommand ?? new MvxCommand(ExecuteOrdenarCommand, CanExecuteOrdenarCommand);
				return ordenarCommand;
			}
		}

		public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarTipoBuscarFondoCommand
		{
			get
			{
				seleccionarTipoBuscarFondoCommand = seleccionarTipoBuscarFondoCommand ?? new MvxAsyncCommand<KeyValuePair<int, string>>(async (tipoBuscador) =>
				{
					await ExecuteSeleccionarTipoBuscarFondoCommand(tipoBuscador);
				});
				return seleccionarTipoBuscarFondoCommand;
			}
		}

		/// <summary>
		/// Switches the search mode and resets the screen. The new mode is stored before
		/// InicializarDatos because LoadFondos reads its key to choose the request origin and
		/// MappingFondosFamilias reads it to flag which columns each fund shows. After the reload,
		/// the filters, sort selection, fund filter text, amount and comparison selection are
		/// cleared. Tapping the mode already selected changes nothing.
		/// </summary>
		private async Task ExecuteSeleccionarTipoBuscarFondoCommand(KeyValuePair<int, string> tipoBuscador)
		{
			try
			{
				// Se comprueba que no se haya pulsado el mismo tipo de busqueda, antes de ejecutar la llamada
				if (TipoBuscadorFondoSeleccionado.Key != tipoBuscador.Key)
				{
					// Activo pantalla de loading
					IsBusy = true;

					// Guardo el tipo de busqueda seleccionado
					TipoBuscadorFondoSeleccionado = tipoBuscador;

					#region Hack IOS: Cerrar Combo Tipo Busqueda
					IsTipoBuscarFondoExpanded = !IsTipoBuscarFondoExpanded;
					#endregion Hack IOS: Cerrar Combo Tipo Busqueda

					// Se vuelve a inicializar campos despues de cambiar de tipo de busqueda
					await InicializarDatos();

					//Inicalizamos campos de ordenación
					ListadoCamposOrdenacion = GetCamposOrdenacion();
					//Eliminamos el tipo de buscador seleccinado de la lista
					ListadoTipoBuscadorFondos = tiposBuscadorFondos?.Where(tb => tb.Key != TipoBuscadorFondoSeleccionado.Key).ToList();
					//Inicializamos valores de combos
					if (App.IsAndroid())
					{
						// Android combos hold a key 0 prompt as first entry, so selecting it shows
						// the prompt while the filter tests treat key 0 as no filter; ElementAt(0)
						// needs each list to have been filled by InicializarDatos.
						CategoriaSeleccionada = ListadoCategorias.ElementAt(0);
						NivelRiesgoSeleccionado = ListadoNivelesRiesgo.ElementAt(0);
						HorizonteTemporalSeleccionado = ListadoHorizonteTemporal.ElementAt(0);
						ContratableOnlineSeleccionado = ListadoContratablesOnline.ElementAt(0);
						FondoSostenibleSeleccionado = FondosSostenibles.ElementAt(0);
					}
					else
					{
						// Without a prompt entry, null stands for no filter on other platforms.
						CategoriaSeleccionada = null;
						NivelRiesgoSeleccionado = null;
						HorizonteTemporalSeleccionado = null;
						ContratableOnlineSeleccionado = null;
						FondoSostenibleSeleccionado = null;
					}
					//Inicalizamos campos de ordenación
					InicializarOrdenenacion();
					//Limpiamos los campos de filtros
					FondosFiltros = new List<string>();
					// These two setters only re-query AplicarFiltroCommand; unlike FondosFiltros
					// just above, they do not rebuild FiltrosAplicados.
					FondoStr = string.Empty;
					ImporteSuscripcionInicial = string.Empty;
					//Desseleccionamos fondos
					fondosSeleccionados = new List<FondoItemViewModel>();
					// The label is reformatted with a count of zero, and its setter re-queries
					// CompararFondosCommand, which stays disabled below two funds.
					ComparadorFondosStr = string.Format(GetLocalizedText("ComparadorFondos"), 0);
				}
			}
			catch (Exception ex)
			{
				// Any failure during reload ends here; the finally block still clears IsBusy.
				await HandleTalvotixError(ex);
			}
			finally
			{
				// Desactivo pantalla de loading
				IsBusy = false;
			}
		}

		public IMvxAsyncCommand<FondoItemViewModel> DownloadDocumentosFondoCommand
		{
			get
			{
				downloadDocumentosFondoCommand = downloadDocumentosFondoCommand ?? new MvxAsyncCommand<FondoItemViewModel>(async (fondo) =>
				{
					await ExecuteDownloadDocumentosFondoCommand(fondo);
				});
				return downloadDocumentosFondoCommand;
			}
		}

		/// <summary>
		/// Opens the regulatory information screen for the tapped fund with its ClaveValor and
		/// Nombre, passing the current mode label from CurrentSectionAdobe as process origin. A
		/// null fund throws inside the try and reaches the shared error handler.
		/// </summary>
		private async Task ExecuteDownloadDocumentosFondoCommand(FondoItemViewModel fondo)
		{
			try
			{
				BuscadorFondosInformacionReglamentariaViewModelArgs args = new BuscadorFondosInformacionReglamentariaViewModelArgs
				{
					ClaveValor = fondo.ClaveValor,
					Nombre = fondo.Nombre,
					Flat = new PropiedadesFlat {
						ProcessOrigin = CurrentSectionAdobe
					}
				};

				await _navigationService.Navigate<BuscadorFondosInformacionReglamentariaViewModel, BuscadorFondosInformacionReglamentariaViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		public IMvxAsyncCommand<FondoItemViewModel> DatosGeneralesFondoCommand
		{
			get
			{
				datosGeneralesFondoCommand = datosGeneralesFondoCommand ?? new MvxAsyncCommand<FondoItemViewModel>(async (fondo) =>
				{
					await ExecuteDatosGeneralesFondoCommand(fondo);
				});
				return datosGeneralesFondoCommand;
			}
		}

		private async Task ExecuteDatosGeneralesFondoCommand(FondoItemViewModel fondo)
		{
			try
			{
				// The whole fund item is handed over, so the target screen sees the same object
				// shown in the list.
				BuscadorFondosDatosGeneralesViewModelArgs args = new BuscadorFondosDatosGeneralesViewModelArgs
				{
					Fondo = fondo
				};

				await _navigationService.Navigate<BuscadorFondosDatosGeneralesViewModel, BuscadorFondosDatosGeneralesViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		public IMvxCommand<KeyValuePair<int, string>> SeleccionarCategoriaCommand
		{
			get
			{
				_seleccionarCategoriaCommand = _seleccionarCategoriaCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (categoria) =>
				{
					await ExecuteSeleccionarCategoriaCommand(categoria);
				});
				return _seleccionarCategoriaCommand;
			}
		}

		/// <summary>
		/// Stores the category exactly as passed, while the other combos look their pair up by key,
		/// and closes the category list. The property setter rebuilds the chips and re-queries
		/// AplicarFiltroCommand.
		/// </summary>
		private async Task ExecuteSeleccionarCategoriaCommand(KeyValuePair<int, string> categoria)
		{
			try
			{
				CategoriaSeleccionada = categoria;
				IsCategoriasExpanded = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		public IMvxCommand<KeyValuePair<int, string>> SeleccionarNivelRiesgoCommand
		{
			get
			{
				seleccionarNivelRiesgoCommand = seleccionarNivelRiesgoCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (nivel) =>
				{
					await ExecuteSeleccionarNivelRiesgoCommand(nivel);
				});
				return seleccionarNivelRiesgoCommand;
			}
		}

		private async Task ExecuteSeleccionarNivelRiesgoCommand(KeyValuePair<int, string> nivel)
		{
			try
			{
				// Looks the pair up by key in the current list; an unknown key yields
				// default(KeyValuePair), key 0 with null text, which the filters treat as no
				// filter.
				NivelRiesgoSeleccionado = ListadoNivelesRiesgo.Where(n => n.Key == nivel.Key).FirstOrDefault();
				IsNivelRiesgoExpanded = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		public IMvxCommand<KeyValuePair<int, string>> SeleccionarHorizonteTemporalCommand
		{
			get
			{
				seleccionarHorizonteTemporalCommand = seleccionarHorizonteTemporalCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (nivel) =>
				{
					await ExecuteSeleccionarHorizonteTemporalCommand(nivel);
				});
				return seleccionarHorizonteTemporalCommand;
			}
		}

		private async Task ExecuteSeleccionarHorizonteTemporalCommand(KeyValuePair<int, string> nivel)
		{
			try
			{
				// Same lookup by key; valid keys are 1, 4, 6 and 7, plus 0 on Android, as built in
				// LoadHorizonteTemporal.
				HorizonteTemporalSeleccionado = ListadoHorizonteTemporal.Where(n => n.Key == nivel.Key).FirstOrDefault();
				IsHorizonteTemporalExpanded = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		public IMvxCommand<KeyValuePair<int, string>> SeleccionarContratableOnlineCommand
		{
			get
			{
				seleccionarContratableOnlineCommand = seleccionarContratableOnlineCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (nivel) =>
				{
					await ExecuteSeleccionarContratableOnlineCommand(nivel);
				});
				return seleccionarContratableOnlineCommand;
			}
		}

		private async Task ExecuteSeleccionarContratableOnlineCommand(KeyValuePair<int, string> nivel)
		{
			try
			{
				// Key 1 means contractable online, key 2 not contractable online, as read by
				// ExecuteAplicarFiltroCommand.
				ContratableOnlineSeleccionado = ListadoContratablesOnline.Where(n => n.Key == nivel.Key).FirstOrDefault();
				IsContratableOnlineExpanded = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		public IMvxCommand<KeyValuePair<int, string>> SeleccionarFondoSostenibleCommand
		{
			get
			{
				seleccionarFondoSostenibleCommand = seleccionarFondoSostenibleCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (nivel) =>
				{
					await ExecuteSeleccionarFondoSostenibleCommand(nivel);
				});
				return seleccionarFondoSostenibleCommand;
			}
		}

		private async Task ExecuteSeleccionarFondoSostenibleCommand(KeyValuePair<int, string> nivel)
		{
			try
			{
				// Key 1 keeps sustainable funds and key 2 the rest when the filter is applied.
				FondoSostenibleSeleccionado = FondosSostenibles.Where(n => n.Key == nivel.Key).FirstOrDefault();
				IsFondosSosteniblesExpanded = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		public IMvxAsyncCommand<FondoItemViewModel> FiltrarFondoCommand
		{
			get
			{
				_filtrarFondoCommand = _filtrarFondoCommand ?? new MvxAsyncCommand<FondoItemViewModel>(ExecuteFiltrarFondoCommand);
				return _filtrarFondoCommand;
			}
		}

		/// <summary>
		/// Opens the fund picker with all funds selectable and the current ISIN list preselected,
		/// and waits for the list of ISIN codes it returns. A null or empty result leaves
		/// FondosFiltros and FondoStr as they were, so cancelling keeps the earlier filter. One
		/// code shows that fund's name; several show a localized count, so three codes format
		/// ElementosSeleccionados with 3.
		/// </summary>
		private async Task ExecuteFiltrarFondoCommand(FondoItemViewModel fondo)
		{
			ComparadorFondoSeleccionarViewModelArgs args = new ComparadorFondoSeleccionarViewModelArgs
			{
				IsAllSeleccionables = true,
				FondosFiltros = FondosFiltros
			};
			List<string> _fondosFiltros = await _navigationService.Navigate<ComparadorFondoSeleccionarViewModel, ComparadorFondoSeleccionarViewModelArgs, List<string>>(args);
			if (_fondosFiltros != null && _fondosFiltros.Any())
			{
				if (_fondosFiltros.Count == 1)
				{
					// The name is taken from fondosOrigen by ISIN; if no loaded fund has that code
					// the label becomes null.
					FondoStr = fondosOrigen.Where(f => f.CodigoISIN == _fondosFiltros[0]).Select(f => f.Nombre).FirstOrDefault();
				}
				else
				{
					FondoStr = string.Format(GetLocalizedText("ElementosSeleccionados"), _fondosFiltros.Count());
				}

				// Assigned after FondoStr so the Fondo chip built by this setter already carries
				// the new label.
				FondosFiltros = _fondosFiltros;
			}
		}

		public IMvxCommand<FondoItemViewModel> SeleccionarFondoCommand
		{
			get
			{
				_seleccionarFondoCommand = _seleccionarFondoCommand ?? new MvxCommand<FondoItemViewModel>(ExecuteSeleccionarFondoCommand, CanExecuteSeleccionarFondoCommand);
				return _seleccionarFondoCommand;
			}
		}

		/// <summary>
		/// Toggles a fund in the comparison set. Contains and Remove use FondoItemViewModel
		/// equality, while the Seleccionado flag is written on each fondosOrigen item with the same
		/// ISIN. With three funds chosen, a tap on a fourth adds nothing and forces its flag back
		/// to false, so a check the view already showed is cleared and the count stays 3.
		/// </summary>
		private void ExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
		{
			if (fondosSeleccionados.Contains(fondo))
			{
				fondosSeleccionados.Remove(fondo);
				// ToList forces the lazy Select to run, which is what performs the flag
				// assignments inside it.
				fondosOrigen.Where(f => f.CodigoISIN == fondo.CodigoISIN).Select(f => f.Seleccionado = false).ToList();
			}
			else if (fondosSeleccionados.Count < 3)
			{
				fondosSeleccionados.Add(fondo);
				fondosOrigen.Where(f => f.CodigoISIN == fondo.CodigoISIN).Select(f => f.Seleccionado = true).ToList();
			}
			else
			{
				fondosOrigen.Where(f => f.CodigoISIN == fondo.CodigoISIN).Select(f => f.Seleccionado = false).ToList();
			}

			// Shows the new count; the label's setter re-queries CompararFondosCommand, which
			// needs at least two funds.
			ComparadorFondosStr = string.Format(GetLocalizedText("ComparadorFondos"), fondosSeleccionados.Count());
		}

		/// <summary>
		/// A null item is refused before Execute reaches its CodigoISIN.
		/// </summary>
		private bool CanExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
		{
			return fondo != null;
		}
		public IMvxCommand SeleccionarLeyendaCommand
		{
			get
			{
				_seleccionarLeyendaCommand = _seleccionarLeyendaCommand ?? new MvxCommand(ExecuteSeleccionarLeyendaCommand);
				return _seleccionarLeyendaCommand;
			}
		}

		/// <summary>
		/// Opens or closes the legend panel.
		/// </summary>
		private void ExecuteSeleccionarLeyendaCommand()
		{
			IsLeyendaExpanded = !IsLeyendaExpanded;
		}

		public IMvxAsyncCommand AplicarFiltroCommand
		{
			get
			{
				aplicarFiltroCommand = aplicarFiltroCommand ?? new MvxAsyncCommand(ExecuteAplicarFiltroCommand, CanExecuteAplicarFiltroCommand);
				return aplicarFiltroCommand;
			}
		}

		/// <summary>
		/// Reloads the funds, then narrows each family's FondoValores by each active filter in
		/// turn, so the filters combine with AND. Reloading first matters because the narrowing
		/// assigns new FondoValores lists to the family objects themselves; when the service
		/// returns families, LoadFondos supplies fresh, unfiltered objects. The comparison
		/// selection and sort are reset, families left empty are dropped, and an empty result
		/// becomes null. Errors go to the shared handler and IsBusy is cleared in finally.
		/// </summary>
		private async Task ExecuteAplicarFiltroCommand()
		{
			try
			{
				IsBusy = true;
				await LoadFondos();
				fondosSeleccionados = null;
				ComparadorFondosStr = string.Format(GetLocalizedText("ComparadorFondos"), 0);
				#region Filtros
				// Starts from the freshly loaded families; each later step replaces FondoValores
				// on these same objects.
				List<BuscadorFondoFamiliasViewModel> filtroFondosFamilia = listadoFondosFamiliaOrigen;
				fondosSeleccionados = new List<FondoItemViewModel>();
				// The sort selection is reset because the reloaded families come back in service
				// order.
				InicializarOrdenenacion();
				//Filtros categoria
				if (CategoriaSeleccionada != null && CategoriaSeleccionada?.Key > 0)
				{
					// A family matches when its Familia text equals the selected entry's Value; a
					// key of 0 or below means no category.
					filtroFondosFamilia = filtroFondosFamilia.Where(c => CategoriaSeleccionada?.Value == c.Familia).ToList();
				}
				//Filtros nivel de riesgo
				if (NivelRiesgoSeleccionado != null && NivelRiesgoSeleccionado?.Key != 0)
				{
					foreach (var ff in filtroFondosFamilia)
					{
						List<FondoItemViewModel> filtroFondoValores = new List<FondoItemViewModel>();
						foreach (var fv in ff.FondoValores)
						{
							// Risk is compared as text: key 3 becomes "3" and must equal the
							// fund's NivelRiesgo.
							if (fv.NivelRiesgo == NivelRiesgoSeleccionado?.Key.ToString())
							{
								filtroFondoValores.Add(fv);
							}
						}
						ff.FondoValores = filtroFondoValores;
					}
				}
				//Filtros Fondo
				if (FondosFiltros != null && FondosFiltros.Any())
				{
					foreach (var ff in filtroFondosFamilia)
					{
						List<FondoItemViewModel> filtroFondoValores = new List<FondoItemViewModel>();
						foreach (var fv in ff.FondoValores)
						{
							// Keeps funds whose ISIN is in the list returned by the fund picker.
							if (FondosFiltros.Contains(fv.CodigoISIN))
							{
								filtroFondoValores.Add(fv);
							}
						}
						ff.FondoValores = filtroFondoValores;
					}
				}
				//Filtros Fondo Sostenible
				if (FondoSostenibleSeleccionado != null && FondoSostenibleSeleccionado?.Key != 0)
				{
					foreach (var ff in filtroFondosFamilia)
					{
						List<FondoItemViewModel> filtroFondoValores = new List<FondoItemViewModel>();
						// Key 1 keeps sustainable funds; any other non-zero key, 2 in the lists,
						// keeps the others.
						if (FondoSostenibleSeleccionado?.Key == 1)
						{
							filtroFondoValores = ff.FondoValores.Where(fv => fv.Sostenible).ToList();
						}
						else
						{
							filtroFondoValores = ff.FondoValores.Where(fv => fv.Sostenible == false).ToList();
						}
						ff.FondoValores = filtroFondoValores;
					}
				}
				//Filtros Importe Mínimo de Suscripción Inicial
				if (!string.IsNullOrEmpty(ImporteSuscripcionInicial))
				{
					foreach (var ff in filtroFondosFamilia)
					{
						List<FondoItemViewModel> filtroFondoValores = new List<FondoItemViewModel>();
						foreach (var fv in ff.FondoValores)
						{
							// Funds with no minimum initial subscription are dropped. The typed
							// text is converted with ToDecimal for each comparison, so text 1000
							// keeps a fund whose minimum is 500 and drops one whose minimum is
							// 3000.
							if (fv != null && fv.ImporteMinimoSuscripcionInicial != null && fv.ImporteMinimoSuscripcionInicial !=null && fv.ImporteMinimoSuscripcionInicial <= ImporteSuscripcionInicial.ToDecimal())
							{
								filtroFondoValores.Add(fv);
							}
						}
						ff.FondoValores = filtroFondoValores;
						SetValuesFiltroAplicado();
					}
				}
				//Filtros Horizonte Temporal 
				if (HorizonteTemporalSeleccionado != null && HorizonteTemporalSeleccionado?.Key != 0)
				{
					// The horizon is measured in days: 365, 1460 and 2190 are one, four and six
					// years of 365 days.
					int inferior_1_year = 1 * 365;
					int inferior_4_year = 4 * 365;
					int inferior_6_year = 6 * 365;
					foreach (var ff in filtroFondosFamilia)
					{
						List<FondoItemViewModel> filtroFondoValores = new List<FondoItemViewModel>();
						foreach (var fv in ff.FondoValores)
						{
							if (fv != null && fv.HorizonteTemporal != null)
							{
								// Keys match LoadHorizonteTemporal: 1, 4 and 6 keep funds up to
								// that many years and 7 keeps funds above six. A fund of 1500 days
								// fails key 4 (above 1460), passes key 6 (not above 2190) and
								// fails key 7. Funds with a null horizon are dropped, and a key
								// outside these four matches no case and keeps no fund.
								switch (HorizonteTemporalSeleccionado?.Key)
								{
									// Hasta 1 Año
									case 1:
										if (fv.HorizonteTemporal <= (decimal)inferior_1_year)
											filtroFondoValores.Add(fv);
										break;

									// Hasta 4 Años
									case 4:
										if (fv.HorizonteTemporal <= (decimal)inferior_4_year)
											filtroFondoValores.Add(fv);
										break;

									// Hasta 6 Años
									case 6:
										if (fv.HorizonteTemporal <= (decimal)inferior_6_year)
											filtroFondoValores.Add(fv);
										break;

									// Más de 6 Años
									case 7:
										if (fv.HorizonteTemporal > (decimal)inferior_6_year)
											filtroFondoValores.Add(fv);
										break;
								}
							}
						}
						ff.FondoValores = filtroFondoValores;
					}
				}
				//Filtros Contratable Online
				if (ContratableOnlineSeleccionado != null && ContratableOnlineSeleccionado?.Key != 0)
				{
					foreach (var ff in filtroFondosFamilia)
					{
						List<FondoItemViewModel> filtroFondoValores = new List<FondoItemViewModel>();
						// Key 1 keeps funds contractable online; any other non-zero key keeps the
						// others.
						if (ContratableOnlineSeleccionado?.Key == 1)
						{
							filtroFondoValores = ff.FondoValores.Where(fv => fv.ContratableOnline).ToList();
						}
						else
						{
							filtroFondoValores = ff.FondoValores.Where(fv => fv.ContratableOnline == false).ToList();
						}
						ff.FondoValores = filtroFondoValores;
					}
				}
				// Families that the filters emptied are removed from the result.
				ListadoFondos = filtroFondosFamilia.Where(c => c.FondoValores.Count > 0).ToList();

				// No match at all is exposed as null rather than as an empty list.
				if (ListadoFondos?.Count == 0)
				{
					ListadoFondos = null;
				}
				#endregion Filtros

				// Records the filter action in analytics under the current mode.
				FiltrarAdobe();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Enables applying when at least one filter is set, using the same per-filter tests as
		/// ExecuteAplicarFiltroCommand. It reads the fondosFiltros field, and the setter of each
		/// filter property re-queries it.
		/// </summary>
		private bool CanExecuteAplicarFiltroCommand()
		{
			return ((CategoriaSeleccionada != null && CategoriaSeleccionada?.Key > 0) || (NivelRiesgoSeleccionado != null && NivelRiesgoSeleccionado?.Key != 0) || (fondosFiltros != null && fondosFiltros.Any()) || (FondoSostenibleSeleccionado != null && FondoSostenibleSeleccionado?.Key != 0) || !string.IsNullOrEmpty(ImporteSuscripcionInicial) || (HorizonteTemporalSeleccionado != null && HorizonteTemporalSeleccionado?.Key != 0) || (ContratableOnlineSeleccionado != null && ContratableOnlineSeleccionado?.Key != 0));
		}

		/// <summary>
		/// Rebuilds the chip collection from the current selections, one chip per active filter in
		/// a fixed order. Each chip's Key is a TipoFiltro name, which is how
		/// ExecuteEliminarFiltroCommand knows which filter to clear. It runs from the filter
		/// setters, so the chips follow the combos even before the filter is applied.
		/// </summary>
		private void SetValuesFiltroAplicado()
		{
			ObservableCollection<KeyValueString> filtrosAplicados = new ObservableCollection<KeyValueString>();

			if (CategoriaSeleccionada != null && CategoriaSeleccionada?.Key != 0)
				filtrosAplicados.Add(
				new KeyValueString
				{
					Key = TipoFiltro.Categoria.ToString(),
					Value = CategoriaSeleccionada?.Value
				});
			// The risk chip shows the key, so key 5 gives "Riesgo: 5".
			if (NivelRiesgoSeleccionado != null && NivelRiesgoSeleccionado?.Key != 0)
				filtrosAplicados.Add(
				new KeyValueString
				{
					Key = TipoFiltro.NivelRiesgo.ToString(),
					Value = $"Riesgo: {NivelRiesgoSeleccionado?.Key}"
				});
			// One chip stands for the whole ISIN list and is labelled with FondoStr, either a fund
			// name or the count text.
			if (FondosFiltros != null && FondosFiltros.Any())
				filtrosAplicados.Add(
				new KeyValueString
				{
					Key = TipoFiltro.Fondo.ToString(),
					Value = FondoStr
				});
			if (FondoSostenibleSeleccionado != null && FondoSostenibleSeleccionado?.Key != 0)
			{
				if (FondoSostenibleSeleccionado?.Key == 1)
				{
					filtrosAplicados.Add(
					new KeyValueString
					{
						Key = TipoFiltro.Sostenible.ToString(),
						Value = "Fondos Sostenibles"
					});
				}
				else
				{
					filtrosAplicados.Add(
					new KeyValueString
					{
						Key = TipoFiltro.Sostenible.ToString(),
						Value = "Fondos No Sostenibles"
					});
				}
			}
			if (ContratableOnlineSeleccionado != null && ContratableOnlineSeleccionado?.Key != 0)
			{
				if (ContratableOnlineSeleccionado?.Key == 1)
				{
					filtrosAplicados.Add(
						new KeyValueString
						{
							Key = TipoFiltro.ContratableOnline.ToString(),
							Value = "Contratables Online"
						});
				}
				else
				{
					filtrosAplicados.Add(
					new KeyValueString
					{
						Key = TipoFiltro.ContratableOnline.ToString(),
						Value = "No Contratables Online"
					});
				}
			}
			if (HorizonteTemporalSeleccionado != null && HorizonteTemporalSeleccionado?.Key != 0)
				filtrosAplicados.Add(
					new KeyValueString
					{
						Key = TipoFiltro.HorizonteTemporal.ToString(),
						Value = HorizonteTemporalSeleccionado?.Value
					});
			// The amount chip shows the typed text after ToDecimal conversion, followed by a euro
			// sign.
			if (!string.IsNullOrEmpty(ImporteSuscripcionInicial))
				filtrosAplicados.Add(
				new KeyValueString
				{
					Key = TipoFiltro.ImporteMinimoSuscripcion.ToString(),
					Value = $"{ImporteSuscripcionInicial.ToDecimal()} €"
				});
			// A new collection is assigned rather than edited, so the view gets a single change
			// notification.
			FiltrosAplicados = filtrosAplicados;
		}

		/// <summary>
		/// The member names, read via ToString, are the chip keys; renaming one changes the key
		/// that ExecuteEliminarFiltroCommand compares against. The numeric values are not read
		/// here.
		/// </summary>
		private enum TipoFiltro
		{
			Categoria = 0,
			NivelRiesgo = 1,
			Fondo = 2,
			Sostenible = 3,
			HorizonteTemporal = 4,
			ImporteMinimoSuscripcion = 5,
			ContratableOnline = 6
		}

		public IMvxAsyncCommand<KeyValueString> EliminarFiltroCommand
		{
			get
			{
				_eliminarFiltroCommand = _eliminarFiltroCommand ?? new MvxAsyncCommand<KeyValueString>(async (filtro) =>
				{
					await ExecuteEliminarFiltroCommand(filtro);
				});
				return _eliminarFiltroCommand;
			}
		}

		/// <summary>
		/// Clears the filter behind a tapped chip, back to the Android prompt or to null elsewhere,
		/// then runs the whole filter again. The Fondo chip has no branch of its own, so it reaches
		/// the final else, which clears the ISIN list and its label. The sort panel is closed
		/// before reapplying.
		/// </summary>
		private async Task ExecuteEliminarFiltroCommand(KeyValueString eliminarFiltro)
		{
			try
			{
				if (eliminarFiltro.Key == TipoFiltro.Categoria.ToString())
				{
					if (App.IsAndroid())
					{
						CategoriaSeleccionada = ListadoCategorias.ElementAt(0);
					}
					else
					{
						CategoriaSeleccionada = null;
					}
				}
				else if (eliminarFiltro.Key == TipoFiltro.NivelRiesgo.ToString())
				{
					if (App.IsAndroid())
					{
						NivelRiesgoSeleccionado = ListadoNivelesRiesgo.ElementAt(0);
					}
					else
					{
						NivelRiesgoSeleccionado = null;
					}
				}
				else if (eliminarFiltro.Key == TipoFiltro.Sostenible.ToString())
				{
					if (App.IsAndroid())
					{
						FondoSostenibleSeleccionado = FondosSostenibles.ElementAt(0);
					}
					else
					{
						FondoSostenibleSeleccionado = null;
					}
				}
				else if (eliminarFiltro.Key == TipoFiltro.ContratableOnline.ToString())
				{
					if (App.IsAndroid())
					{
						ContratableOnlineSeleccionado = ListadoContratablesOnline.ElementAt(0);
					}
					else
					{
						ContratableOnlineSeleccionado = null;
					}
				}
				else if (eliminarFiltro.Key == TipoFiltro.HorizonteTemporal.ToString())
				{
					if (App.IsAndroid())
					{
						HorizonteTemporalSeleccionado = ListadoHorizonteTemporal.ElementAt(0);
					}
					else
					{
						HorizonteTemporalSeleccionado = null;
					}
				}
				else if (eliminarFiltro.Key == TipoFiltro.ImporteMinimoSuscripcion.ToString())
				{
					// The amount setter does not rebuild chips, so SetValuesFiltroAplicado is
					// called here to drop the amount chip.
					ImporteSuscripcionInicial = null;
					SetValuesFiltroAplicado();
				}
				else
				{
					FondosFiltros = new List<string>();
					FondoStr = string.Empty;
				}
				#region Hack IOS: Cerrar Combo Ordenar
				OrdenarExpanded = false;
				#endregion Hack IOS: Cerrar Combo Ordenar
				// Calls the method directly rather than through AplicarFiltroCommand, so it runs
				// even when CanExecute is false; after removing the last filter it reloads all
				// funds with no narrowing.
				await ExecuteAplicarFiltroCommand();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
			finally
			{
				IsBusy = false;
			}

		}
		public IMvxCommand CompararFondosCommand
		{
			get
			{
				compararFondosCommand = compararFondosCommand ?? new MvxCommand(ExecuteCompararFondosCommand,CanExecuteCompararFondosCommand);
				return compararFondosCommand;
			}
		}

		/// <summary>
		/// Builds the comparison arguments from the first two selected funds, adding a third only
		/// when three are chosen. Indexes 0 and 1 rely on CanExecuteCompararFondosCommand requiring
		/// at least two.
		/// </summary>
		private void ExecuteCompararFondosCommand()
		{
			FondoItemViewModel fondoUno = fondosSeleccionados[0];
			FondoItemViewModel fondoDos = fondosSeleccionados[1];
			FondoItemViewModel fondoTres = fondosSeleccionados.Count() == 3 ? fondosSeleccionados[2] : null;
			ComparadorFondosViewModelArgs args = new ComparadorFondosViewModelArgs();
			if (fondoUno != null)
			{
				args.FondoUnoSeleccionado = fondoUno;
			}
			if (fondoDos != null)
			{
				args.FondoDosSeleccionado = fondoDos;
			}
			if (fondoTres != null)
			{
				args.FondoTresSeleccionado = fondoTres;
			}

			// Navigation is not awaited, so the analytics track is sent right after navigation
			// starts.
			_navigationService.Navigate<ComparadorFondosViewModel, ComparadorFondosViewModelArgs>(args);
			CompararAdobe(fondoUno,fondoDos,fondoTres);
		}

		/// <summary>
		/// Needs two or three selected funds; the ComparadorFondosStr setter re-queries it after
		/// each change of selection.
		/// </summary>
		private bool CanExecuteCompararFondosCommand()
		{
			return fondosSeleccionados != null && fondosSeleccionados.Count > 1;
		}

		public IMvxAsyncCommand ValorLiquidativoCommand
		{
			get
			{
				valorLiquidativoCommand = valorLiquidativoCommand ?? new MvxAsyncCommand(ExecuteValorLiquidativoCommand);
				return valorLiquidativoCommand;
			}
		}

		/// <summary>
		/// This command and the two return commands below only show localized information dialogs
		/// with an Ok button; they change no state.
		/// </summary>
		private async Task ExecuteValorLiquidativoCommand()
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ValorLiquidativoStr"), GetLocalizedText("ValorLiquidativoTitle"), GetLocalizedSharedText("Ok"));
		}
		public IMvxAsyncCommand RentabilidadSimpleCommand
		{
			get
			{
				rentabilidadSimpleCommand = rentabilidadSimpleCommand ?? new MvxAsyncCommand(ExecuteRentabilidadSimpleCommand);
				return rentabilidadSimpleCommand;
			}
		}
		private async Task ExecuteRentabilidadSimpleCommand()
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("RentabilidadSimpleStr"), GetLocalizedText("RentabilidadSimpleTitleStr"), GetLocalizedSharedText("Ok"));
		}
		public IMvxAsyncCommand RentabilidadTAECommand
		{
			get
			{
				rentabilidadTAECommand = rentabilidadTAECommand ?? new MvxAsyncCommand(ExecuteRentabilidadTAECommand);
				return rentabilidadTAECommand;
			}
		}
		private async Task ExecuteRentabilidadTAECommand()
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("RentabilidadTAEStr"), GetLocalizedText("RentabilidadTAETitleStr"), GetLocalizedSharedText("Ok"));
		}

		public IMvxAsyncCommand<FondoItemViewModel> CambioPoliticaCommand
		{
			get
			{
				cambioPoliticaCommand = cambioPoliticaCommand ?? new MvxAsyncCommand<FondoItemViewModel>(async (fondo) =>
				{
					await ExecuteCambioPoliticaCommand(fondo);
				});
				return cambioPoliticaCommand;
			}
		}

		/// <summary>
		/// Shows the policy change dialog only when the fund has TooltipInformacion with a Fecha,
		/// which is formatted dd/MM/yyyy into the CambioPoliticaFecha text; otherwise the tap does
		/// nothing.
		/// </summary>
		private async Task ExecuteCambioPoliticaCommand(FondoItemViewModel fondo)
		{
			if (fondo != null && fondo.TooltipInformacion != null)
			{
				if (fondo.TooltipInformacion.Fecha != null)
					await _navigationService.ShowAlertDialogAsync(string.Format(GetLocalizedText("CambioPoliticaFecha"), fondo.TooltipInformacion.Fecha?.ToString("dd/MM/yyyy")), GetLocalizedText("CambioPolitica"), GetLocalizedSharedText("Ok"));
			}
		}
		public IMvxCommand VerMasCommand
		{
			get
			{
				verMasCommand = verMasCommand ?? new MvxCommand(ExecuteVerMasCommand);
				return verMasCommand;
			}
		}
		private void ExecuteVerMasCommand()
		{
		}

		public IMvxCommand<KeyValuePair<int, string>> SeleccionarOrdenarCommand
		{
			get
			{
				seleccionarOrdenarCommand = seleccionarOrdenarCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (orden) =>
				{
					await ExecuteSeleccionarOrdenarCommand(orden);
				});
				return seleccionarOrdenarCommand;
			}
		}

		/// <summary>
		/// Stores the direction chosen from GetModosOrdenacion (key 2 is descending), and the
		/// setter re-queries OrdenarCommand; nothing is sorted until OrdenarCommand runs.
		/// </summary>
		private async Task ExecuteSeleccionarOrdenarCommand(KeyValuePair<int, string> orden)
		{
			try
			{
				OrdenSeleccionado = orden;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		public IMvxCommand<KeyValuePair<int, string>> SeleccionarModoOrdenacionCommand
		{
			get
			{
				seleccionarModoOrdenacionCommand = seleccionarModoOrdenacionCommand ?? new MvxCommand<KeyValuePair<int, string>>(async (modo) =>
				{
					await ExecuteSeleccionarModoOrdenacionCommand(modo);
				});
				return seleccionarModoOrdenacionCommand;
			}
		}

		/// <summary>
		/// Stores the sort field chosen from GetCamposOrdenacion for the current mode, and the
		/// setter re-queries OrdenarCommand.
		/// </summary>
		private async Task ExecuteSeleccionarModoOrdenacionCommand(KeyValuePair<int, string> modo)
		{
			try
			{
				CamposOrdenacionSeleccionado = modo;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		public IMvxCommand OrdenarExpandibleCommand
		{
			get
			{
				ordenarExpandibleCommand = ordenarExpandibleCommand ?? new MvxCommand(ExecuteOrdenarExpandibleCommand);
				return ordenarExpandibleCommand;
			}
		}
		/// <summary>
		/// Opens or closes the sort panel.
		/// </summary>
		private void ExecuteOrdenarExpandibleCommand()
		{
			OrdenarExpanded = !OrdenarExpanded;
		}
		/// <summary>
		/// Sorts the funds inside each family of the current result while the families keep their
		/// order. The branch is chosen by mode, then by field key; an OrdenSeleccionado key of 2
		/// sorts descending and any other key ascending. LINQ OrderBy is stable, so equal values
		/// keep their previous relative order. A null family list is treated as empty.
		/// </summary>
		private void ExecuteOrdenarCommand()
		{
			foreach (var ff in listadoFondos ?? new List<BuscadorFondoFamiliasViewModel>())
			{
				// Ordenación de datos generales
				switch (TipoBuscadorFondoSeleccionado.Key)
				{
					// Datos Generales
					case DATOS_GENERALES_KEY:
						// Field keys here are the ones GetCamposOrdenacion adds for
						// DATOS_GENERALES_KEY.
						switch (CamposOrdenacionSeleccionado?.Key)
						{
							//Valor liquidativo
							case 1:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosGenerales.ValorLiquidativo).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosGenerales.ValorLiquidativo).ToList();
								}
								break;

							//Fecha
							case 2:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosGenerales.FechaCotizacion).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosGenerales.FechaCotizacion).ToList();
								}
								break;

							//NivelRiesgo									
							case 3:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.NivelRiesgo).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.NivelRiesgo).ToList();
								}
								break;

							//Volatilidad
							case 4:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.Volatilidad).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.Volatilidad).ToList();
								}
								break;

							//ImporteMínimoSuscripcion		
							case 5:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosGenerales.ImporteMinimoSuscripcion).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosGenerales.ImporteMinimoSuscripcion).ToList();
								}
								break;
						}
						break;

					// Rentabilidad actual
					case RENTABILIDAD_ACTUAL_KEY:
						// Keys 1 to 3 sort by the one, three and twelve month returns from
						// DatosRentabilidadActual.
						switch (CamposOrdenacionSeleccionado?.Key)
						{
							//Dias
							case 1:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosRentabilidadActual.Rentabilidad1Mes).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosRentabilidadActual.Rentabilidad1Mes).ToList();
								}
								break;

							//Trimestre
							case 2:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosRentabilidadActual.Rentabilidad3Meses).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosRentabilidadActual.Rentabilidad3Meses).ToList();
								}
								break;

							//Meses
							case 3:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosRentabilidadActual.Rentabilidad12Meses).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosRentabilidadActual.Rentabilidad12Meses).ToList();
								}
								break;
						}
						break;

					// Rentabilildad histórica
					case RENTABILIDAD_HISTORICA_KEY:
						// Keys 1 and 2 sort by the three and five year TAE in
						// DatosRentabilidadActual, keys 3 to 7 by the yearly TAE one to five years
						// back in DatosHistoricos, and keys 8 and 9 by risk and volatility.
						switch (CamposOrdenacionSeleccionado?.Key)
						{
							//3 Últimos Ejercicios
							case 1:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosRentabilidadActual.RentabilidadTae3Anios).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosRentabilidadActual.RentabilidadTae3Anios).ToList();
								}
								break;

							//5 Últimos Ejercicios
							case 2:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosRentabilidadActual.RentabilidadTae5Anios).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosRentabilidadActual.RentabilidadTae5Anios).ToList();
								}
								break;

							//Ejercicio {año movimiento -1}
							case 3:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosHistoricos.RentabilidadTae1Anio).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosHistoricos.RentabilidadTae1Anio).ToList();
								}
								break;

							//Ejercicio {año movimiento -2}
							case 4:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosHistoricos.RentabilidadTae2Anio).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosHistoricos.RentabilidadTae2Anio).ToList();
								}
								break;

							//Ejercicio {año movimiento -3}
							case 5:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosHistoricos.RentabilidadTae3Anio).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosHistoricos.RentabilidadTae3Anio).ToList();
								}
								break;

							//Ejercicio {año movimiento -4}
							case 6:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosHistoricos.RentabilidadTae4Anio).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosHistoricos.RentabilidadTae4Anio).ToList();
								}
								break;

							//Ejercicio {año movimiento -5 }
							case 7:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.DatosHistoricos.RentabilidadTae5Anio).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.DatosHistoricos.RentabilidadTae5Anio).ToList();
								}
								break;

							//NivelRiesgo
							case 8:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.NivelRiesgo).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.NivelRiesgo).ToList();
								}
								break;

							//Volatilidad
							case 9:
								if (OrdenSeleccionado?.Key == 2)
								{
									ff.FondoValores = ff.FondoValores.OrderByDescending(f => f.Volatilidad).ToList();
								}
								else
								{
									ff.FondoValores = ff.FondoValores.OrderBy(f => f.Volatilidad).ToList();
								}
								break;
						}
						break;
				}
			}

			// Reassigns the same list, and the setter's explicit RaisePropertyChanged makes the
			// view redraw the reordered items.
			ListadoFondos = listadoFondos;
			#region Métricas Adobe
			// Records the sort in analytics, labelled with the chosen field's text.
			OrdenarAdobe();
			#endregion Métricas Adobe
		}

		/// <summary>
		/// Both keys must be above zero, so null or the Android prompt (key 0) keeps the command
		/// disabled.
		/// </summary>
		private bool CanExecuteOrdenarCommand()
		{
			return CamposOrdenacionSeleccionado?.Key > 0 && OrdenSeleccionado?.Key > 0;
		}
		#region Leyenda
		public IMvxAsyncCommand MostrarInfoCommand
		{
			get
			{
				_mostrarInfoCommand = _mostrarInfoCommand ?? new MvxAsyncCommand(ExecuteMostrarInfoCommand);
				return (_mostrarInfoCommand);
			}
		}

		/// <summary>
		/// Shows the comparison help dialog.
		/// </summary>
		private async Task ExecuteMostrarInfoCommand()
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("CompararInfo"), GetLocalizedText("CompararFondos"), GetLocalizedSharedText("Ok"));
		}
		#endregion Leyenda
		#endregion Commands

		public override bool OcultarToolbarInferior => false;

		//Propiedades binding
		private IList<KeyValuePair<int, string>> listadoTipoBuscadorFondos;
		/// <summary>
		/// Its setter also rebuilds the chip collection, so LoadTiposBuscadorFondos refreshes the
		/// chips as a side effect.
		/// </summary>
		public IList<KeyValuePair<int, string>> ListadoTipoBuscadorFondos
		{
			get { return listadoTipoBuscadorFondos; }
			set
			{
				SetProperty(ref listadoTipoBuscadorFondos, value);
				SetValuesFiltroAplicado();
			}
		}

		private IDictionary<int, string> listadoCategorias;
		/// <summary>
		/// Category combo entries keyed by family Id, with a key 0 prompt first on Android.
		/// </summary>
		public IDictionary<int, string> ListadoCategorias
		{
			get { return listadoCategorias; }
			set { SetProperty(ref listadoCategorias, value); }
		}

		private IDictionary<int, string> listadoNivelesRiesgo;
		public IDictionary<int, string> ListadoNivelesRiesgo
		{
			get { return listadoNivelesRiesgo; }
			set { SetProperty(ref listadoNivelesRiesgo, value); }
		}

		private IDictionary<int, string> _ListadoHorizonteTemporal;
		public IDictionary<int, string> ListadoHorizonteTemporal
		{
			get { return _ListadoHorizonteTemporal; }
			set { SetProperty(ref _ListadoHorizonteTemporal, value); }
		}

		private IDictionary<int, string> _ListadoContratablesOnline;
		public IDictionary<int, string> ListadoContratablesOnline
		{
			get { return _ListadoContratablesOnline; }
			set { SetProperty(ref _ListadoContratablesOnline, value); }
		}
		private IDictionary<int, string> fondosSostenibles;
		public IDictionary<int, string> FondosSostenibles
		{
			get { return fondosSostenibles; }
			set { SetProperty(ref fondosSostenibles, value); }
		}
		private List<BuscadorFondoFamiliasViewModel> listadoFondos;
		public List<BuscadorFondoFamiliasViewModel> ListadoFondos
		{
			get { return listadoFondos; }
			// SetProperty in MvvmCross raises only when the value changes, so the extra
			// RaisePropertyChanged still notifies the view when the same list is assigned after
			// sorting.
			set { SetProperty(ref listadoFondos, value); RaisePropertyChanged("ListadoFondos"); }
		}

		private List<string> fondosFiltros;
		/// <summary>
		/// ISIN codes returned by the fund picker; the setter rebuilds the chips and re-queries
		/// AplicarFiltroCommand.
		/// </summary>
		public List<string> FondosFiltros
		{
			get { return fondosFiltros; }
			set { SetProperty(ref fondosFiltros, value); SetValuesFiltroAplicado(); AplicarFiltroCommand.RaiseCanExecuteChanged();  }
		}

		private ObservableCollection<KeyValueString> _filtrosAplicados;
		public ObservableCollection<KeyValueString> FiltrosAplicados
		{
			get { return _filtrosAplicados; }
			set { SetProperty(ref _filtrosAplicados, value); }
		}
		/// <summary>
		/// Families from the last successful LoadFondos. ExecuteAplicarFiltroCommand starts from
		/// these, while ListadoFondos holds what is shown.
		/// </summary>
		private List<BuscadorFondoFamiliasViewModel> listadoFondosFamiliaOrigen = new List<BuscadorFondoFamiliasViewModel>();
		//Los campos de ordeancion van a venir del back
		private IDictionary<int, string> listadoCamposOrdenacion;
		/// <summary>
		/// Sort fields for the current mode, rebuilt by GetCamposOrdenacion on each mode change.
		/// </summary>
		public IDictionary<int, string> ListadoCamposOrdenacion
		{
			get { return listadoCamposOrdenacion; }
			set { SetProperty(ref listadoCamposOrdenacion, value); }
		}
		private IDictionary<int, string> listadoModosOrdenacion;
		public IDictionary<int, string> ListadoModosOrdenacion
		{
			get { return listadoModosOrdenacion; }
			set { SetProperty(ref listadoModosOrdenacion, value); }
		}

		private KeyValuePair<int, string> tipoBuscadorFondoSeleccionado;
		/// <summary>
		/// A plain pair, not nullable, so before the first assignment it holds key 0, which is
		/// DATOS_GENERALES_KEY; the first InicializarDatos therefore loads general data. Each
		/// assignment also sends a page-state analytics track.
		/// </summary>
		public KeyValuePair<int, string> TipoBuscadorFondoSeleccionado
		{
			get { return tipoBuscadorFondoSeleccionado; }
			set
			{
				SetProperty(ref tipoBuscadorFondoSeleccionado, value);
				SeleccionarTipoBuscarFondoCommand.RaiseCanExecuteChanged();
				BuscadorFondosAdobe();
			}
		}

		private KeyValuePair<int, string>? categoriaSeleccionada;
		/// <summary>
		/// Nullable so that null can mean no category on iOS. Like the other filter selections
		/// below, its setter rebuilds the chips and re-queries AplicarFiltroCommand.
		/// </summary>
		public KeyValuePair<int, string>? CategoriaSeleccionada
		{
			get { return categoriaSeleccionada; }
			set { SetProperty(ref categoriaSeleccionada, value); SetValuesFiltroAplicado(); AplicarFiltroCommand.RaiseCanExecuteChanged(); }
		}

		private KeyValuePair<int, string>? nivelRiesgoSeleccionado;
		public KeyValuePair<int, string>? NivelRiesgoSeleccionado
		{
			get { return nivelRiesgoSeleccionado; }
			set { SetProperty(ref nivelRiesgoSeleccionado, value); SetValuesFiltroAplicado(); AplicarFiltroCommand.RaiseCanExecuteChanged();  }
		}
		private KeyValuePair<int, string>? _HorizonteTemporalSeleccionado;
		public KeyValuePair<int, string>? HorizonteTemporalSeleccionado
		{
			get { return _HorizonteTemporalSeleccionado; }
			set { SetProperty(ref _HorizonteTemporalSeleccionado, value); SetValuesFiltroAplicado(); AplicarFiltroCommand.RaiseCanExecuteChanged(); }
		}
		private KeyValuePair<int, string>? _ContratableOnlineSeleccionado;
		public KeyValuePair<int, string>? ContratableOnlineSeleccionado
		{
			get { return _ContratableOnlineSeleccionado; }
			set { SetProperty(ref _ContratableOnlineSeleccionado, value); SetValuesFiltroAplicado(); AplicarFiltroCommand.RaiseCanExecuteChanged();  }
		}

		private KeyValuePair<int, string>? fondoSostenibleSeleccionado;
		public KeyValuePair<int, string>? FondoSostenibleSeleccionado
		{
			get { return fondoSostenibleSeleccionado; }
			set { SetProperty(ref fondoSostenibleSeleccionado, value); SetValuesFiltroAplicado(); AplicarFiltroCommand.RaiseCanExecuteChanged();  }
		}
		private bool permitirSeleccionarFondo;
		/// <summary>
		/// Set to true in LoadFondos when funds arrive.
		/// </summary>
		public bool PermitirSeleccionarFondo
		{
			get { return permitirSeleccionarFondo; }
			set { SetProperty(ref permitirSeleccionarFondo, value); }
		}
		private KeyValuePair<int, string>? camposOrdenacionSeleccionado;
		/// <summary>
		/// Sort field chosen by the user; the setter re-queries OrdenarCommand.
		/// </summary>
		public KeyValuePair<int, string>? CamposOrdenacionSeleccionado
		{
			get { return camposOrdenacionSeleccionado; }
			set
			{
				SetProperty(ref camposOrdenacionSeleccionado, value);
				OrdenarCommand.RaiseCanExecuteChanged();
			}
		}


		private KeyValuePair<int, string>? ordenSeleccionado;
		/// <summary>
		/// Ascending or descending choice; the setter re-queries OrdenarCommand.
		/// </summary>
		public KeyValuePair<int, string>? OrdenSeleccionado
		{
			get { return ordenSeleccionado; }
			set
			{
				SetProperty(ref ordenSeleccionado, value);
				OrdenarCommand.RaiseCanExecuteChanged();
			}
		}

		private string fondoStr;
		/// <summary>
		/// Label of the fund filter, either a fund name or the count text, and the text of the
		/// Fondo chip.
		/// </summary>
		public string FondoStr
		{
			get { return fondoStr; }
			set
			{
				SetProperty(ref fondoStr, value);
				AplicarFiltroCommand.RaiseCanExecuteChanged();
			}
		}
		private string _importeSuscripcionInicial;
		/// <summary>
		/// Typed minimum amount, converted with ToDecimal when filtering; null or empty means no
		/// amount filter.
		/// </summary>
		public string ImporteSuscripcionInicial
		{
			get { return _importeSuscripcionInicial; }
			set
			{
				SetProperty(ref _importeSuscripcionInicial, value);
				AplicarFiltroCommand.RaiseCanExecuteChanged();
			}
		}
		string comparadorFondosStr;
		/// <summary>
		/// Comparison label; assigning it is also how selection changes re-query
		/// CompararFondosCommand.
		/// </summary>
		public string ComparadorFondosStr
		{
			get { return comparadorFondosStr; }
			set
			{
				SetProperty(ref comparadorFondosStr, value);
				CompararFondosCommand.RaiseCanExecuteChanged();
			}
		}
		private string denominacionFondosStr;
		public string DenominacionFondosStr
		{
			get { return denominacionFondosStr; }
			set { SetProperty(ref denominacionFondosStr, value); }
		}

		private bool isTipoBuscarFondoExpanded;
		/// <summary>
		/// Open state of the mode combo, flipped when a new mode is picked and also settable by the
		/// view through SetTipoBuscadorFondoExpanded.
		/// </summary>
		public bool IsTipoBuscarFondoExpanded
		{
			get { return isTipoBuscarFondoExpanded; }
			set { SetProperty(ref isTipoBuscarFondoExpanded, value); }
		}

		private bool isCategoriasExpanded;
		/// <summary>
		/// Each of these flags is the open state of one combo, and the matching select command sets
		/// it false after a pick.
		/// </summary>
		public bool IsCategoriasExpanded
		{
			get { return isCategoriasExpanded; }
			set { SetProperty(ref isCategoriasExpanded, value); }
		}

		private bool isNivelRiesgoExpanded;
		public bool IsNivelRiesgoExpanded
		{
			get { return isNivelRiesgoExpanded; }
			set { SetProperty(ref isNivelRiesgoExpanded, value); }
		}
		private bool _IsHorizonteTemporalExpanded;
		public bool IsHorizonteTemporalExpanded
		{
			get { return _IsHorizonteTemporalExpanded; }
			set { SetProperty(ref _IsHorizonteTemporalExpanded, value); }
		}
		private bool _IsContratableOnlineExpanded;
		public bool IsContratableOnlineExpanded
		{
			get { return _IsContratableOnlineExpanded; }
			set { SetProperty(ref _IsContratableOnlineExpanded, value); }
		}
		private bool isFondosSosteniblesExpanded;
		public bool IsFondosSosteniblesExpanded
		{
			get { return isFondosSosteniblesExpanded; }
			set { SetProperty(ref isFondosSosteniblesExpanded, value); }
		}
		private bool _isLeyendaExpanded;
		public bool IsLeyendaExpanded
		{
			get { return _isLeyendaExpanded; }
			set { SetProperty(ref _isLeyendaExpanded, value); }
		}

		private bool ordenarExpanded;
		/// <summary>
		/// Open state of the sort panel, toggled by OrdenarExpandibleCommand and closed by
		/// InicializarOrdenenacion and by chip removal.
		/// </summary>
		public bool OrdenarExpanded
		{
			get { return ordenarExpanded; }
			set { SetProperty(ref ordenarExpanded, value); }
		}

		/// <summary>
		/// Runs the base initialization, then loads lists and funds under the default mode (key 0),
		/// selects the first mode entry, which after LoadTiposBuscadorFondos is the general-data
		/// mode, hides it from the picker and builds both sort lists. Errors go to the shared
		/// handler with true as second argument, and IsBusy is cleared in finally.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				// Activo pantalla de loading
				IsBusy = true;

				Title = GetLocalizedText("Title");
				ComparadorFondosStr = string.Format(GetLocalizedText("ComparadorFondos"), 0);

				// Inicializo datos de la pantalla
				await InicializarDatos();

				// Seleccion inicial
				TipoBuscadorFondoSeleccionado = ListadoTipoBuscadorFondos[0];

				//Eliminamos el tipo de buscador seleccinado de la lista
				ListadoTipoBuscadorFondos = tiposBuscadorFondos.Where(tb => tb.Key != TipoBuscadorFondoSeleccionado.Key).ToList();

				//Deberian venir del servicio
				ListadoCamposOrdenacion =  GetCamposOrdenacion();
				// Directions do not depend on the mode, so they are built here and not on mode
				// change; InicializarOrdenenacion on Android reads this list.
				ListadoModosOrdenacion = GetModosOrdenacion();

				#region Métricas Adobe
				BuscadorFondosAdobe();
				#endregion Métricas Adobe
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, true);
			}
			finally
			{
				// Desactivo pantalla de loading
				IsBusy = false;
			}
		}

		/// <summary>
		/// Builds the combo lists synchronously, then fetches categories and funds one after the
		/// other. LoadFondos and the mapping read the current mode, so callers set
		/// TipoBuscadorFondoSeleccionado before calling this.
		/// </summary>
		private async Task InicializarDatos()
		{
			LoadTiposBuscadorFondos();
			LoadNivelRiesgo();
			LoadSostenible();
			LoadHorizonteTemporal();
			LoadContratableOnline();
			await LoadFamilias();
			await LoadFondos();
		}

		/// <summary>
		/// Rebuilds the three modes with localized labels and publishes the full list; callers then
		/// remove the selected one.
		/// </summary>
		private void LoadTiposBuscadorFondos()
		{
			tiposBuscadorFondos = new List<KeyValuePair<int, string>>();

			tiposBuscadorFondos.Add(new KeyValuePair<int, string>(DATOS_GENERALES_KEY, GetLocalizedText("DatosGenerales")));
			tiposBuscadorFondos.Add(new KeyValuePair<int, string>(RENTABILIDAD_ACTUAL_KEY, GetLocalizedText("RentabilidadActual")));
			tiposBuscadorFondos.Add(new KeyValuePair<int, string>(RENTABILIDAD_HISTORICA_KEY, GetLocalizedText("RentabilidadHistorica")));

			ListadoTipoBuscadorFondos = tiposBuscadorFondos;
		}

		/// <summary>
		/// Risk levels 1 to 7 shown as "n/7", with a key 0 prompt on Android. When filtering, the
		/// key is compared as text with the fund's NivelRiesgo.
		/// </summary>
		private void LoadNivelRiesgo()
		{
			IDictionary<int, string> niveles = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				niveles.Add(0, GetLocalizedText("Nivel"));
			}
			niveles.Add(1, "1/7");
			niveles.Add(2, "2/7");
			niveles.Add(3, "3/7");
			niveles.Add(4, "4/7");
			niveles.Add(5, "5/7");
			niveles.Add(6, "6/7");
			niveles.Add(7, "7/7");
			ListadoNivelesRiesgo = niveles;
		}
		/// <summary>
		/// Keys 1, 4 and 6 are year caps and 7 means above six years; the filter switch in
		/// ExecuteAplicarFiltroCommand relies on these exact keys.
		/// </summary>
		private void LoadHorizonteTemporal()
		{
			IDictionary<int, string> horizonteTemporal = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				horizonteTemporal.Add(0, GetLocalizedText("HorizonteTemporal"));
			}
			horizonteTemporal.Add(1, "Hasta 1 año");
			horizonteTemporal.Add(4, "Hasta 4 años");
			horizonteTemporal.Add(6, "Hasta 6 años");
			horizonteTemporal.Add(7, "Más de 6 años");
			ListadoHorizonteTemporal = horizonteTemporal;
		}
		/// <summary>
		/// Key 1 is SI and key 2 is NO; the filter keeps sustainable funds for key 1 and the others
		/// for any other non-zero key.
		/// </summary>
		private void LoadSostenible()
		{
			IDictionary<int, string> sostenible = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				sostenible.Add(0, GetLocalizedText("FondosSostenible"));
			}
			sostenible.Add(1, "SI");
			sostenible.Add(2, "NO");
			FondosSostenibles = sostenible;
		}
		/// <summary>
		/// Same shape as LoadSostenible, for the online contracting combo.
		/// </summary>
		private void LoadContratableOnline()
		{
			IDictionary<int, string> sostenible = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				sostenible.Add(0, GetLocalizedText("ContratableOnline"));
			}
			sostenible.Add(1, "SI");
			sostenible.Add(2, "NO");
			ListadoContratablesOnline = sostenible;
		}
		/// <summary>
		/// Resolves the funds manager from the IoC container and fetches families; the category
		/// list is replaced only when the response has families, otherwise it keeps its previous
		/// value.
		/// </summary>
		private async Task LoadFamilias()
		{
			IFondosManager fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
			var response = await fondosManager.ObtenerFamilias(new GetFamiliasRequest());
			if (response != null && response.Familias != null && response.Familias.Any())
			{
				ListadoCategorias = MappingFamilias(response.Familias.ToList());
			}
		}

		/// <summary>
		/// Fetches funds for the current mode: key 0 asks for general data, 1 for current return,
		/// any other key for historic return. On a non-empty response the shown list and the filter
		/// source are replaced with newly built items and fund selection is allowed; on a null or
		/// empty response both keep their previous contents.
		/// </summary>
		private async Task LoadFondos()
		{
			IFondosManager fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
			var request = new GetFondosRequest
			{
				BancaPrivada = false,
				FondosCliente = true,
				Mifid = false,
			};

			if (tipoBuscadorFondoSeleccionado.Key == 0)
			{
				request.OrigenLlamada = OrigenLlamadaGetFondos.BuscadorDatosGenerales;
			}
			else if (tipoBuscadorFondoSeleccionado.Key == 1)
			{
				request.OrigenLlamada = OrigenLlamadaGetFondos.RentabilidadActual;
			}
			else
			{
				request.OrigenLlamada = OrigenLlamadaGetFondos.RentabilidadHistorica;
			}

			var response = await fondosManager.ObtenerFondos(request);
			if (response != null && response.FondosFamilias != null && response.FondosFamilias.Any())
			{
				// The same list object becomes both ListadoFondos and, on the next line, the
				// filter source.
				ListadoFondos = MappingFondosFamilias(response?.FondosFamilias.ToList());
				listadoFondosFamiliaOrigen = ListadoFondos;
				PermitirSeleccionarFondo = true;
			}
		}

		/// <summary>
		/// Builds the category dictionary from family Id and Texto. A repeated Id, or an Id of 0 on
		/// Android where 0 is the prompt, makes Dictionary.Add throw ArgumentException, which
		/// reaches the caller's catch.
		/// </summary>
		private IDictionary<int, string> MappingFamilias(List<FamiliaDto> familiaDtos)
		{
			IDictionary<int, string> categorias = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				categorias.Add(new KeyValuePair<int, string>(0, GetLocalizedText("CategoriaGama")));
			}
			foreach (var familia in familiaDtos)
			{
				categorias.Add(new KeyValuePair<int, string>(familia.Id, familia.Texto));
			}
			return categorias;
		}

		/// <summary>
		/// Turns service families into item view models and rebuilds fondosOrigen alongside, so
		/// each fund object sits both in its family and in the flat list. Each item gets this view
		/// model's command instances and display strings: null numbers become "--", returns get "
		/// %" and the value gets " €". The mode flags copy the current mode so the item shows that
		/// mode's columns. DatosGenerales, DatosRentabilidadActual, DatosHistoricos and
		/// TooltipInformacion are read without null checks, so a null one throws and aborts the
		/// whole mapping.
		/// </summary>
		private List<BuscadorFondoFamiliasViewModel> MappingFondosFamilias(List<FondoFamiliasDto> fondoFamiliasDtos)
		{
			fondosOrigen = new List<FondoItemViewModel>();
			List<BuscadorFondoFamiliasViewModel> listFondosFamilias = new List<BuscadorFondoFamiliasViewModel>();
			var noInfo = "--";

			foreach (var fondosFamilia in fondoFamiliasDtos)
			{
				BuscadorFondoFamiliasViewModel fondoFamilia = new BuscadorFondoFamiliasViewModel();

				fondoFamilia.Familia = fondosFamilia.Familia;
				fondoFamilia.OrdenarStr = GetLocalizedText("OrdenarLower");
				fondoFamilia.ValorLiquidativoCommand = ValorLiquidativoCommand;
				fondoFamilia.VerMasCommand = VerMasCommand;
				fondoFamilia.VerMasStr = GetLocalizedText("VerMas");

				fondoFamilia.FondoValores = new List<FondoItemViewModel>();
				foreach (var fondoValores in fondosFamilia.FondoValores)
				{
					FondoItemViewModel fondo = new FondoItemViewModel();

					fondo.ClaveValor = fondoValores.ClaveValor;
					fondo.CodificacionFamiliaCatalogo = fondoValores.CodificacionFamiliaCatalogo;
					fondo.CodigoISIN = fondoValores.CodigoISIN;
					fondo.ComisionCustodia = fondoValores.ComisionCustodia;
					fondo.ComisionReembolso = fondoValores.ComisionReembolso;
					fondo.ComisionSuscripcion = fondoValores.ComisionSuscripcion;
					fondo.DatosGenerales = fondoValores.DatosGenerales;
					fondo.DatosHistoricos = fondoValores.DatosHistoricos;
					fondo.DatosRentabilidadActual = fondoValores.DatosRentabilidadActual;
					fondo.DescripcionFamilia = fondoValores.DescripcionFamilia;
					fondo.EsFondoTalvotix = fondoValores.EsFondoTalvotix;
					fondo.Familia = fondoValores.Familia;
					fondo.FechaCambioPoliticaInversion = fondoValores.FechaCambioPoliticaInversion;
					fondo.FechaDesdeExencionDeComisionReembolso = fondoValores.FechaDesdeExencionDeComisionReembolso;
					fondo.FechaDesdeExencionDeComisionSuscripcion = fondoValores.FechaDesdeExencionDeComisionSuscripcion;
					fondo.FechaHastaExencionDeComisionReembolso = fondoValores.FechaHastaExencionDeComisionReembolso;
					fondo.FechaHastaExencionDeComisionSuscripcion = fondoValores.FechaHastaExencionDeComisionSuscripcion;
					fondo.NivelRiesgo = fondoValores.NivelRiesgo;
					fondo.Nombre = fondoValores.Nombre;
					fondo.NombreFondoCatalogo = fondoValores.NombreFondoCatalogo;
					fondo.TipoFondo = fondoValores.TipoFondo;
					fondo.TipoGestora = fondoValores.TipoGestora;
					fondo.TooltipInformacion = fondoValores.TooltipInformacion;
					fondo.TramosComisionRembolso = fondoValores.TramosComisionRembolso;
					fondo.Volatilidad = fondoValores.Volatilidad;
					fondo.IsDatosGenerales = (this.TipoBuscadorFondoSeleccionado.Key == DATOS_GENERALES_KEY);
					fondo.IsRentabilidadActual = (this.TipoBuscadorFondoSeleccionado.Key == RENTABILIDAD_ACTUAL_KEY);
					fondo.IsRentabilidadHistorica = (this.TipoBuscadorFondoSeleccionado.Key == RENTABILIDAD_HISTORICA_KEY);
					fondo.IsCambioPoliticaInversora = fondoValores.TooltipInformacion.Fecha != null;


					fondo.ImporteMinimoSuscripcion = fondoValores.DatosGenerales.ImporteMinimoSuscripcion;
					fondo.ImporteMinimoSuscripcionInicial = fondoValores.DatosGenerales.ImporteMinimoSuscripcionInicial;
					fondo.ValorLiquidativoStr = fondoValores.DatosGenerales.ValorLiquidativo == null ? noInfo : $"{fondoValores.DatosGenerales.ValorLiquidativo} €";
					fondo.FechaCotizacionStr = fondoValores.DatosGenerales.FechaCotizacion?.ToString("dd/MM/yyyy");
					// N2 gives two decimals in the current culture, so 3.456 shows as 3.46 with
					// the culture's separator, followed by " %".
					fondo.VolatilidadStr = fondoValores.Volatilidad == null ? noInfo : fondoValores.Volatilidad.Value.ToString("N2") + " %";
					// Appends "/7" to the risk text, so NivelRiesgo 4 gives "4/7".
					fondo.NivelRiesgoStr = fondoValores.NivelRiesgo + "/7";

					fondo.DownloadDocumentosFondoCommand = DownloadDocumentosFondoCommand;
					fondo.DatosGeneralesFondoCommand = DatosGeneralesFondoCommand;
					fondo.SeleccionarFondoCommand = SeleccionarFondoCommand;
					fondo.RentabilidadSimpleCommand = RentabilidadSimpleCommand;
					fondo.RentabilidadTAECommand = RentabilidadTAECommand;
					fondo.CambioPoliticaCommand = CambioPoliticaCommand;
					// Year labels use the device clock: the current year, then one to five years
					// back for the yearly return columns.
					fondo.EjercicioStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year);
					fondo.TaeHistoricoAnioAnteriorStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 1);
					fondo.RentabilidadTae1AnioStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 1);
					fondo.RentabilidadTae2AnioStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 2);
					fondo.RentabilidadTae3AnioStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 3);
					fondo.RentabilidadTae4AnioStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 4);
					fondo.RentabilidadTae5AnioStr = string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 5);
					fondo.Rentabilidad1MesStr = fondoValores.DatosRentabilidadActual.Rentabilidad1Mes == null ? noInfo : fondoValores.DatosRentabilidadActual.Rentabilidad1Mes.Value + " %";
					fondo.Rentabilidad3MesesStr = fondoValores.DatosRentabilidadActual.Rentabilidad3Meses == null ? noInfo : fondoValores.DatosRentabilidadActual.Rentabilidad3Meses.Value + " %";
					fondo.Rentabilidad12MesesStr = fondoValores.DatosRentabilidadActual.Rentabilidad12Meses == null ? noInfo : fondoValores.DatosRentabilidadActual.Rentabilidad12Meses.Value + " %";
					fondo.RentabilidadActualStr = fondoValores.DatosRentabilidadActual.RentabilidadActual == null ? noInfo : fondoValores.DatosRentabilidadActual.RentabilidadActual.Value + " %";
					fondo.RentabilidadTae3AniosStr = fondoValores.DatosRentabilidadActual.RentabilidadTae3Anios == null ? noInfo : fondoValores.DatosRentabilidadActual.RentabilidadTae3Anios.Value + " %";
					fondo.RentabilidadTae5AniosStr = fondoValores.DatosRentabilidadActual.RentabilidadTae5Anios == null ? noInfo : fondoValores.DatosRentabilidadActual.RentabilidadTae5Anios.Value + " %";
					fondo.RentabilidadTae1Anio = fondoValores.DatosHistoricos.RentabilidadTae1Anio == null ? noInfo : fondoValores.DatosHistoricos.RentabilidadTae1Anio.Value + " %";
					fondo.RentabilidadTae2Anio = fondoValores.DatosHistoricos.RentabilidadTae2Anio == null ? noInfo : fondoValores.DatosHistoricos.RentabilidadTae2Anio.Value + " %";
					fondo.RentabilidadTae3Anio = fondoValores.DatosHistoricos.RentabilidadTae3Anio == null ? noInfo : fondoValores.DatosHistoricos.RentabilidadTae3Anio.Value + " %";
					fondo.RentabilidadTae4Anio = fondoValores.DatosHistoricos.RentabilidadTae4Anio == null ? noInfo : fondoValores.DatosHistoricos.RentabilidadTae4Anio.Value + " %";
					fondo.RentabilidadTae5Anio = fondoValores.DatosHistoricos.RentabilidadTae5Anio == null ? noInfo : fondoValores.DatosHistoricos.RentabilidadTae5Anio.Value + " %";
					fondo.MasInformacion = GetLocalizedText("MasInformacion");
					// Missing nullable booleans here and below become false.
					fondo.VolatilidadInferior3Anios = fondoValores.VolatilidadInferior3Anios.HasValue && fondoValores.VolatilidadInferior3Anios.Value == true;
					fondo.VolatilidadInferior3AniosText = GetLocalizedText("BalloonVolatilidad");
					fondo.Sostenible = fondoValores.Sostenible.HasValue && fondoValores.Sostenible.Value == true;
					fondo.HorizonteTemporal = fondoValores.HorizonteTemporal;
					// The label uses the same day cut-offs as the horizon filter.
					fondo.HorizonteTemporalStr = GetHorizonteTemporalFondoStr(fondoValores.HorizonteTemporal);
					fondo.PorcentajeCostesRecurrentes = fondoValores.PorcentajeCostesRecurrentes == null ? noInfo : fondoValores.PorcentajeCostesRecurrentes.Value.ToString("N2") + " %";
					fondo.ContratableOnline = fondoValores.ContratableOnline.HasValue && fondoValores.ContratableOnline.Value == true;

					fondoFamilia.FondoValores.Add(fondo);
					// The same instance goes into fondosOrigen, so setting Seleccionado through
					// fondosOrigen changes the item shown in its family.
					fondosOrigen.Add(fondo);
				}

				fondoFamilia.FondoValores = fondoFamilia.FondoValores;
				listFondosFamilias.Add(fondoFamilia);
			}

			return listFondosFamilias;
		}

		/// <summary>
		/// Maps a horizon in days to a label using the 365, 1460 and 2190 day cut-offs of the
		/// filter; null gives "0 años". So 365 gives "Hasta 1 año", 400 gives "Hasta 4 años" and
		/// 2191 gives "Más de 6 años".
		/// </summary>
		private string GetHorizonteTemporalFondoStr(decimal? horizonteTemporal)
		{
			int inferior_1_year = 1 * 365;
			int inferior_4_year = 4 * 365;
			int inferior_6_year = 6 * 365;
			string horizonteStr = "0 años";
			if (horizonteTemporal != null)
			{
				if (horizonteTemporal <= inferior_1_year)
				{
					horizonteStr = "Hasta 1 año";
				}
				else if (horizonteTemporal <= inferior_4_year)
				{
					horizonteStr = "Hasta 4 años";
				}
				else if (horizonteTemporal <= inferior_6_year)
				{
					horizonteStr = "Hasta 6 años";
				}
				else
				{
					horizonteStr = "Más de 6 años";
				}
			}

			return horizonteStr;
		}
		/// <summary>
		/// Sort fields for the current mode, keyed as ExecuteOrdenarCommand expects, with a key 0
		/// prompt first on Android; rebuilt on each mode change.
		/// </summary>
		private IDictionary<int, string> GetCamposOrdenacion()
		{
			Dictionary<int, string> campos = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				campos.Add(0, GetLocalizedText("Categoria"));
			}
			switch (TipoBuscadorFondoSeleccionado.Key)
			{
				case DATOS_GENERALES_KEY:
					campos.Add(1, GetLocalizedText("ValorLiquidativo"));
					campos.Add(2, GetLocalizedText("Fecha"));
					campos.Add(3, GetLocalizedText("NivelRiesgo"));
					campos.Add(4, GetLocalizedText("Volatilidad"));
					campos.Add(5, GetLocalizedText("MinimoSuscripcion"));
					break;

				case RENTABILIDAD_ACTUAL_KEY:
					campos.Add(1, GetLocalizedText("Dias"));
					campos.Add(2, GetLocalizedText("Trimestre"));
					campos.Add(3, GetLocalizedText("Meses"));
					campos.Add(4, string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year));
					break;

				case RENTABILIDAD_HISTORICA_KEY:
					campos.Add(1, GetLocalizedText("Hace3Ejercicios"));
					campos.Add(2, GetLocalizedText("HAce5Ejercicios"));
					campos.Add(3, string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 1));
					campos.Add(4, string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 2));
					campos.Add(5, string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 3));
					campos.Add(6, string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 4));
					campos.Add(7, string.Format(GetLocalizedText("Ejercicio"), DateTime.Now.Year - 5));
					campos.Add(8, GetLocalizedText("NivelRiesgo"));
					campos.Add(9, GetLocalizedText("Volatilidad"));
					break;
			}

			return campos;
		}

		/// <summary>
		/// Key 1 is ascending and key 2 descending; ExecuteOrdenarCommand sorts descending only for
		/// key 2.
		/// </summary>
		private IDictionary<int, string> GetModosOrdenacion()
		{
			Dictionary<int, string> modos = new Dictionary<int, string>();
			if (App.IsAndroid())
			{
				modos.Add(0, GetLocalizedText("Orden"));
			}
			modos.Add(1, GetLocalizedText("Ascendente"));
			modos.Add(2, GetLocalizedText("Descendente"));
			return modos;
		}

		/// <summary>
		/// Resets the sort selection to the Android prompts (key 0) or to null, both of which keep
		/// OrdenarCommand disabled, and closes the sort panel. On Android both sort lists must
		/// already be set, or ElementAt throws.
		/// </summary>
		private void InicializarOrdenenacion()
		{
			if (App.IsAndroid())
			{
				CamposOrdenacionSeleccionado = ListadoCamposOrdenacion.ElementAt(0);
				OrdenSeleccionado = listadoModosOrdenacion.ElementAt(0);
			}
			else
			{
				CamposOrdenacionSeleccionado = null;
				OrdenSeleccionado = null;
			}

			OrdenarExpanded = false;
		}

		/// <summary>
		/// Lets the view set the mode combo's open state directly.
		/// </summary>
		public void SetTipoBuscadorFondoExpanded(bool v)
		{
			IsTipoBuscarFondoExpanded = v;
		}
		#region Metricas Adobe
		/// <summary>
		/// Lower-case label of the current mode, used in analytics subsections and as process
		/// origin for the document screen; an unknown key gives an empty string.
		/// </summary>
		public string CurrentSectionAdobe
		{
			get
			{
				switch (this.TipoBuscadorFondoSeleccionado.Key)
				{
					// Datos Generales
					case DATOS_GENERALES_KEY:
						return "datos generales";
					// RENTABILIDAD_ACTUAL
					case RENTABILIDAD_ACTUAL_KEY:
						return "rentabilidad actual";
					// RENTABILIDAD_HISTORICA
					case RENTABILIDAD_HISTORICA_KEY:
						return "rentabilidad historica";
					default:
						return "";
				}
			}
		}

		/// <summary>
		/// Sends a page-state analytics track for the current mode; called from the mode setter and
		/// from Initialize.
		/// </summary>
		private void BuscadorFondosAdobe()
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "buscador", this.CurrentSectionAdobe, "", "", "")
				.WithProductType("fondos")
				.WithProcessType("operativa cliente")
				.Build());
		}

		/// <summary>
		/// Records a sort action, labelled with the chosen field's text in lower case, or an empty
		/// label when no field is chosen.
		/// </summary>
		private void OrdenarAdobe()
		{
			var filtro = (CamposOrdenacionSeleccionado != null)
			? CamposOrdenacionSeleccionado.Value.Value
			: string.Empty;
			filtro = filtro.ToLower();

			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "buscador", this.CurrentSectionAdobe, "", "", "")
				.WithProductType("fondos")
				.WithProcessType("operativa cliente")
				.WithEventCategory("herramientas")
				.WithEventAction("ordenar-resultados")
				.WithEventLabel(filtro)
				.WithEvent("event33")
				.Build());
		}
		/// <summary>
		/// Records a filter action for the current mode, with no label.
		/// </summary>
		private void FiltrarAdobe()
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "buscador", this.CurrentSectionAdobe, "", "", "")
				.WithProductType("fondos")
				.WithProcessType("operativa cliente")
				.WithEventCategory("herramientas")
				.WithEventAction("filtrar")
				.WithEvent("event33")
				.Build());
		}
		/// <summary>
		/// Records a comparison; null entries are skipped and each fund becomes "Nombre (ISIN)",
		/// joined by colons, so two funds give "A (X1):B (X2)".
		/// </summary>
		private void CompararAdobe(params FondoItemViewModel[] fondos)
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "buscador", this.CurrentSectionAdobe, "", "", "")
				.WithProductType("fondos")
				.WithProcessType("operativa cliente")
				.WithEventCategory("comparador-fondos")
				.WithEventAction("comparar")
				.WithEventLabel(string.Join(":", fondos?.Where(f => f != null).Select(f => $"{f.Nombre} ({f.CodigoISIN})")))
				.WithEvent("event37")
				.Build());
		}
		#endregion Metricas Adobe
	}
}
