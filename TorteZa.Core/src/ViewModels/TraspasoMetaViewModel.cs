/*
 * Drives a goal-to-goal transfer form in three collapsible steps: choose a source goal, choose a
 * destination from the remaining goals, and enter an amount. It then navigates to a detail screen
 * with those choices. The three Expanded flags act as an accordion, so expanding one section
 * collapses the other two. Choosing a different source clears the later steps, and any change to
 * the amount clears ImporteValidado, so the transfer stays disabled until the amount is confirmed
 * again. Each step also records an analytics state, numbered 1 to 4, built with DataLayerBuilder
 * from the input's Flat data.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System.Text.RegularExpressions;
using static TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder;

namespace TorteZa.Core.ViewModels
{

	public class TraspasoMetaViewModel : BaseReturnableWizardViewModel<TraspasoMetaViewModelArgs>
	{
		/// <summary>
		/// Numeric amount, written only by ValidarImporte. It is set to 0 on every failed
		/// validation and is passed as the amount to the detail screen.
		/// </summary>
		private double _importeSeleccionado;
		/// <summary>
		/// Every goal from the input. The source list is built from it directly and the destination
		/// list from it minus the chosen source.
		/// </summary>
		private List<MetaItemViewModel> _metas;

		protected override bool IsNonReturnableCheckpoint => false;

		public override bool UsarAspaParaCancelar => true;

		public TraspasoMetaViewModel() { }

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");

				_metas = InputParameter?.Metas.ToList();
				// With zero or one goal there is nothing to transfer between, so the user is told
				// and sent to the root view. If InputParameter is null, the comparison on a null
				// count is false and this branch is skipped.
				if (_metas?.Count <= 1)
				{
					await _navigationService.ShowAlertDialogAsync("Necesita al menos dos metas para realizar la operación", "Información", "Ok");
					await _navigationService.ChangePresentation(new RootViewPresentationHint());
					return;
				}

				// A preset source skips step 1: it is fixed, locked and step 2 is built at once.
				// MetasOrigen stays unset here, so SeleccionarMetaOrigen cannot execute.
				if (InputParameter?.MetaOrigen != null)
				{
					MetaOrigenSeleccionada = InputParameter?.MetaOrigen;
					MetaOrigenEnabled = false;
					await SiguienteMetaOrigenCommand.ExecuteAsync();
				}
				else
				{
					MetasOrigen = new(_metas);
					MetaOrigenExpanded = true;
					MetaOrigenEnabled = true;
				}

			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		#region Meta Origen
		private List<MetaItemViewModel> _metasOrigen;
		public List<MetaItemViewModel> MetasOrigen
		{
			get => _metasOrigen;
			set => SetProperty(ref _metasOrigen, value);
		}

		private MetaItemViewModel _metaOrigenSeleccionada;
		public MetaItemViewModel MetaOrigenSeleccionada
		{
			get => _metaOrigenSeleccionada;
			// Both the step-1 next command and the transfer command depend on this value, so their
			// CanExecute state is refreshed on every set.
			set
			{
				SetProperty(ref _metaOrigenSeleccionada, value);
				SiguienteMetaOrigenCommand.RaiseCanExecuteChanged();
				TraspasarCommand.RaiseCanExecuteChanged();
			}
		}

		private IMvxAsyncCommand<MetaItemViewModel> _seleccionarMetaOrigen;
		public IMvxAsyncCommand<MetaItemViewModel> SeleccionarMetaOrigen => _seleccionarMetaOrigen ??=
			new MvxAsyncCommand<MetaItemViewModel>(async (meta) =>
			{
				await ExecuteSeleccionarMetaOrigenCommand(meta);
			},
			(meta) =>
			{
				return CanExecuteSeleccionarMetaOrigenCommand();
			}
		);

		/// <summary>
		/// Clears IsSelected on all source items and then marks the tapped one, so at most one
		/// shows as selected. Tapping a different goal clears and disables the destination and
		/// amount; tapping the current one again keeps them.
		/// </summary>
		private async Task ExecuteSeleccionarMetaOrigenCommand(MetaItemViewModel meta)
		{
			try
			{
				foreach (var item in MetasOrigen)
				{
					item.IsSelected = false;
				}
				meta.IsSelected = true;
				if (meta != MetaOrigenSeleccionada)
				{
					MetaDestinoSeleccionada = null;
					MetaDestinoEnabled = false;
					Importe = null;
					ImporteEnabled = false;
				}
				MetaOrigenSeleccionada = meta;
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteSeleccionarMetaOrigenCommand() => MetasOrigen.IsNotNullOrEmpty();

		private IMvxAsyncCommand _siguienteMetaOrigenCommand;
		public IMvxAsyncCommand SiguienteMetaOrigenCommand => _siguienteMetaOrigenCommand ??=
			new MvxAsyncCommand(async () =>
			{
				await ExecuteSiguienteMetaOrigenCommand();
			},
			() =>
			{
				return CanExecuteSiguienteMetaOrigenCommand();
			}
		);

		private async Task ExecuteSiguienteMetaOrigenCommand()
		{
			try
			{
				// Destinations are new copies of every goal whose Id differs from the source, so
				// their IsSelected flags are separate from the source items. FechaObjetivo copies
				// FechaLimite and FechaInicio copies FechaCreacion.
				MetasDestino = new(_metas?.Where(meta => meta.Id != MetaOrigenSeleccionada?.Id)
					.Select(meta => new MetaItemViewModel
					{
						Id = meta.Id,
						Categoria = meta.Categoria,
						Nombre = meta.Nombre,
						Importe = meta.Importe,
						ImporteDecimales = meta.ImporteDecimales,
						CreatorNici = meta.CreatorNici,
						CuentaMeta = meta.CuentaMeta,
						Estado = meta.Estado,
						FechaObjetivo = meta.FechaLimite,
						FechaCreacion = meta.FechaCreacion,
						FechaLimite = meta.FechaLimite,
						FechaModificacion = meta.FechaModificacion,
						MetodosAhorroAsociados = meta.MetodosAhorroAsociados,
						Metodo = meta.Metodo,
						FechaInicio = meta.FechaCreacion,
						ImagenMeta = meta.ImagenMeta,
						ImporteAhorro = meta.ImporteAhorro
					}));
				// Entering step 2 always clears any earlier destination and amount, so a changed
				// source cannot carry over a stale pair.
				MetaDestinoSeleccionada = null;
				MetaDestinoExpanded = true;
				MetaDestinoEnabled = true;
				Importe = null;
				ImporteError = null;
				ImporteEnabled = false;

				// Adobe
				RegistrarSeleccionDeOrigenAdobe();
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteSiguienteMetaOrigenCommand() => MetaOrigenSeleccionada != null;

		private bool _metaOrigenEnabled;
		public bool MetaOrigenEnabled
		{
			get => _metaOrigenEnabled;
			set => SetProperty(ref _metaOrigenEnabled, value);
		}

		private bool _metaOrigenExpanded;
		public bool MetaOrigenExpanded
		{
			get => _metaOrigenExpanded;
			set
			{
				// Only a true value collapses the other sections; setting false leaves them
				// unchanged, so no loop of setters arises.
				SetProperty(ref _metaOrigenExpanded, value);
				if (value)
					MetaDestinoExpanded = ImporteExpanded = false;
			}
		}

		#endregion

		#region Meta Destino

		private List<MetaItemViewModel> _metasDestino;
		public List<MetaItemViewModel> MetasDestino
		{
			get => _metasDestino;
			set => SetProperty(ref _metasDestino, value);
		}

		private MetaItemViewModel _metaDestinoSeleccionada;
		public MetaItemViewModel MetaDestinoSeleccionada
		{
			get => _metaDestinoSeleccionada;
			set
			{
				SetProperty(ref _metaDestinoSeleccionada, value);
				SiguienteMetaDestinoCommand.RaiseCanExecuteChanged();
				TraspasarCommand.RaiseCanExecuteChanged();
			}
		}

		private IMvxAsyncCommand<MetaItemViewModel> _seleccionarMetaDestino;
		public IMvxAsyncCommand<MetaItemViewModel> SeleccionarMetaDestino => _seleccionarMetaDestino ??=
			new MvxAsyncCommand<MetaItemViewModel>(async (meta) =>
			{
				await ExecuteSeleccionarMetaDestinoCommand(meta);
			},
			(meta) =>
			{
				return CanExecuteSeleccionarMetaDestinoCommand();
			}
		);

		/// <summary>
		/// Unlike the source selection, a new destination leaves the amount untouched. The amount's
		/// limit depends only on the source.
		/// </summary>
		private async Task ExecuteSeleccionarMetaDestinoCommand(MetaItemViewModel meta)
		{
			try
			{
				foreach (var item in MetasDestino)
				{
					item.IsSelected = false;
				}
				meta.IsSelected = true;
				MetaDestinoSeleccionada = meta;
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteSeleccionarMetaDestinoCommand() => MetasDestino.IsNotNullOrEmpty();

		private IMvxAsyncCommand _siguienteMetaDestinoCommand;
		public IMvxAsyncCommand SiguienteMetaDestinoCommand => _siguienteMetaDestinoCommand ??=
			new MvxAsyncCommand(async () =>
			{
				await ExecuteSiguienteMetaDestinoCommand();
			},
			() =>
			{
				return CanExecuteSiguienteMetaDestinoCommand();
			}
		);

		private async Task ExecuteSiguienteMetaDestinoCommand()
		{
			try
			{
				// Opening step 3 starts from an empty amount with no error shown.
				Importe = null;
				ImporteError = null;
				ImporteExpanded = true;
				ImporteEnabled = true;

				// Adobe
				RegistrarSeleccionDeDestinoAdobe();
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteSiguienteMetaDestinoCommand() => MetaDestinoSeleccionada != null;

		private bool _metaDestinoEnabled;
		public bool MetaDestinoEnabled
		{
			get => _metaDestinoEnabled;
			set => SetProperty(ref _metaDestinoEnabled, value);
		}

		private bool _metaDestinoExpanded;
		public bool MetaDestinoExpanded
		{
			get => _metaDestinoExpanded;
			set
			{
				SetProperty(ref _metaDestinoExpanded, value);
				if (value)
					MetaOrigenExpanded = ImporteExpanded = false;
			}
		}

		#endregion

		#region Importe

		private string _importe;
		public string Importe
		{
			get => _importe;
			set
			{
				// Only a real change clears ImporteValidado. Clearing to null or empty also blanks
				// the error and the formatted amount.
				if (SetProperty(ref _importe, value))
					ImporteValidado = false;
				if (string.IsNullOrEmpty(value))
				{
					ImporteError = string.Empty;
					ImporteStr = null;
				}

				// Raising this runs CanExecuteSiguienteImporteCommand, which calls ValidarImporte,
				// so the error text and parsed amount update on each keystroke. Empty input
				// short-circuits before validation, so the blank error set just above stays blank.
				SiguienteImporteCommand.RaiseCanExecuteChanged();
				TraspasarCommand.RaiseCanExecuteChanged();
			}
		}

		private string _importeStr;
		public string ImporteStr
		{
			get => _importeStr;
			set => SetProperty(ref _importeStr, value);
		}

		private string _importeError;
		public string ImporteError
		{
			get => _importeError;
			set => SetProperty(ref _importeError, value);
		}

		private bool _importeEnabled;
		public bool ImporteEnabled
		{
			get => _importeEnabled;
			set => SetProperty(ref _importeEnabled, value);
		}

		private bool _importeExpanded;
		public bool ImporteExpanded
		{
			get => _importeExpanded;
			set
			{
				SetProperty(ref _importeExpanded, value);
				if (value)
					MetaOrigenExpanded = MetaDestinoExpanded = false;
			}
		}

		private IMvxAsyncCommand _siguienteImporteCommand;
		public IMvxAsyncCommand SiguienteImporteCommand => _siguienteImporteCommand ??=
			new MvxAsyncCommand(async () =>
			{
				await ExecuteSiguienteImporteCommand();
			},
			() =>
			{
				return CanExecuteSiguienteImporteCommand();
			}
		);

		/// <summary>
		/// ImporteValidado is reset whenever the amount changes, so TraspasarCommand stays
		/// disabled after an edit until the amount is confirmed again.
		/// </summary>
		private async Task ExecuteSiguienteImporteCommand()
		{
			try
			{
				// Setting this refreshes TraspasarCommand, which becomes enabled once both goals
				// are also chosen.
				ImporteValidado = true;
				ImporteExpanded = false;

				// Adobe
				RegistrarSeleccionDeImporteAdobe();
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteSiguienteImporteCommand()
		{
			// Order matters: ValidarImporte sets _importeSeleccionado before the final check reads
			// it.
			return !string.IsNullOrEmpty(Importe) && ValidarImporte(Importe) && _importeSeleccionado > 0;
		}

		private bool _ImporteValidado;
		public bool ImporteValidado
		{
			get { return _ImporteValidado; }
			set
			{
				SetProperty(ref _ImporteValidado, value);
				TraspasarCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Validates the amount text and, as a side effect, sets ImporteError, ImporteStr and
		/// _importeSeleccionado.
		/// </summary>
		private bool ValidarImporte(string value)
		{
			if (string.IsNullOrEmpty(value))
				return false;

			// Every dot becomes a comma, so a dot is always read as the es-ES decimal separator:
			// '12.50' becomes '12,50' and parses as 12.5.
			var decimalValue = value.Replace(".", ",");
			System.Globalization.CultureInfo culture = new("es-ES");
			string decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
			string groupSeparator = culture.NumberFormat.NumberGroupSeparator;
			// Accepts up to three leading digits followed by groups or by any further digits, with
			// an optional decimal part of at most two digits. It also allows surrounding
			// parentheses or whitespace.
			string regexPattern = $@"^\(?\s*\(?(((\d{{1,3}}((\{groupSeparator}\d{{3}})*|\d*))?(\{decimalSeparator}\d{{1,2}})?)|((\d{{1,3}}((\{groupSeparator}\d{{3}})*|\d*))(\{decimalSeparator}\d{{0,2}})?))\)?$";
			var regex = new Regex(regexPattern);
			var match = regex.Match(decimalValue);

			// Both the pattern and this parse must succeed. Parsing allows only a decimal point,
			// so signs, parentheses and group separators fail here even when the pattern matches.
			bool success = double.TryParse(decimalValue, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out double parsedValue);

			if (match.Success && success)
			{
				// The amount must be above zero and no more than the source goal's
				// ImporteAhorro.Amount; a null source or ImporteAhorro makes the comparison false.
				// With a balance of 100, '100' passes while '0' and '100,01' fail.
				if (parsedValue > 0 && parsedValue <= MetaOrigenSeleccionada?.ImporteAhorro?.Amount)
				{
					ImporteError = string.Empty;
					_importeSeleccionado = parsedValue;
					ImporteStr = new AmountViewModel(_importeSeleccionado, "€").ToString();
					return true;
				}
				else
				{
					ImporteError = "Importe no válido";
					ImporteStr = null;
				}
			}
			else
			{
				ImporteError = "Importe no válido";
				ImporteStr = null;
			}

			// Zeroing the amount makes the '> 0' check in CanExecuteSiguienteImporteCommand fail.
			_importeSeleccionado = 0;
			return false;
		}

		#endregion

		#region Traspasar

		private IMvxAsyncCommand _traspasarCommand;
		public IMvxAsyncCommand TraspasarCommand => _traspasarCommand ??=
			new MvxAsyncCommand(async () =>
			{
				await ExecuteTraspasarCommand();
			},
			() =>
			{
				return CanExecuteTraspasarCommand();
			}
		);

		private async Task ExecuteTraspasarCommand()
		{
			try
			{
				RegistrarTraspasarAdobe();
				// The detail screen receives the same Flat object. It carries the ProductCode
				// written at step 1 and the IBAN taken from this screen's input.
				var args = new TraspasoMetaDetalleViewModelArgs()
				{
					MetaOrigen = MetaOrigenSeleccionada,
					MetaDestino = MetaDestinoSeleccionada,
					Importe = new AmountViewModel(_importeSeleccionado, "€"),
					IbanCuentaMeta = InputParameter?.IbanCuentaMeta,
					Flat = InputParameter?.Flat
				};
				await _navigationService.Navigate<TraspasoMetaDetalleViewModel, TraspasoMetaDetalleViewModelArgs>(args);
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteTraspasarCommand() => MetaOrigenSeleccionada != null && MetaDestinoSeleccionada != null && ImporteValidado;

		#endregion

		/// <summary>
		/// Returns null; this screen sends its analytics through the Registrar methods at each
		/// step.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}

		private void RegistrarSeleccionDeOrigenAdobe()
		{
			if (MetaOrigenSeleccionada != null)
			{
				// Writes the source's CuentaMeta into the shared Flat object. The later step
				// events read it from there, as does the detail screen, which receives the same
				// object.
				InputParameter.Flat.ProductCode = MetaOrigenSeleccionada?.CuentaMeta;
				TrackState(new DataLayerBuilder()
					.WithSubsections("mis finanzas",
						"mis metas",
						InputParameter?.Flat?.Subsection3,
						"1 meta origen")
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithProductName(InputParameter?.Flat?.ProductName)
					.WithProcessStep("1")
					.WithProductType("cuentas")
					.WithProductCode(InputParameter?.Flat?.ProductCode)
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithProcessStatus("iniciado")
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.WithEvent(1, InputParameter?.Flat?.TransactionId)
					.Build());
			}
		}
		/// <summary>
		/// Step 2 event, sent only when a destination is chosen; it reports status 'en curso' where
		/// step 1 reported 'iniciado'.
		/// </summary>
		private void RegistrarSeleccionDeDestinoAdobe()
		{
			if (MetaDestinoSeleccionada != null)
			{
				TrackState(new DataLayerBuilder()
					.WithSubsections("mis finanzas",
						"mis metas",
						InputParameter?.Flat?.Subsection3,
						"2 meta destino")
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithProductName(InputParameter?.Flat?.ProductName)
					.WithProcessStep("2")
					.WithProductType("cuentas")
					.WithProductCode(InputParameter?.Flat?.ProductCode)
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithProcessStatus("en curso")
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.WithEvent(2, InputParameter?.Flat?.TransactionId)
					.Build());
			}
		}
		/// <summary>
		/// Step 3 event, sent when the amount is confirmed, with no null check on the selections.
		/// </summary>
		private void RegistrarSeleccionDeImporteAdobe()
		{
			TrackState(new DataLayerBuilder()
				.WithSubsections("mis finanzas",
					"mis metas",
					InputParameter?.Flat?.Subsection3,
					"3 importe")
				.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
				.WithProductName(InputParameter?.Flat?.ProductName)
				.WithProcessStep("3")
				.WithProductType("cuentas")
				.WithProductCode(InputParameter?.Flat?.ProductCode)
				.WithProcessType("operativa cliente")
				.WithProcessName(InputParameter?.Flat?.ProcessName)
				.WithProcessStatus("en curso")
				.WithTransactionID(InputParameter?.Flat?.TransactionId)
				.WithEvent(3, InputParameter?.Flat?.TransactionId)
				.Build());
		}
		/// <summary>
		/// Step 4 event, recorded before navigating, so it is sent even if navigation then fails.
		/// </summary>
		private void RegistrarTraspasarAdobe()
		{
			TrackState(new DataLayerBuilder()
				.WithSubsections("mis finanzas",
					"mis metas",
					InputParameter?.Flat?.Subsection3,
					"4 traspasar")
				.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
				.WithProductName(InputParameter?.Flat?.ProductName)
				.WithProcessStep("4")
				.WithProductType("cuentas")
				.WithProductCode(InputParameter?.Flat?.ProductCode)
				.WithProcessType("operativa cliente")
				.WithProcessName(InputParameter?.Flat?.ProcessName)
				.WithProcessStatus("en curso")
				.WithTransactionID(InputParameter?.Flat?.TransactionId)
				.WithEvent(4, InputParameter?.Flat?.TransactionId)
				.Build());
		}
	}
}
