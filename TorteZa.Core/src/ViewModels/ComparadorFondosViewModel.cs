/*
 * Drives a screen that compares up to three investment funds side by side. Initialize first loads
 * the client's fund catalogue into fondos, then restores any funds passed in through
 * InputParameter. SeleccionarFondos opens a selector screen that returns a list of ISIN codes.
 * Those codes are kept in seleccionados, in the same order as the three slot properties
 * FondoUno/Dos/TresSeleccionado. CompararCommand turns that list into result rows, one per
 * attribute title, with one cell per selected fund. The remove, view-more, download and tooltip
 * commands then change that selection or those results, and most user actions also record an
 * analytics state.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross.Commands;
using System.Text;
using System.Web;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// The order and contents of seleccionados must stay in step with the three slot properties,
	/// because removal shifts both together by position.
	/// </summary>
	public class ComparadorFondosViewModel : BaseReturnableWizardViewModel<ComparadorFondosViewModelArgs>
	{
		/// <summary>
		/// Flattened catalogue from the last successful LoadFondos; every ISIN lookup in this class
		/// searches it with FirstOrDefault, so the first entry wins when an ISIN appears twice.
		/// </summary>
		private List<FondoItemViewModel> fondos;
		/// <summary>
		/// ISIN codes of the current selection in slot order, at most three as handled by
		/// SetSeleccionFondo; created only when InputParameter is non-null or replaced by the
		/// selector's result.
		/// </summary>
		private List<string> seleccionados;

		/// <summary>
		/// Declares this screen a checkpoint the base wizard treats as non-returnable; the
		/// behaviour behind the flag lives in the base class.
		/// </summary>
		protected override bool IsNonReturnableCheckpoint => true;
		public override bool OcultarToolbarInferior { get { return false; } }
		public override bool UsarAspaParaCancelar { get { return true; } }
		public ComparadorFondosViewModel() : base()
		{
		}

		/// <summary>
		/// Order matters here: the catalogue must load before any slot is assigned, because each
		/// slot setter looks its fund up in fondos by ISIN.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				// IsBusy stays true across the network load and the slot restore, and the finally
				// block clears it even when an error is handled.
				IsBusy = true;
				Title = GetLocalizedText("Title");

				// If the service returns no families, fondos keeps its previous value, which is
				// null on the first load, and the later lookups then throw into the catch below.
				await LoadFondos();

				// Without input parameters seleccionados is never created here, so the selection
				// starts empty and CompararCommand stays disabled.
				if (InputParameter != null)
				{
					// Restored codes are appended in slot order, so a caller passing only slots
					// one and three gives a two-item list whose second entry belongs to slot
					// three.
					seleccionados = new();

					if (InputParameter.FondoUnoSeleccionado != null)
					{
						// Assigning the property runs its setter, which fills the display ISIN and
						// name and refreshes command availability before the catalogue flag is
						// set.
						FondoUnoSeleccionado = InputParameter.FondoUnoSeleccionado;
						// ToList forces the lazy Select to run; without it the Seleccionado
						// assignments would never execute. Every catalogue entry with this ISIN is
						// flagged, not just the first.
						fondos.Where(f => f.CodigoISIN == fondoUnoSeleccionado.CodigoISIN).Select(f => f.Seleccionado = true).ToList();
						seleccionados.Add(FondoUnoSeleccionado.CodigoISIN);
					}
					if (InputParameter.FondoDosSeleccionado != null)
					{
						FondoDosSeleccionado = InputParameter.FondoDosSeleccionado;
						fondos.Where(f => f.CodigoISIN == fondoDosSeleccionado.CodigoISIN).Select(f => f.Seleccionado = true).ToList();
						seleccionados.Add(FondoDosSeleccionado.CodigoISIN);
					}
					if (InputParameter.FondoTresSeleccionado != null)
					{
						FondoTresSeleccionado = InputParameter.FondoTresSeleccionado;
						fondos.Where(f => f.CodigoISIN == fondoTresSeleccionado.CodigoISIN).Select(f => f.Seleccionado = true).ToList();
						seleccionados.Add(FondoTresSeleccionado.CodigoISIN);
					}
				}
				// Records the screen-view analytics state only after loading succeeds; an
				// exception skips it.
				InitializeAdobe();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Asks the funds manager for the client's own funds for the comparator origin, then
		/// replaces fondos only when at least one family comes back.
		/// </summary>
		private async Task LoadFondos()
		{
			// The manager is resolved from the MvvmCross IoC container on each call rather than
			// held in a field.
			IFondosManager _fondosManager = MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>();

			// The flags ask for the client's funds with the comparator as call origin; the meaning
			// of BancaPrivada and Mifid is defined by the service contract.
			GetFondosRequest request = new()
			{
				BancaPrivada = false,
				FondosCliente = true,
				Mifid = false,
				OrigenLlamada = OrigenLlamadaGetFondos.Comparador

			};

			// A null response, or one whose FondosFamilias is null, falls through the
			// null-conditional chain to a null list and leaves fondos unchanged.
			var response = await _fondosManager.ObtenerFondos(request);

			List<FondoFamiliasDto>? fondoFamiliasDtos = response?.FondosFamilias?.ToList();
			if (fondoFamiliasDtos != null && fondoFamiliasDtos.Any())
			{
				fondos = MappingFondosItemViewModel(fondoFamiliasDtos);
			}
		}

		/// <summary>
		/// Flattens every family's FondoValores into one list, keeping family order and then value
		/// order; an empty family adds nothing, and duplicate ISINs are kept as separate items.
		/// </summary>
		private List<FondoItemViewModel> MappingFondosItemViewModel(List<FondoFamiliasDto> fondoFamiliasDtos)
		{
			List<FondoItemViewModel> fondosResult = new();
			// Placeholder shown when a fund has no recurring-cost percentage.
			var unidadMedida = "--";
			foreach (var fondoFamiliasDto in fondoFamiliasDtos)
			{
				foreach (var fondoValor in fondoFamiliasDto.FondoValores)
				{
					// Copies the DTO fields across and adds display fields. NombreISIN joins name
					// and code as "Nombre - ISIN". Nullable flags become false when null.
					// HorizonteTemporalStr is bucketed by GetHorizonteTemporalFondoStr. Costs use
					// N2 plus " %", so 1.5 becomes "1.50 %" or "1,50 %" depending on the current
					// culture, and null becomes "--".
					FondoItemViewModel fondoItemViewModel = new()
					{
						ClaveValor = fondoValor.ClaveValor,
						CodificacionFamiliaCatalogo = fondoValor.CodificacionFamiliaCatalogo,
						CodigoISIN = fondoValor.CodigoISIN,
						ComisionCustodia = fondoValor.ComisionCustodia,
						ComisionReembolso = fondoValor.ComisionReembolso,
						ComisionSuscripcion = fondoValor.ComisionSuscripcion,
						DatosGenerales = fondoValor.DatosGenerales,
						DatosHistoricos = fondoValor.DatosHistoricos,
						DatosRentabilidadActual = fondoValor.DatosRentabilidadActual,
						DescripcionFamilia = fondoValor.DescripcionFamilia,
						EsFondoTalvotix = fondoValor.EsFondoTalvotix,
						Familia = fondoValor.Familia,
						FechaCambioPoliticaInversion = fondoValor.FechaCambioPoliticaInversion,
						FechaDesdeExencionDeComisionReembolso = fondoValor.FechaDesdeExencionDeComisionReembolso,
						FechaDesdeExencionDeComisionSuscripcion = fondoValor.FechaDesdeExencionDeComisionSuscripcion,
						FechaHastaExencionDeComisionReembolso = fondoValor.FechaHastaExencionDeComisionReembolso,
						FechaHastaExencionDeComisionSuscripcion = fondoValor.FechaHastaExencionDeComisionSuscripcion,
						NivelRiesgo = fondoValor.NivelRiesgo,
						Nombre = fondoValor.Nombre,
						NombreFondoCatalogo = fondoValor.NombreFondoCatalogo,
						TipoFondo = fondoValor.TipoFondo,
						TipoGestora = fondoValor.TipoGestora,
						TooltipInformacion = fondoValor.TooltipInformacion,
						TramosComisionRembolso = fondoValor.TramosComisionRembolso,
						Volatilidad = fondoValor.Volatilidad,
						NombreISIN = fondoValor.Nombre + " - " + fondoValor.CodigoISIN,
						VolatilidadInferior3Anios = (fondoValor.VolatilidadInferior3Anios != null && fondoValor.VolatilidadInferior3Anios.Value == true),
						VolatilidadInferior3AniosText = GetLocalizedText("BalloonVolatilidad"),
						Sostenible = (fondoValor.Sostenible != null && fondoValor.Sostenible.Value == true) ? true : false,
						HorizonteTemporal = fondoValor.HorizonteTemporal,
						HorizonteTemporalStr = GetHorizonteTemporalFondoStr(fondoValor.HorizonteTemporal),
						PorcentajeCostesRecurrentes = (fondoValor.PorcentajeCostesRecurrentes == null ? unidadMedida : fondoValor.PorcentajeCostesRecurrentes.Value.ToString("N2") + " %")
					};

					fondosResult.Add(fondoItemViewModel);
				}
			}

			return fondosResult;
		}

		/// <summary>
		/// Maps a list of ISINs onto the slots by position, so ["A","B"] sets slot one to A and
		/// slot two to B.
		/// </summary>
		private void SetSeleccionFondo(List<string> seleccionados)
		{
			// Counts other than 1, 2 or 3 assign no slot, and slots beyond the count are not reset
			// here, so a slot filled earlier keeps its fund.
			if (seleccionados.Count == 1)
			{
				FondoUnoSeleccionado = fondos.Where(f => f.CodigoISIN == seleccionados[0]).FirstOrDefault();
			}

			if (seleccionados.Count == 2)
			{
				FondoUnoSeleccionado = fondos.Where(f => f.CodigoISIN == seleccionados[0]).FirstOrDefault();
				FondoDosSeleccionado = fondos.Where(f => f.CodigoISIN == seleccionados[1]).FirstOrDefault();
			}

			if (seleccionados.Count == 3)
			{
				FondoUnoSeleccionado = fondos.Where(f => f.CodigoISIN == seleccionados[0]).FirstOrDefault();
				FondoDosSeleccionado = fondos.Where(f => f.CodigoISIN == seleccionados[1]).FirstOrDefault();
				FondoTresSeleccionado = fondos.Where(f => f.CodigoISIN == seleccionados[2]).FirstOrDefault();
			}

			// Flags are only set to true; a catalogue item dropped from the new list keeps
			// whatever Seleccionado value it already had.
			foreach (var item in seleccionados)
			{
				fondos.Where(f => f.CodigoISIN == item).Select(f => f.Seleccionado = true).ToList();
			}
		}

		/// <summary>
		/// Opens the selector screen with the current codes as its filter and waits for the
		/// returned list of ISINs.
		/// </summary>
		private async Task SeleccionarFondos()
		{
			var args = new ComparadorFondoSeleccionarViewModelArgs
			{
				FondosFiltros = seleccionados
			};

			// A null result comes back when the selector closes without returning a list; the
			// current selection is then left as it was.
			var selectedResult = await _navigationService.Navigate<ComparadorFondoSeleccionarViewModel, ComparadorFondoSeleccionarViewModelArgs, List<string>>(args);
			// The returned list replaces seleccionados wholesale before the slots are re-mapped
			// from it.
			if (selectedResult != null)
			{
				seleccionados = selectedResult;
				SetSeleccionFondo(seleccionados);
				// With two or three funds chosen the comparison runs at once. A single fund only
				// fills slot one and leaves the results as they were.
				if (seleccionados.Count() > 1)
				{
					await CompararCommand.ExecuteAsync();
				}
			}
			else
			{
				selectedResult = seleccionados;
			}
		}

		#region Commands
		private IMvxAsyncCommand seleccionarFondosCommand;
		/// <summary>
		/// The command is created lazily on first access and cached in the backing field. Execution
		/// always proceeds, and errors from navigation or mapping reach the shared handler.
		/// </summary>
		public IMvxAsyncCommand SeleccionarFondosCommand => seleccionarFondosCommand ?? (seleccionarFondosCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFondosCommandAsync(), CanExecuteSeleccionarFondosCommand));
		private async Task ExecuteSeleccionarFondosCommandAsync()
		{
			try
			{
				await SeleccionarFondos();
				IncluirAdobe();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}
		private bool CanExecuteSeleccionarFondosCommand() { return true; }

		private IMvxAsyncCommand seleccionarFondosTresCommand;
		/// <summary>
		/// Runs the same selector flow as SeleccionarFondosCommand but is enabled only once slots
		/// one and two are filled. The slot setters re-raise its availability.
		/// </summary>
		public IMvxAsyncCommand SeleccionarFondosTresCommand => seleccionarFondosTresCommand ?? (seleccionarFondosTresCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFondosTresCommandAsync(), CanSeleccionarFondosTresCommand));
		private async Task ExecuteSeleccionarFondosTresCommandAsync()
		{
			try
			{
				await SeleccionarFondos();
				IncluirAdobe();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}
		/// <summary>
		/// Enabled only when slots one and two are both filled.
		/// </summary>
		private bool CanSeleccionarFondosTresCommand() { return (FondoUnoSeleccionado != null && FondoDosSeleccionado != null); }

		private IMvxCommand<int> eliminarFondoCommand;
		/// <summary>
		/// The async body is started fire-and-forget inside a synchronous MvxCommand, so the
		/// command returns before removal finishes. Exceptions are caught inside
		/// ExecuteEliminarFondoCommandAsync itself.
		/// </summary>
		public IMvxCommand<int> EliminarFondoCommand => eliminarFondoCommand ?? (eliminarFondoCommand = new MvxCommand<int>((int indice) => { _ = ExecuteEliminarFondoCommandAsync(indice); }, (int indice) => CanExecuteEliminarFondoCommand(indice)));
		private async Task ExecuteEliminarFondoCommandAsync(int indice)
		{
			try
			{
				// The index is 1-based against the slots while seleccionados is 0-based, so slot n
				// removes position n-1. Index 0 passes CanExecute but matches no case, and still
				// clears the results below.
				switch (indice)
				{
					// Removing slot one shifts the other slots up. With A, B and C selected, A is
					// unflagged, the slots become B, C and empty, and seleccionados becomes [B,
					// C].
					case 1:
						fondos.Where(f => f == FondoUnoSeleccionado).Select(f => f.Seleccionado = false).ToList();
						FondoUnoSeleccionado = FondoDosSeleccionado;
						FondoDosSeleccionado = FondoTresSeleccionado;
						FondoTresSeleccionado = null;
						seleccionados.RemoveAt(0);
						// The check runs after the shift, so the third-slot area is hidden only
						// when fewer than two funds remain. For example, removing A from A and B
						// leaves only B.
						if (fondoUnoSeleccionado == null || fondoDosSeleccionado == null)
						{
							FondoTresVisible = false;
						}
						break;
					// Removing slot two moves slot three into it. From A, B and C the slots become
					// A, C and empty.
					case 2:
						fondos.Where(f => f == FondoDosSeleccionado).Select(f => f.Seleccionado = false).ToList();
						FondoDosSeleccionado = FondoTresSeleccionado;
						FondoTresSeleccionado = null;
						// Hides the third-slot area when nothing moved into slot two, that is when
						// only two funds were selected.
						if (fondoDosSeleccionado == null)
						{
							FondoTresVisible = false;
						}
						seleccionados.RemoveAt(1);
						break;
					// Removing slot three only clears that slot and drops the last code.
					case 3:
						fondos.Where(f => f == FondoTresSeleccionado).Select(f => f.Seleccionado = false).ToList();
						FondoTresSeleccionado = null;
						seleccionados.RemoveAt(2);
						break;
				}

				// Any removal invalidates the table. Both result lists are cleared, and the
				// view-more flag is reset so the button can appear after the next comparison.
				ResultadosComparacion = null;
				ResultadosComparacionCompleta = null;
				VerMasNoVisible = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}
		/// <summary>
		/// Negative indices are rejected. Values above 3 pass but change nothing except clearing
		/// the results.
		/// </summary>
		private bool CanExecuteEliminarFondoCommand(int indice) { return indice >= 0; }

		private IMvxAsyncCommand compararCommand;
		/// <summary>
		/// The final false disallows concurrent execution in MvvmCross, so a second tap while the
		/// comparison runs is not started.
		/// </summary>
		public IMvxAsyncCommand CompararCommand => compararCommand ?? (compararCommand = new MvxAsyncCommand(async () => await ExecuteCompararCommandAsync(), () => CanExecuteCompararCommand(), false));
		private async Task ExecuteCompararCommandAsync()
		{
			try
			{
				// A null or empty selection does nothing, and the busy flag is not raised.
				if (seleccionados != null && seleccionados.Any())
				{
					IsBusy = true;
					// Holds the busy indicator for one second before the rows are built.
					await Task.Delay(1000);
					var lista = GetTitulos();
					List<ComparadorFondosResultadoListItemViewModel> comparadorFondosResultadoListItemViewModels = new();
					foreach (var item in lista)
					{
						comparadorFondosResultadoListItemViewModels.Add(AgruparFondosPorTitulo(seleccionados, item));
					}

					ResultadosComparacionCompleta = comparadorFondosResultadoListItemViewModels;
					// The full list keeps every title row, and the page shows the first seven:
					// ISIN, category, value, volatility, subscription fee, redemption fee and
					// recurring costs. VerMasCommand later swaps in the full list.
					ResultadosComparacion = comparadorFondosResultadoListItemViewModels.Take(7).ToList();
					VerMasNoVisible = false;
					CompararAdobe();
				}
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}
		/// <summary>
		/// Comparison needs at least slots one and two filled; the slot setters re-raise this
		/// check.
		/// </summary>
		private bool CanExecuteCompararCommand() { return (FondoUnoSeleccionado != null && FondoDosSeleccionado != null); }

		/// <summary>
		/// Maps each row key to its localized title. Keys are not in numeric order: 21, the time
		/// horizon, is added right after 7. The key only chooses the switch case in
		/// AgruparFondosPorTitulo. In year N, keys 16 to 20 format their titles with years N-1 down
		/// to N-5.
		/// </summary>
		private Dictionary<int, string> GetTitulos()
		{
			return new Dictionary<int, string>()
			{
				{ 0, GetLocalizedText("ISIN") },
				{ 1, GetLocalizedText("Categoria") },
				{ 2, GetLocalizedText("Valor") },
				{ 3, GetLocalizedText("Volatilidad") },
				{ 4, GetLocalizedText("ComisionSuscripcion") },
				{ 5, GetLocalizedText("ComisionReembolso") },
				{ 6, GetLocalizedText("GastosRecurrentes") },
				{ 7, GetLocalizedText("NivelRiesgo") },
				{ 21, GetLocalizedText("HorizonteTemporal") },
				{ 8, GetLocalizedText("ImporteMin") },
				{ 9, GetLocalizedText("ComisionCustodia") },
				{ 10, GetLocalizedText("RentabilidadDia") },
				{ 11, GetLocalizedText("RentabilidadMes") },
				{ 12, GetLocalizedText("RentabilidadAnoCurso") },
				{ 13, GetLocalizedText("Rentabilidad12Meses") },
				{ 14, GetLocalizedText("RentabilidadTAE3") },
				{ 15, GetLocalizedText("RentabilidadTAE5") },
				{ 16, string.Format(GetLocalizedText("RentabilidadTAELastYear"), DateTime.Now.Year - 1) },
				{ 17, string.Format(GetLocalizedText("RentabilidadTAELastYear1"), DateTime.Now.Year - 2) },
				{ 18, string.Format(GetLocalizedText("RentabilidadTAELastYear2"), DateTime.Now.Year - 3) },
				{ 19, string.Format(GetLocalizedText("RentabilidadTAELastYear3"), DateTime.Now.Year - 4) },
				{ 20, string.Format(GetLocalizedText("RentabilidadTAELastYear4"), DateTime.Now.Year - 5) }
			};
		}

		/// <summary>
		/// Builds one table row for one title. It resolves each selected ISIN against the
		/// catalogue, in selection order, and produces one cell per fund with the value for that
		/// title's key. A key with no case gives a row with no cells.
		/// </summary>
		private ComparadorFondosResultadoListItemViewModel AgruparFondosPorTitulo(List<string> fondosSeleccionados, KeyValuePair<int, string> titulo)
		{
			List<FondoItemViewModel> resultadoFiltradoPorFondos = new();
			foreach (string codigoIsin in fondosSeleccionados)
			{
				// FirstOrDefault returns null for an ISIN missing from fondos, and that null is
				// added as a cell source.
				resultadoFiltradoPorFondos.Add(fondos.Where(f => f.CodigoISIN == codigoIsin).FirstOrDefault());
			}

			var item = new ComparadorFondosResultadoListItemViewModel();
			item.Title = titulo.Value;
			// Every cell also carries the fund's badges (policy change, short volatility history,
			// sustainability, horizon, costs, tooltip) and the shared CambioPoliticaCommand, so
			// any cell can show them and open the policy dialog.
			item.Data = new List<ComparadorBuscadorFondosDetalleItem>();

			var fechaDesde = string.Empty;
			var fechaHasta = string.Empty;
			var noDisponible = "--";
			string? descripcion = string.Empty;

			// The date and description variables are declared outside this loop and reused, so
			// each case that uses them assigns them first.
			foreach (var fondo in resultadoFiltradoPorFondos)
			{
				switch (titulo.Key)
				{
					// The key selects which fund field becomes Descripcion. Cases that read
					// DatosGenerales, DatosRentabilidadActual or DatosHistoricos dereference those
					// objects directly.
					case 0:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = fondo.CodigoISIN,
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 1:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = fondo.DescripcionFamilia,
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 2:
						// The quote date is formatted dd/MM/yyyy and left empty when absent. The
						// cell then reads "ValorLiquidativo €" on the first line, followed by a
						// line holding the date or nothing.
						var fecha = string.Empty;
						if (fondo.DatosGenerales.FechaCotizacion != null)
						{
							fecha = fondo.DatosGenerales.FechaCotizacion.Value.ToString("dd/MM/yyyy");
						}

						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{fondo.DatosGenerales.ValorLiquidativo} €\n{fecha}",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 3:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{fondo.Volatilidad} %",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					// Subscription fee with an optional exemption window. 1.5 with both dates
					// gives "1.50 %", then a new line with "Excepción dd/MM/yyyy al dd/MM/yyyy".
					// Without dates the text still ends with the separating space.
					case 4:
						// Reset per fund because these variables outlive the loop; otherwise one
						// fund's exemption dates would appear under the next fund.
						fechaDesde = string.Empty;
						fechaHasta = string.Empty;
						if (fondo.FechaDesdeExencionDeComisionSuscripcion != null)
						{
							fechaDesde = $"\nExcepción {fondo.FechaDesdeExencionDeComisionSuscripcion.Value.ToString("dd/MM/yyyy")}";
						}

						if (fondo.FechaHastaExencionDeComisionSuscripcion != null)
						{
							fechaHasta = $"al {fondo.FechaHastaExencionDeComisionSuscripcion.Value.ToString("dd/MM/yyyy")}";
						}

						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{fondo.ComisionSuscripcion.ToString("N2")} %{fechaDesde} {fechaHasta}",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 5:
						fechaDesde = string.Empty;
						fechaHasta = string.Empty;
						// A null redemption fee shows the fixed text "0,00 % resto" and skips the
						// tier list. A value shows N2 with " %".
						var comisionReembolso = fondo.ComisionReembolso == null ? $"0,00 % resto" : fondo.ComisionReembolso.Value.ToString("N2") + " %";
						var listaTerminosComisionReembolso = string.Empty;
						// Tiers are listed only when a base fee exists and the tier list is
						// non-empty.
						if (fondo.ComisionReembolso != null && fondo.TramosComisionRembolso != null && fondo.TramosComisionRembolso.Any())
						{
							foreach (var tramo in fondo.TramosComisionRembolso)
							{
								string dias = string.Empty;
								// A limit of 99999 or 0 is written as "resto", and any other value
								// as "hasta N días". Tiers {30 days, 1} and {99999, 0} after a
								// base of 2 give "2.00 %", then "1.00 % hasta 30 días", then "0.00
								// % resto", each on its own line.
								if (tramo.DiasMaximoCobrarComision == 99999 || tramo.DiasMaximoCobrarComision == 0)
								{
									dias = $"resto";
								}
								else
								{
									dias = $"hasta {tramo.DiasMaximoCobrarComision} días";
								}
								// Each tier is prefixed with a newline, so the list always starts
								// on the line after the base fee.
								listaTerminosComisionReembolso = $"{listaTerminosComisionReembolso}\n{tramo.PorcentajeComision.ToString("N2")} % {dias}";
							}

						}

						if (fondo.FechaDesdeExencionDeComisionReembolso != null)
						{
							fechaDesde = $"\nExcepción {fondo.FechaDesdeExencionDeComisionReembolso.Value.ToString("dd/MM/yyyy")}";
						}

						if (fondo.FechaHastaExencionDeComisionReembolso != null)
						{
							fechaHasta = $"al {fondo.FechaHastaExencionDeComisionReembolso.Value.ToString("dd/MM/yyyy")}";
						}

						// Final text: base fee, tier lines, then "Excepción from" and "al to" when
						// present, joined by a single space.
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{comisionReembolso}{listaTerminosComisionReembolso}{fechaDesde} {fechaHasta}",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 6:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = fondo.PorcentajeCostesRecurrentes,
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					// Risk level is shown over a fixed scale of 7, so NivelRiesgo 4 displays
					// "4/7".
					case 7:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{fondo.NivelRiesgo}/7",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 8:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{fondo.DatosGenerales.ImporteMinimoSuscripcion} €",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 9:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = $"{fondo.ComisionCustodia.ToString("N2")} %",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					// Cases 10 to 20 share one pattern: a null return shows "--", otherwise the
					// raw value plus " %". These values are not rounded to two decimals like the
					// fee cases.
					case 10:
						descripcion = fondo.DatosRentabilidadActual.Rentabilidad1Mes == null ? noDisponible : $"{fondo.DatosRentabilidadActual.Rentabilidad1Mes.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 11:
						descripcion = fondo.DatosRentabilidadActual.Rentabilidad3Meses == null ? noDisponible : $"{fondo.DatosRentabilidadActual.Rentabilidad3Meses.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 12:
						descripcion = fondo.DatosRentabilidadActual.RentabilidadActual == null ? noDisponible : $"{fondo.DatosRentabilidadActual.RentabilidadActual.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 13:
						descripcion = fondo.DatosRentabilidadActual.Rentabilidad12Meses == null ? noDisponible : $"{fondo.DatosRentabilidadActual.Rentabilidad12Meses.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 14:
						descripcion = fondo.DatosRentabilidadActual.RentabilidadTae3Anios == null ? noDisponible : $"{fondo.DatosRentabilidadActual.RentabilidadTae3Anios.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 15:
						descripcion = fondo.DatosRentabilidadActual.RentabilidadTae5Anios == null ? noDisponible : $"{fondo.DatosRentabilidadActual.RentabilidadTae5Anios.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					// Cases 16 to 20 read yearly TAE history from DatosHistoricos, matching the
					// year-stamped titles from GetTitulos.
					case 16:
						descripcion = fondo.DatosHistoricos.TaeHistoricoAnioAnterior == null ? noDisponible : $"{fondo.DatosHistoricos.TaeHistoricoAnioAnterior.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 17:
						descripcion = fondo.DatosHistoricos.RentabilidadTae2Anio == null ? noDisponible : $"{fondo.DatosHistoricos.RentabilidadTae2Anio.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 18:
						descripcion = fondo.DatosHistoricos.RentabilidadTae3Anio == null ? noDisponible : $"{fondo.DatosHistoricos.RentabilidadTae3Anio.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 19:
						descripcion = fondo.DatosHistoricos.RentabilidadTae4Anio == null ? noDisponible : $"{fondo.DatosHistoricos.RentabilidadTae4Anio.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					case 20:
						descripcion = fondo.DatosHistoricos.RentabilidadTae5Anio == null ? noDisponible : $"{fondo.DatosHistoricos.RentabilidadTae5Anio.Value} %";
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = descripcion ?? "",
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null ? true : false,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
					// The horizon row reuses the text bucket computed during mapping.
					case 21:
						item.Data.Add(new()
						{
							Nombre = fondo.Nombre,
							Descripcion = fondo.HorizonteTemporalStr,
							EsCambioPoliticaInversora = fondo.FechaCambioPoliticaInversion != null,
							VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios,
							VolatilidadInferior3AniosText = fondo.VolatilidadInferior3AniosText,
							Sostenible = fondo.Sostenible,
							HorizonteTemporal = fondo.HorizonteTemporalStr,
							PorcentajeCostesRecurrentes = fondo.PorcentajeCostesRecurrentes,
							TooltipInformacion = fondo.TooltipInformacion,
							CambioPoliticaCommand = CambioPoliticaCommand,
						});
						break;
				}
			}

			return item;
		}

		/// <summary>
		/// Buckets a horizon in days, per the 365-per-year limits, into display text. Bounds are
		/// inclusive: 365 gives "Hasta 1 año", 366 and 1460 give "Hasta 4 años", 2190 gives "Hasta
		/// 6 años", and 2191 gives "Más de 6 años".
		/// </summary>
		private string GetHorizonteTemporalFondoStr(decimal? horizonteTemporal)
		{
			var limiteInferiorUnAnio = 365;
			var limiteInferiorCuatroAnios = 1460;	// 4*365
			var limiteInferiorSeisAnios = 2190;		//6*365
			// Returned unchanged when the horizon is null; zero and negative values fall into the
			// first bucket.
			var horizonteTemporalStr = "0 años";
			if (horizonteTemporal != null)
			{
				if (horizonteTemporal <= limiteInferiorUnAnio)
				{
					horizonteTemporalStr = "Hasta 1 año";
				}
				else if (horizonteTemporal <= limiteInferiorCuatroAnios)
				{
					horizonteTemporalStr = "Hasta 4 años";
				}
				else if (horizonteTemporal <= limiteInferiorSeisAnios)
				{
					horizonteTemporalStr = "Hasta 6 años";
				}
				else
				{
					horizonteTemporalStr = "Más de 6 años";
				}
			}

			return horizonteTemporalStr;
		}
		private IMvxCommand? _seleccionarLeyendaCommand;
		/// <summary>
		/// Toggles the legend panel; it has no CanExecute, so it is always enabled.
		/// </summary>
		public IMvxCommand SeleccionarLeyendaCommand => _seleccionarLeyendaCommand ?? (_seleccionarLeyendaCommand = new MvxCommand(ExecuteSeleccionarLeyendaCommand));
		private void ExecuteSeleccionarLeyendaCommand()
		{
			IsLeyendaExpanded = !IsLeyendaExpanded;
		}

		private IMvxAsyncCommand? _verMasCommand;
		/// <summary>
		/// Enabled only after a comparison has produced a non-empty full list, and re-evaluated
		/// whenever ResultadosComparacion changes.
		/// </summary>
		public IMvxAsyncCommand VerMasCommand => _verMasCommand ?? (_verMasCommand = new MvxAsyncCommand(async () => await ExecuteVerMasCommand(), CanExecuteVerMasCommand));
		private async Task ExecuteVerMasCommand()
		{
			try
			{
				IsBusy = true;
				await Task.Delay(1000);
				// Swaps the page from the first seven rows to every row, and sets the flag that
				// hides the view-more control. Errors are swallowed silently, and busy is still
				// cleared.
				ResultadosComparacion = resultadosComparacionCompleta;
				VerMasNoVisible = true;
				return;
			}
			catch
			{
				return;
			}
			finally
			{
				IsBusy = false;
			}
		}
		/// <summary>
		/// Checks the full list rather than the visible page, so the command stays enabled after
		/// expanding.
		/// </summary>
		private bool CanExecuteVerMasCommand()
		{
			return resultadosComparacionCompleta != null && resultadosComparacionCompleta.Any();
		}

		private IMvxAsyncCommand? descargarComparativaCommand;
		/// <summary>
		/// Shows only an informational alert, then records a download analytics event carrying the
		/// selected fund names.
		/// </summary>
		public IMvxAsyncCommand DescargarComparativaCommand => descargarComparativaCommand ?? (descargarComparativaCommand = new MvxAsyncCommand(async () => await ExecuteDescargarComparativaCommand()));
		private async Task ExecuteDescargarComparativaCommand()
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("InfoText"), GetLocalizedText("Info"), GetLocalizedSharedText("Ok"));
			DescargarAdobe();
		}

		private IMvxAsyncCommand<ComparadorBuscadorFondosDetalleItem>? cambioPoliticaCommand;
		/// <summary>
		/// Bound into every result cell. It receives the tapped cell as its parameter.
		/// </summary>
		public IMvxAsyncCommand<ComparadorBuscadorFondosDetalleItem> CambioPoliticaCommand => cambioPoliticaCommand ?? (cambioPoliticaCommand = new MvxAsyncCommand<ComparadorBuscadorFondosDetalleItem>(async (fondo) => await ExecuteCambioPoliticaCommand(fondo)));
		private async Task ExecuteCambioPoliticaCommand(ComparadorBuscadorFondosDetalleItem fondo)
		{
			// The dialog appears only when the cell has tooltip data with a date; otherwise the
			// tap does nothing. The date is inserted into the localized text as dd/MM/yyyy.
			if (fondo != null && fondo.TooltipInformacion != null)
			{
				if (fondo.TooltipInformacion.Fecha != null)
				{
					await _navigationService.ShowAlertDialogAsync(string.Format(GetLocalizedText("CambioPoliticaFecha"), fondo.TooltipInformacion.Fecha.Value.ToString("dd/MM/yyyy")), GetLocalizedText("CambioPolitica"), GetLocalizedSharedText("Ok"));
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Backing state for the legend toggle; SetProperty raises the change notification.
		/// </summary>
		private bool _isLeyendaExpanded;
		public bool IsLeyendaExpanded
		{
			get => _isLeyendaExpanded;
			set => SetProperty(ref _isLeyendaExpanded, value);
		}
		private FondoItemViewModel fondoUnoSeleccionado;
		/// <summary>
		/// Slot one of the comparison. Setting it updates the displayed ISIN and name and
		/// re-evaluates both commands that require slots one and two.
		/// </summary>
		public FondoItemViewModel FondoUnoSeleccionado
		{
			get => fondoUnoSeleccionado;
			set
			{
				SetProperty(ref fondoUnoSeleccionado, value);
				// Precondition: fondos is loaded and contains this fund's ISIN, because the
				// looked-up item is dereferenced without a null check.
				if (fondoUnoSeleccionado != null)
				{
					var fondo = fondos.Where(f => f.CodigoISIN == FondoUnoSeleccionado.CodigoISIN).FirstOrDefault();
					FondoUnoISIN = fondo.CodigoISIN;
					FondoUnoNombre = fondo.Nombre;
				}
				else
				{
					FondoUnoISIN = string.Empty;
					FondoUnoNombre = string.Empty;
				}
				// Both availability checks read slots one and two, so they must be re-raised
				// whenever either slot changes.
				SeleccionarFondosTresCommand.RaiseCanExecuteChanged();
				CompararCommand.RaiseCanExecuteChanged();
			}
		}
		private FondoItemViewModel fondoDosSeleccionado;
		public FondoItemViewModel FondoDosSeleccionado
		{
			get => fondoDosSeleccionado;
			set
			{
				SetProperty(ref fondoDosSeleccionado, value);
				if (fondoDosSeleccionado != null)
				{
					var fondo = fondos.Where(f => f.CodigoISIN == FondoDosSeleccionado.CodigoISIN).FirstOrDefault();
					FondoDosISIN = fondo.CodigoISIN;
					FondoDosNombre = fondo.Nombre;
				}
				else
				{
					FondoDosISIN = string.Empty;
					FondoDosNombre = string.Empty;
				}
				SeleccionarFondosTresCommand.RaiseCanExecuteChanged();
				CompararCommand.RaiseCanExecuteChanged();
			}
		}

		private FondoItemViewModel fondoTresSeleccionado;
		/// <summary>
		/// Slot three. Unlike slots one and two, it only re-raises CompararCommand, because
		/// SeleccionarFondosTresCommand does not depend on it.
		/// </summary>
		public FondoItemViewModel FondoTresSeleccionado
		{
			get => fondoTresSeleccionado;
			set
			{
				// Filling slot three clears any existing table so the results cannot show two
				// funds while three are selected. Clearing the slot leaves the results alone.
				SetProperty(ref fondoTresSeleccionado, value);
				if (fondoTresSeleccionado != null)
				{
					var fondo = fondos.Where(f => f.CodigoISIN == FondoTresSeleccionado.CodigoISIN).FirstOrDefault();
					FondoTresISIN = fondo.CodigoISIN;
					FondoTresNombre = fondo.Nombre;
					ResultadosComparacion = null;
					ResultadosComparacionCompleta = null;
				}
				else
				{
					FondoTresISIN = string.Empty;
					FondoTresNombre = string.Empty;
				}
				CompararCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Visibility of the third-slot area; it is only set to false in this class, when a removal
		/// leaves fewer than two funds.
		/// </summary>
		private bool fondoTresVisible;
		public bool FondoTresVisible
		{
			get => fondoTresVisible;
			set => SetProperty(ref fondoTresVisible, value);
		}

		private List<ComparadorFondosResultadoListItemViewModel>? resultadosComparacion;
		/// <summary>
		/// The page of result rows bound to the view: either the first seven rows or, after
		/// VerMasCommand, the full list.
		/// </summary>
		public List<ComparadorFondosResultadoListItemViewModel>? ResultadosComparacion
		{
			get => resultadosComparacion;
			set
			{
				SetProperty(ref resultadosComparacion, value);
				// Re-raised here because every code path that changes the results sets this
				// property, even though the check reads the full list.
				VerMasCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Every row from the last comparison, kept so VerMasCommand can show more than the first
		/// page.
		/// </summary>
		private List<ComparadorFondosResultadoListItemViewModel>? resultadosComparacionCompleta;
		public List<ComparadorFondosResultadoListItemViewModel>? ResultadosComparacionCompleta
		{
			get => resultadosComparacionCompleta;
			set => SetProperty(ref resultadosComparacionCompleta, value);
		}
		private string fondoUnoNombre;
		public string FondoUnoNombre
		{
			get => fondoUnoNombre;
			set => SetProperty(ref fondoUnoNombre, value);
		}
		private string fondoUnoISIN;
		public string FondoUnoISIN
		{
			get => fondoUnoISIN;
			set => SetProperty(ref fondoUnoISIN, value);
		}
		private string fondoDosNombre;
		public string FondoDosNombre
		{
			get => fondoDosNombre;
			set => SetProperty(ref fondoDosNombre, value);
		}
		private string fondoDosISIN;
		public string FondoDosISIN
		{
			get => fondoDosISIN;
			set => SetProperty(ref fondoDosISIN, value);
		}
		private string fondoTresNombre;
		public string FondoTresNombre
		{
			get => fondoTresNombre;
			set => SetProperty(ref fondoTresNombre, value);
		}
		private string fondoTresISIN;
		public string FondoTresISIN
		{
			get => fondoTresISIN;
			set => SetProperty(ref fondoTresISIN, value);
		}
		/// <summary>
		/// Set true after expanding, and reset to false by a new comparison or a removal.
		/// </summary>
		private bool verMasNoVisible;
		public bool VerMasNoVisible
		{
			get => verMasNoVisible;
			set => SetProperty(ref verMasNoVisible, value);
		}

		private bool listadoFondosUnoVisible;
		/// <summary>
		/// The three fund-list flags are mutually exclusive. Setting one to true clears the other
		/// two, and setting one to false touches nothing, so the chained assignments stop after one
		/// level.
		/// </summary>
		public bool ListadoFondosUnoVisible
		{
			get => listadoFondosUnoVisible;
			set
			{
				SetProperty(ref listadoFondosUnoVisible, value);
				if (value)
				{
					ListadoFondosDosVisible = ListadoFondosTresVisible = false;
				}
			}
		}
		private bool listadoFondosDosVisible;
		public bool ListadoFondosDosVisible
		{
			get => listadoFondosDosVisible;
			set
			{
				SetProperty(ref listadoFondosDosVisible, value);
				if (value)
				{
					ListadoFondosUnoVisible = ListadoFondosTresVisible = false;
				}
			}
		}
		private bool listadoFondosTresVisible;
		public bool ListadoFondosTresVisible
		{
			get => listadoFondosTresVisible;
			set
			{
				SetProperty(ref listadoFondosTresVisible, value);
				if (value)
				{
					ListadoFondosUnoVisible = ListadoFondosDosVisible = false;
				}
			}
		}
		#endregion

		#region Adobe
		/// <summary>
		/// Each tracking method builds a data layer with the same funds/comparator subsections,
		/// product and process type, adds its event fields, and sends it through TrackState. This
		/// one has no event fields and marks the screen view.
		/// </summary>
		private void InitializeAdobe()
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "comparador", "", "", "", "")
				.WithProductType("fondos")
				.WithProcessType(processType: "operativa cliente")
				.Build());
		}

		/// <summary>
		/// Recorded after each selector round trip, including one where the selector returned
		/// nothing, using event code "event37" with the "incluir" action.
		/// </summary>
		private void IncluirAdobe()
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "comparador", "", "", "", "")
				.WithProductType("fondos")
				.WithProcessType(processType: "operativa cliente")
				.WithEventCategory("comparador-fondos")
				.WithEventAction("incluir")
				.WithEvent("event37")
				.Build());
		}

		/// <summary>
		/// Sent after a comparison builds its rows. It shares "event37" with IncluirAdobe and is
		/// told apart by its "comparar" action and the fund list label.
		/// </summary>
		private void CompararAdobe()
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "comparador", "", "", "", "")
				.WithProductType("fondos")
				.WithProcessType(processType: "operativa cliente")
				.WithEventCategory("comparador-fondos")
				.WithEventAction("comparar")
				.WithEventLabel(GetListaFondosAdobe())
				.WithEvent("event37")
				.Build());
		}

		/// <summary>
		/// Download tracking uses its own category, detail and event code, labelled with the same
		/// fund list.
		/// </summary>
		private void DescargarAdobe()
		{
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("fondos", "comparador", "", "", "", "")
				.WithProductType("fondos")
				.WithProcessType(processType: "operativa cliente")
				.WithEventCategory("descargas")
				.WithEventAction("unica")
				.WithEventDetail("fondos")
				.WithEventLabel(GetListaFondosAdobe())
				.WithEvent("event35")
				.Build());
		}

		/// <summary>
		/// Joins the filled slots as "Nombre (ISIN)" separated by colons. With funds A and B this
		/// gives "A (isinA):B (isinB)", and an empty selection gives an empty string.
		/// </summary>
		private string GetListaFondosAdobe()
		{
			StringBuilder stringBuilderFondos = new StringBuilder();
			if (FondoUnoSeleccionado != null)
			{
				stringBuilderFondos.Append($"{FondoUnoSeleccionado.Nombre} ({FondoUnoSeleccionado.CodigoISIN})");
			}

			if (FondoDosSeleccionado != null)
			{
				// The colon is written before slots two and three unconditionally, so the label
				// starts with a colon if slot one is empty but slot two is filled.
				stringBuilderFondos.Append(":").Append($"{FondoDosSeleccionado.Nombre} ({FondoDosSeleccionado.CodigoISIN})");
			}

			if (FondoTresSeleccionado != null)
			{
				stringBuilderFondos.Append(":").Append($"{FondoTresSeleccionado.Nombre} ({FondoTresSeleccionado.CodigoISIN})");
			}

			return stringBuilderFondos.ToString();
		}
		#endregion
	}
}
