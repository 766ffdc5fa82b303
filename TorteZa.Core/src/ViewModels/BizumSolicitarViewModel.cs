/*
 * Runs the screen where the user builds a money request to one or more recipients, then hands it
 * to BizumSolicitarDetalleViewModel. Initialize checks the user's accounts and loads the
 * configured limits at the same time, then fills in the display texts and any repeated request.
 * Recipients come from the contacts screen, the manual-entry screen or the repeat prefill, and all
 * of them go into DestinatariosSeleccionados. Every change to that collection recomputes three
 * flags (HasDestinatariosSeleccionados, ACadaDestinatarioVisible, AgregarMasDestinatarioVisible)
 * and refreshes ContinuarCommand. Continue is enabled only with at least one recipient, a
 * validated amount and a non-empty Concepto. It then packages recipients, amounts, texts and
 * photo, records analytics in flat and navigates on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Mobile.Platform.Media;


namespace TorteZa.Core.ViewModels
{
	public class BizumSolicitarViewModel : BaseReturnableWizardViewModel<BizumSolicitarViewModelArgs>
	{
		/// <summary>
		/// Analytics property bag, taken from the input or defaulted in Initialize.
		/// RegistrarSolicitarFlat writes the process fields into it, and the same object goes to
		/// the detail screen.
		/// </summary>
		private PropiedadesFlat flat;

		protected override bool IsNonReturnableCheckpoint => false;
		public override bool UsarAspaParaCancelar => true;

		public BizumSolicitarViewModel()
		{

		}

		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				// Kept true across both loads and the prefill, and cleared in the finally block
				// whether they succeed or fail.
				IsBusy = true;
				Title = GetLocalizedText("Title");
				// Both loads are started before either is awaited, so the account check and the
				// configuration fetch run at the same time.
				var loadingTask = LoadCuentas();
				var loadMaestro = LoadDatosMaestros();
				flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

				// Every format below reads limits set by LoadDatosMaestros, so it must follow this
				// await. That method sets ImporteMinimo and ImporteMaximo on every path, including
				// failure, so they are non-null here.
				await Task.WhenAll(loadingTask, loadMaestro);
				MaxDestinatarios = string.Format(GetLocalizedText("MaxDestinatarios"), NumMaxDestinatarios);
				ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), 0, MaxContadorConcepto);
				ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), 0, MaxContadorMensaje);
				ImporteHint = string.Format(GetLocalizedText("ImporteHint"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
				ImagenStr = GetLocalizedText("AgregarImagen");
				MensajeStr = GetLocalizedText("AgregarMensaje");


				// Runs after the limits are loaded because setting Importe during the prefill
				// validates against ImporteMinimo and ImporteMaximo.
				if (InputParameter?.RepetirBizum != null)
				    await LoadFromRepetirSolicitarBizum(InputParameter.RepetirBizum);

				// Set last, after any prefill, so it overrides the value AnadirDestinatario
				// computed. Its setter re-evaluates the two add-recipient commands and
				// ContinuarCommand.
				AgregarMasDestinatarioVisible = true;
			}
			catch (Exception e)
			{
				// LoadDatosMaestros handles its own failures, so errors reaching here come from
				// the account check or the repeat prefill.
				await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Reads the amount limits, text-length limits and recipient cap from the configuration
		/// service. It falls back to fixed defaults when DatosMaestros is missing or anything
		/// throws, so it never propagates an exception.
		/// </summary>
		private async Task LoadDatosMaestros()
		{
			try
			{
				var configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
				var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
				var response = await configuracionService.GetConfiguracion();
				if (response?.DatosMaestros != null)
				{
					// The configured amounts are parsed with the current UI culture after any '.'
					// becomes that culture's decimal separator. For example, "0.50" becomes "0,50",
					// which is 0.5 in a culture with a comma decimal separator.
					var cultureInfo = new CultureInfo(localizationService.GetCurrentCulture());
					// The integer limits are converted from the configuration values as they are;
					// a value that doesn't convert throws and sends all five fields to the
					// defaults in the catch.
					MaxContadorConcepto = System.Convert.ToInt32(response.DatosMaestros.GetValueOrDefault("MaxContadorConceptoBizum"));
					MaxContadorMensaje = System.Convert.ToInt32(response.DatosMaestros.GetValueOrDefault("MaxContadorMensajeBizum"));
					ImporteMinimo = new AmountViewModel(
						System.Convert.ToDouble(response.DatosMaestros.GetValueOrDefault("ImporteMinimoEnviarBizum").Replace(".", cultureInfo.NumberFormat.NumberDecimalSeparator), cultureInfo), "€");
					ImporteMaximo = new AmountViewModel(
						System.Convert.ToDouble(response.DatosMaestros.GetValueOrDefault("ImporteMaximoEnviarBizum").Replace(".", cultureInfo.NumberFormat.NumberDecimalSeparator), cultureInfo), "€");
					NumMaxDestinatarios = System.Convert.ToInt32(response.DatosMaestros.GetValueOrDefault("NumMaxDestinatariosBizum"));
				}
				else
				{
					// Defaults used when the configuration response has no DatosMaestros: 40 and
					// 35 characters, 0.50 to 500 €, and 5 recipients.
					MaxContadorConcepto = 40;
					MaxContadorMensaje = 35;
					ImporteMinimo = new AmountViewModel(0.50, "€");
					ImporteMaximo = new AmountViewModel(500, "€");
					NumMaxDestinatarios = 5;
				}
			}
			catch
			{
				// The catch overwrites all five values, so a failure partway through parsing never
				// leaves a mix of configured and default limits.
				MaxContadorConcepto = 40;
				MaxContadorMensaje = 35;
				ImporteMinimo = new AmountViewModel(0.50, "€");
				ImporteMaximo = new AmountViewModel(500, "€");
				NumMaxDestinatarios = 5;
			}
		}

		/// <summary>
		/// If the account list is null, or the profile's account IBAN is not among the returned
		/// accounts, the user is alerted and the screen closes. Initialize still carries on after
		/// this returns.
		/// </summary>
		private async Task LoadCuentas()
		{
			var bizumComunManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
			var cuentas = await bizumComunManager.ObtenerCuentasBizum();
			// A profile without a CuentaUsuario skips the account check.
			if (cuentas == null || App.Usuario.PerfilBizum.CuentaUsuario != null && !cuentas.Any(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario.Iban))
			{
				await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, GetLocalizedText("CambiosBizumMensaje"), "", GetLocalizedText("Continuar"));
				await NavigateToConfiguracion();

			}
		}

		/// <summary>
		/// Only closes this view model; it performs no other navigation.
		/// </summary>
		private async Task NavigateToConfiguracion()
		{
			await _navigationService.Close(this);
		}

		#region LoadFromRepetirSolicitarBizum
		private async Task LoadFromRepetirSolicitarBizum(BizumResumenItemViewModel resumen)
		{
			// The last argument is true when the stored phone value has exactly 5 characters; for
			// example, "12345" gives true and a 9-digit number gives false.
			await LoadDataBizum(resumen.Telefono, resumen.Nombre, resumen.Telefono.Length == 5);

			Concepto = resumen.Concepto;
			Mensaje = resumen.Mensaje;
			MensajeVisible = !string.IsNullOrEmpty(Mensaje);
			Foto = resumen.Foto;
			// Goes through the Importe setter, so the repeated amount is validated against the
			// loaded limits and can enable ContinuarCommand.
			Importe = resumen.Importe.Amount.ToString();


			if (!string.IsNullOrEmpty(Mensaje))
			{
				MensajeVisible = true;
				MensajeStr = GetLocalizedText("Mensaje");
			}
			// A repeated photo also opens the image section and switches its label, the same state
			// ExecuteAgregarImagenCommand sets.
			if (Foto != null)
			{
				ImagenVisible = true;
				ImagenStr = GetLocalizedText("Imagen");
				TieneFoto = true;
			}
		}
		#endregion 

		/// <summary>
		/// An empty phone number adds nothing. A null or empty name is replaced with the
		/// placeholder "Desconocido" before the recipient is added.
		/// </summary>
		private async Task LoadDataBizum(string phoneNumber, string nombre, bool ong, bool agenda = false)
		{

			try
			{
				IsBusy = true;

				if (!string.IsNullOrEmpty(phoneNumber))
				{
					nombre = !string.IsNullOrEmpty(nombre) ? nombre : "Desconocido";
					await AnadirDestinatario(phoneNumber, nombre, ong, agenda);
				}
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}


		/// <summary>
		/// Creates the collection on first use and ignores a phone number already present. After an
		/// add, it recomputes the three flags. For example, with NumMaxDestinatarios 5, a fourth
		/// recipient leaves adding enabled (4 &lt; 5) and a fifth disables it.
		/// </summary>
		private async Task AnadirDestinatario(string phoneNumber, string fullname, bool ong, bool agenda)
		{
			if (DestinatariosSeleccionados == null)
			{
				DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
			}

			if (!DestinatariosSeleccionados.Any(d => d.Telefono == phoneNumber))
			{
				DestinatariosSeleccionados.Add(new BizumDestinatarioViewModel(phoneNumber, fullname) { EliminarCommand = EliminarDestinatarioCommand, ContactoDeAgenda = agenda });
				await RaisePropertyChanged("DestinatariosSeleccionados");


				HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
				ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
				AgregarMasDestinatarioVisible = DestinatariosSeleccionados == null || DestinatariosSeleccionados?.Count() < NumMaxDestinatarios;
			}

			// Raised even when the number was a duplicate and nothing changed.
			ContinuarCommand.RaiseCanExecuteChanged();
		}

		#region DestinatariosSeleccionados

		private bool _HasDestinatariosSeleccionados;
		public bool HasDestinatariosSeleccionados
		{
			get { return _HasDestinatariosSeleccionados; }
			// Continue depends on this flag, so every set refreshes ContinuarCommand.
			set { SetProperty(ref _HasDestinatariosSeleccionados, value); ContinuarCommand.RaiseCanExecuteChanged(); }
		}

		private ObservableCollection<BizumDestinatarioViewModel> _DestinatariosSeleccionados;

		public ObservableCollection<BizumDestinatarioViewModel> DestinatariosSeleccionados
		{
			get { return _DestinatariosSeleccionados; }
			// Only replacing the collection passes through this setter. In-place Add and Remove
			// elsewhere raise the property change and reset the flags explicitly.
			set { SetProperty(ref _DestinatariosSeleccionados, value); ContinuarCommand.RaiseCanExecuteChanged(); }
		}

		#endregion

		#region AgregarMasDestinatario

		private bool _AgregarMasDestinatarioVisible;

		/// <summary>
		/// Both add-recipient commands use this flag as their CanExecute, so its setter refreshes
		/// them as well as ContinuarCommand.
		/// </summary>
		public bool AgregarMasDestinatarioVisible
		{
			get { return _AgregarMasDestinatarioVisible; }
			set
			{
				SetProperty(ref _AgregarMasDestinatarioVisible, value);
				SeleccionarManualmenteCommand.RaiseCanExecuteChanged();
				SeleccionarAgendaCommand.RaiseCanExecuteChanged();
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}
		#endregion

		#region ACadaDestinatario
		private bool _ACadaDestinatarioVisible;

		/// <summary>
		/// True only when more than one recipient is selected.
		/// </summary>
		public bool ACadaDestinatarioVisible
		{
			get { return _ACadaDestinatarioVisible; }
			set { SetProperty(ref _ACadaDestinatarioVisible, value); }
		}
		#endregion

		#region DeleteDestinatario

		private IMvxAsyncCommand<BizumDestinatarioViewModel> _eliminarDestinatarioCommand;

		/// <summary>
		/// Created once and attached to every recipient row, so a row passes itself as the
		/// parameter to remove itself.
		/// </summary>
		public IMvxAsyncCommand<BizumDestinatarioViewModel> EliminarDestinatarioCommand
		{
			get
			{
				return _eliminarDestinatarioCommand ?? (_eliminarDestinatarioCommand = new MvxAsyncCommand<BizumDestinatarioViewModel>(async (destinatario) =>
				{
					await ExecuteEliminarDestinatarioCommand(destinatario);
				},
				(destinatario) =>
				{
					return CanExecuteEliminarDestinatarioCommand();
				}));
			}
		}

		/// <summary>
		/// Removes the given row and recomputes the three flags the same way AnadirDestinatario
		/// does, so dropping below the cap re-enables adding.
		/// </summary>
		private async Task ExecuteEliminarDestinatarioCommand(BizumDestinatarioViewModel destinatario)
		{
			try
			{
				DestinatariosSeleccionados.Remove(destinatario);
				await RaisePropertyChanged("DestinatariosSeleccionados");
				HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
				ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
				AgregarMasDestinatarioVisible = DestinatariosSeleccionados == null || DestinatariosSeleccionados?.Count() < NumMaxDestinatarios;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteEliminarDestinatarioCommand()
		{
			return true;
		}
		#endregion

		#region SeleccionarDeAgenda
		private IMvxAsyncCommand _SeleccionarAgendaCommand;

		public IMvxAsyncCommand SeleccionarAgendaCommand
		{
			get
			{
				return _SeleccionarAgendaCommand ?? (_SeleccionarAgendaCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteSeleccionarAgendaCommand();
				},
				() =>
				{
					return CanExecuteSeleccionarAgendaCommand();
				}));
			}
		}

		/// <summary>
		/// Opens the contacts screen with the current selection and awaits the list it returns; a
		/// null result leaves existing recipients in place.
		/// </summary>
		private async Task ExecuteSeleccionarAgendaCommand()
		{
			try
			{
				var parameter = new BizumAgendaViewModelArgs
				{
					Seleccionados = DestinatariosSeleccionados
				};
				var destinatarios = await _navigationService.Navigate<BizumAgendaViewModel, BizumAgendaViewModelArgs, List<BizumDestinatarioViewModel>>(parameter);

				if (DestinatariosSeleccionados == null)
				{
					DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
				}
				// Reconciles with the returned list: contact-sourced recipients missing from it
				// are removed, while manually entered ones stay. For example, [A (contacts), M
				// (manual)] with result [B] becomes [M, B]. ToList takes a snapshot so removing
				// does not disturb the enumeration.
				foreach (var old in DestinatariosSeleccionados.Where(old => destinatarios != null && old.ContactoDeAgenda && !destinatarios.Any(d => d.Telefono == old.Telefono)).ToList())
				{
					DestinatariosSeleccionados.Remove(old);
				}

				if (destinatarios != null && destinatarios.Any())
				{
					foreach (var destinatario in destinatarios)
					{
						// Phone numbers already selected, including manual ones, are skipped, so
						// duplicates never enter the collection.
						if (!DestinatariosSeleccionados.Any(d => d.Telefono == destinatario.Telefono))
						{
							destinatario.EliminarCommand = EliminarDestinatarioCommand;
							destinatario.ContactoDeAgenda = true;
							DestinatariosSeleccionados.Add(destinatario);
							await RaisePropertyChanged("DestinatariosSeleccionados");
						}
					}
				}


				HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
				// The add flag is recomputed only for a non-empty result. An empty result can
				// still remove contacts above while the flag keeps its previous value.
				if (destinatarios != null && destinatarios.Any())
				{
					AgregarMasDestinatarioVisible = DestinatariosSeleccionados == null || DestinatariosSeleccionados?.Count() < NumMaxDestinatarios;
				}
				ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		/// <summary>
		/// Adding from contacts is allowed only while the recipient count is below the cap.
		/// </summary>
		private bool CanExecuteSeleccionarAgendaCommand()
		{
			return AgregarMasDestinatarioVisible;
		}
		#endregion

		#region SeleccionarManualmente	
		private IMvxAsyncCommand _SeleccionarManualmenteCommand;

		public IMvxAsyncCommand SeleccionarManualmenteCommand
		{
			get
			{
				return _SeleccionarManualmenteCommand ?? (_SeleccionarManualmenteCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteSeleccionarManualmenteCommand();
				},
				() =>
				{
					return CanExecuteSeleccionarManualmenteCommand();
				}));
			}
		}

		/// <summary>
		/// Opens the manual-entry screen. The type pattern skips a null result, so cancelling
		/// changes nothing.
		/// </summary>
		private async Task ExecuteSeleccionarManualmenteCommand()
		{
			try
			{
				var parameter = new BizumContactoManualViewModelArgs
				{
					AvisoVisible = false
				};
				var resultado = await _navigationService.Navigate<BizumContactoManualViewModel, BizumContactoManualViewModelArgs, BizumDestinatarioViewModel>(parameter);

				if (resultado is BizumDestinatarioViewModel destinatario)
				{

					if (DestinatariosSeleccionados == null)
					{
						DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
					}

					if (!DestinatariosSeleccionados.Any(d => d.Telefono == destinatario.Telefono))
					{
						// ContactoDeAgenda is left as the returned object has it; only that flag
						// decides whether the contacts reconciliation may later remove this row.
						destinatario.EliminarCommand = EliminarDestinatarioCommand;
						DestinatariosSeleccionados.Add(destinatario);
						await RaisePropertyChanged("DestinatariosSeleccionados");
					}

					HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
					ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
					AgregarMasDestinatarioVisible = DestinatariosSeleccionados == null || DestinatariosSeleccionados?.Count() < NumMaxDestinatarios;
				}
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSeleccionarManualmenteCommand()
		{
			return AgregarMasDestinatarioVisible;
		}
		#endregion

		#region Importe
		private string _importe;

		private string _importeError = string.Empty;
		/// <summary>
		/// The setter is private; the view is expected to call it through binding. It stores the
		/// text, clears the error, drops ImporteVM when the text is empty, validates, and refreshes
		/// continue, in that order.
		/// </summary>
		public string Importe
		{
			get { return _importe; }
			private set
			{
				SetProperty(ref _importe, value);
				ImporteError = string.Empty;
				if (string.IsNullOrEmpty(value))
				{
					ImporteVM = null;
				}
				ValidarImporte(value);
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Parses the Importe property rather than the argument; the argument only decides whether
		/// an error text is shown. With limits 0.50 and 500, "600" parses but exceeds the maximum,
		/// so it gets an error and fails. An empty value fails without error text.
		/// </summary>
		private bool ValidarImporte(string value)
		{
			try
			{
				ILocalizationService _localService = Mvx.IoCProvider.Resolve<ILocalizationService>();
				if (Helpers.Extensions.ValidarImporte(_localService, Importe))
				{
					ImporteVM = new AmountViewModel(Helpers.Extensions.ToDouble(Importe), "€");
					// A null limit makes its comparison false, so a missing bound never rejects an
					// amount.
					if (ImporteVM.Amount < ImporteMinimo?.Amount || ImporteVM.Amount > ImporteMaximo?.Amount)
					{
						ImporteTextoValidados = false;
						ImporteError = string.Format(GetLocalizedText("ImporteError"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
						return false;
					}
					else
					{
						ImporteError = null;
						ImporteTextoValidados = true;
						return true;
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(value))
					{
						ImporteError = string.Format(GetLocalizedText("ImporteError"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
					}
					ImporteTextoValidados = false;
					return false;
				}
			}
			catch (Exception)
			{
				// An exception returns false without touching ImporteTextoValidados or
				// ImporteError, so they keep their previous values.
				return false;
			}
		}

		private string _importeHint;

		public string ImporteHint
		{
			get { return _importeHint; }
			private set { SetProperty(ref _importeHint, value); }
		}

		private AmountViewModel _importeVM;

		public AmountViewModel ImporteVM
		{
			get { return _importeVM; }
			private set { SetProperty(ref _importeVM, value); }
		}

		public string ImporteError
		{
			get => _importeError;
			private set => SetProperty(ref _importeError, value);
		}

		private bool _importeTextoValidados;

		/// <summary>
		/// One of the three conditions CanExecuteContinuarCommand checks, so its setter refreshes
		/// that command.
		/// </summary>
		public bool ImporteTextoValidados
		{
			get => _importeTextoValidados;
			private set { SetProperty(ref _importeTextoValidados, value); ContinuarCommand.RaiseCanExecuteChanged(); }
		}

		private AmountViewModel _ImporteMinimo;

		public AmountViewModel ImporteMinimo
		{
			get { return _ImporteMinimo; }
			set { SetProperty(ref _ImporteMinimo, value); }
		}

		private AmountViewModel _ImporteMaximo;

		public AmountViewModel ImporteMaximo
		{
			get { return _ImporteMaximo; }
			set { SetProperty(ref _ImporteMaximo, value); }
		}
		#endregion

		#region MaxDestinatario

		private int _NumMaxDestinatarios;

		/// <summary>
		/// Recipient cap; the add flag stays true only while the count is below this value.
		/// </summary>
		public int NumMaxDestinatarios
		{
			get { return _NumMaxDestinatarios; }
			set { SetProperty(ref _NumMaxDestinatarios, value); }
		}


		private string _MaxDestinatarios;

		/// <summary>
		/// Display text built once in Initialize from NumMaxDestinatarios.
		/// </summary>
		public string MaxDestinatarios
		{
			get { return _MaxDestinatarios; }
			set { SetProperty(ref _MaxDestinatarios, value); }
		}

		#endregion

		#region Concepto

		private string _Concepto;

		/// <summary>
		/// Keeps the character counter in step with the text; for example, "Cena" with a limit of
		/// 40 formats the counter with 4 and 40. The limit itself is not enforced here. Continue
		/// requires a non-empty Concepto.
		/// </summary>
		public string Concepto
		{
			get { return _Concepto; }
			set
			{
				SetProperty(ref _Concepto, value);
				if (!string.IsNullOrEmpty(Concepto))
				{
					ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), Concepto?.Length, MaxContadorConcepto);
				}
				else
				{
					ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), 0, MaxContadorConcepto);
				}
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}


		private string _ContadorConcepto;

		public string ContadorConcepto
		{
			get { return _ContadorConcepto; }
			set { SetProperty(ref _ContadorConcepto, value); }
		}


		private int _MaxContadorConcepto;

		public int MaxContadorConcepto
		{
			get { return _MaxContadorConcepto; }
			set { SetProperty(ref _MaxContadorConcepto, value); }
		}

		#endregion

		#region Mensaje
		private string _Mensaje;

		/// <summary>
		/// Optional text: the setter updates its counter and refreshes ContinuarCommand, although
		/// CanExecuteContinuarCommand does not read Mensaje.
		/// </summary>
		public string Mensaje
		{
			get { return _Mensaje; }
			set
			{
				SetProperty(ref _Mensaje, value);
				if (!string.IsNullOrEmpty(Mensaje))
				{
					ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), Mensaje?.Length, MaxContadorMensaje);
				}
				else
				{
					ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), 0, MaxContadorMensaje);
				}
				ContinuarCommand.RaiseCanExecuteChanged();
			}

		}


		private string _ContadorMensaje;

		public string ContadorMensaje
		{
			get { return _ContadorMensaje; }
			set { SetProperty(ref _ContadorMensaje, value); }
		}


		private int _MaxContadorMensaje;

		public int MaxContadorMensaje
		{
			get { return _MaxContadorMensaje; }
			set { SetProperty(ref _MaxContadorMensaje, value); }
		}
		#endregion

		#region Command SeleccionarMensaje
		private IMvxAsyncCommand _SeleccionarMensajeCommand;

		public IMvxAsyncCommand SeleccionarMensajeCommand
		{
			get
			{
				return _SeleccionarMensajeCommand ?? (_SeleccionarMensajeCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteSeleccionarMensajeCommand();
				},
				() =>
				{
					return CanExecuteSeleccionarMensajeCommand();
				}));
			}
		}

		/// <summary>
		/// Only reveals the message input and switches its label; the text itself arrives through
		/// Mensaje.
		/// </summary>
		private async Task ExecuteSeleccionarMensajeCommand()
		{
			try
			{
				MensajeVisible = true;
				MensajeStr = GetLocalizedText("Mensaje");
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSeleccionarMensajeCommand()
		{
			return true;
		}
		#endregion

		#region MensajeVisible
		private bool _MensajeVisible;

		public bool MensajeVisible
		{
			get { return _MensajeVisible; }
			set { SetProperty(ref _MensajeVisible, value); }
		}
		#endregion

		#region MensajeStr
		private string _MensajeStr;

		public string MensajeStr
		{
			get { return _MensajeStr; }
			set { SetProperty(ref _MensajeStr, value); }
		}

		#endregion

		#region Imagen

		#region Foto
		private IMvxAsyncCommand _HacerFotoCommand;

		public IMvxAsyncCommand HacerFotoCommand
		{
			get
			{
				return _HacerFotoCommand ?? (_HacerFotoCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteHacerFotografiaCommand();
				},
				() =>
				{
					return CanExecuteHacerFotografiaCommand();
				}));
			}
		}

		/// <summary>
		/// Returns silently when the Android permission check fails, capture is unsupported or the
		/// user cancels. On Android the orientation is corrected before reading, and only a
		/// thumbnail of the captured bytes is kept in Foto.
		/// </summary>
		private async Task ExecuteHacerFotografiaCommand()
		{
			try
			{
				if (App.IsAndroid() && !Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
					return;

				var _imageService = Mvx.IoCProvider.Resolve<IImageService>();

				if (!MediaPicker.IsCaptureSupported)
					return;

				var file = await MediaPicker.CapturePhotoAsync();
				if (file == null) return;

				if (App.IsAndroid())
					await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);

				var stream = await file.OpenReadAsync();

				Foto = _imageService.CreateThumbnail(Helpers.Extensions.ToArray(stream), ImageSize.Thumbnail);
				TieneFoto = true;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteHacerFotografiaCommand()
		{
			return true;
		}

		#endregion

		#region SeleccionarImagenGaleria
		private IMvxAsyncCommand _SeleccionarImagenGaleriaCommand;

		public IMvxAsyncCommand SeleccionarImagenGaleriaCommand
		{
			get
			{
				return _SeleccionarImagenGaleriaCommand ?? (_SeleccionarImagenGaleriaCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteSeleccionarImagenGaleriaCommand();
				},
				() =>
				{
					return CanExecuteSeleccionarImagenGaleriaCommand();
				}));
			}
		}

		/// <summary>
		/// Gallery picking is also skipped when the device reports no capture support. Otherwise it
		/// follows the same orientation and thumbnail steps as the camera path.
		/// </summary>
		private async Task ExecuteSeleccionarImagenGaleriaCommand()
		{
			try
			{
				if (!MediaPicker.IsCaptureSupported)
					return;

				var _mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
				var _imageService = Mvx.IoCProvider.Resolve<IImageService>();


				var file = await _mediaStorageService.PickPhoto();

				if (file == null) return;

				if (App.IsAndroid())
					await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);

				var stream = await file.OpenReadAsync();
				Foto = _imageService.CreateThumbnail(Helpers.Extensions.ToArray(stream), ImageSize.Thumbnail);
				TieneFoto = true;
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteSeleccionarImagenGaleriaCommand()
		{
			return true;
		}

		#endregion		

		#region Eliminar Foto

		private IMvxAsyncCommand _EliminarFotoCommand;
		public IMvxAsyncCommand EliminarFotoCommand
		{
			get
			{
				return _EliminarFotoCommand ?? (_EliminarFotoCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteEliminarFotografiaCommand();
				},
				() =>
				{
					return CanExecuteEliminarFotografiaCommand();
				}));
			}
		}

		/// <summary>
		/// Returns the photo state and label to the values Initialize sets before any image is
		/// added.
		/// </summary>
		private async Task ExecuteEliminarFotografiaCommand()
		{
			try
			{
				Foto = null;
				TieneFoto = false;
				ImagenVisible = false;
				ImagenStr = GetLocalizedText("AgregarImagen");
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}
		private bool CanExecuteEliminarFotografiaCommand()
		{
			return true;
		}
		#endregion

		#region TieneFoto
		private bool _TieneFoto;
		/// <summary>
		/// Marks whether Foto holds an image; set together with Foto by the camera, gallery and
		/// remove paths.
		/// </summary>
		public bool TieneFoto
		{
			get { return _TieneFoto; }
			set { SetProperty(ref _TieneFoto, value); }
		}
		#endregion

		private byte[] _Foto;

		/// <summary>
		/// Thumbnail bytes forwarded to the detail screen; null means no image.
		/// </summary>
		public byte[] Foto
		{
			get { return _Foto; }
			set { SetProperty(ref _Foto, value); }
		}
		#endregion

		#region AgregarImagen

		private IMvxAsyncCommand _AgregarImagenCommand;

		public IMvxAsyncCommand AgregarImagenCommand
		{
			get
			{
				return _AgregarImagenCommand ?? (_AgregarImagenCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteAgregarImagenCommand();
				},
				() =>
				{
					return CanExecuteAgregarImagenCommand();
				}));
			}
		}

		/// <summary>
		/// Only reveals the image section; the picture itself is set by the camera or gallery
		/// commands.
		/// </summary>
		private async Task ExecuteAgregarImagenCommand()
		{
			try
			{
				ImagenVisible = true;
				ImagenStr = GetLocalizedText("Imagen");
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		private bool CanExecuteAgregarImagenCommand()
		{
			return true;
		}
		#endregion

		#region ImagenStr
		private string _ImagenStr;

		public string ImagenStr
		{
			get { return _ImagenStr; }
			set { SetProperty(ref _ImagenStr, value); }
		}
		#endregion

		#region ImagenVisible
		private bool _ImagenVisible;

		public bool ImagenVisible
		{
			get { return _ImagenVisible; }
			set { SetProperty(ref _ImagenVisible, value); }
		}
		#endregion



		#region Continuar

		private IMvxAsyncCommand _ContinuarCommand;

		public IMvxAsyncCommand ContinuarCommand
		{
			get
			{
				return _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteContinuarCommand();
				},
				() =>
				{
					return CanExecuteContinuarCommand();
				}));
			}
		}

		/// <summary>
		/// Per-recipient amount times recipient count. It is set in ExecuteContinuarCommand and
		/// read by RegistrarSolicitarFlat, so it must be assigned before that call.
		/// </summary>
		private AmountViewModel _ImporteTotal;

		private async Task ExecuteContinuarCommand()
		{
			try
			{
				IsBusy = true;

				StringExtensions.NormalizeBizumOperaciones(Concepto);
				// For example, 12.50 € requested from 3 recipients gives a total of 37.50 €, in
				// the per-recipient amount's currency.
				_ImporteTotal = new AmountViewModel(ImporteVM.AmountValue * (DestinatariosSeleccionados?.Count ?? 1), ImporteVM.Currency);

				var datosOperacion = new BizumDatosOperacionItemViewModel()
				{
					Destinatarios = DestinatariosSeleccionados.ToList(),
					ImporteIndividual = ImporteVM,
					Importe = _ImporteTotal,
					Concepto = Concepto,
					Mensaje = Mensaje,
					Foto = Foto,
				};
				var parameter = new BizumSolicitarDetalleViewModelArgs()
				{
					DatosOperacion = datosOperacion,
					Flat = flat
				};
				// Runs after _ImporteTotal is set and before navigation. It changes the same flat
				// object already placed in the parameter, so the detail screen sees the updated
				// fields.
				RegistrarSolicitarFlat();
				await _navigationService.Navigate<BizumSolicitarDetalleViewModel, BizumSolicitarDetalleViewModelArgs>(parameter);
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// All three conditions are kept current by the setters that call RaiseCanExecuteChanged.
		/// </summary>
		private bool CanExecuteContinuarCommand()
		{
			return DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any() && ImporteTextoValidados && !string.IsNullOrEmpty(Concepto);
		}
		#endregion

		/// <summary>
		/// Fills the process fields of flat and sends a step-1 "iniciado" analytics state. The term
		/// depends on whether more than one recipient is selected.
		/// </summary>
		private void RegistrarSolicitarFlat()
		{
			flat.ProcessName = "solicitar bizum";
			flat.ProductName = "bizum";
			flat.ProcessTerm = DestinatariosSeleccionados.Count > 1 ? "a varias personas" : "a una persona";
			// Formats the total with two decimals in the current culture; for example, 37.5
			// becomes 37.50 with that culture's separators.
			flat.ProcessQuantity = $"{_ImporteTotal.AmountValue:N2}";

			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
			.WithSubsections("cuentas", "solicitar bizum", "1 inicio", "", "", "")
				.WithProductName(flat?.ProductName)
				.WithProductType("cuentas")
				.WithProductArea("particulares")
				.WithProductCode(flat?.ProductCode)
				.WithTransactionID(flat?.TransactionId)
				.WithProcessStep("1")
				.WithProcessType("operativa cliente")
				.WithProcessName(flat?.ProcessName)
				.WithProcessQuantity(flat?.ProcessQuantity)
				.WithProcessStatus("iniciado")
				.WithProcessTerm(flat?.ProcessTerm)
				.WithProcessOrigin(flat?.ProcessOrigin)
				.WithEvent(1, flat?.TransactionId)
				.Build());
		}

	}
}
