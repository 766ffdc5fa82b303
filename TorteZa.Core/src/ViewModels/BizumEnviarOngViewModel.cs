/*
 * Collects the data for a Bizum send that the next step treats as a donation (EsDonacion): source
 * account, recipients, amount, concept, and an optional message and photo. Initialize loads the
 * accounts and the configured limits in parallel, builds the localized hint and counter texts, and
 * can pre-fill the form from InputParameter.RepetirBizum. Most setters recompute counters or
 * validation and call RaiseCanExecuteChanged on ContinuarCommand, so the continue button follows
 * CanExecuteContinuarCommand. Each change to the recipient list recomputes three flags, and
 * AgregarMasDestinatarioVisible gates the agenda and manual add commands. Continuing builds a
 * BizumDatosOperacionItemViewModel, picks the next screen by comparing the selected IBAN with the
 * profile's account, and then records analytics through the flat properties.
 */
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross;
using System;
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross.Commands;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Media;
using Mobile.Platform.Media;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// InputParameter is typed as BizumEnviarOngViewModelArgs and is read for its Flat and its
	/// optional RepetirBizum.
	/// </summary>
	public class BizumEnviarOngViewModel : BaseReturnableWizardViewModel<BizumEnviarOngViewModelArgs>
	{
		/// <summary>
		/// Analytics properties. They come from the input, or from a new instance whose
		/// ProcessOrigin is the default. BizumEnviarOngFlat fills in the product and process fields
		/// before calling TrackState.
		/// </summary>
		private PropiedadesFlat flat;

		/// <summary>
		/// Accounts mapped from ObtenerCuentasBizum. The same list is handed to the account
		/// selection screen after its IsSelected flags are set.
		/// </summary>
		private List<CuentaBizumItemViewModel> cuentas;
		private CuentaBizumItemViewModel cuentaSeleccionada;

		#region Cuenta emisora
		/// <summary>
		/// True only when more than one account was loaded. It is the CanExecute of
		/// MostrarCuentasBizumCommand.
		/// </summary>
		private bool _CuentasBizumDesplegableVisible;
		private IMvxAsyncCommand _mostrarCuentasBizumCommand;
		#endregion
		#region Destinatario
		private bool _HasDestinatariosSeleccionados;
		private ObservableCollection<BizumDestinatarioViewModel> _DestinatariosSeleccionados;

		/// <summary>
		/// Stays true while the recipient count is below NumMaxDestinatarios. With the limit of 1
		/// set in LoadDatosMaestros, it turns false after the first recipient and disables both add
		/// commands.
		/// </summary>
		private bool _AgregarMasDestinatarioVisible;
		private IMvxAsyncCommand<BizumDestinatarioViewModel> _eliminarDestinatarioCommand;
		private IMvxAsyncCommand _SeleccionarAgendaCommand;
		private IMvxAsyncCommand _SeleccionarManualmenteCommand;
		#endregion
		#region Importe
		/// <summary>
		/// Raw amount text as typed. _importeVM holds the parsed amount, and _importeTextoValidados
		/// is true only when that amount parsed and falls inside the configured range.
		/// </summary>
		private string _importe;
		private string _importeHint;
		private AmountViewModel _importeVM;
		private bool _importeTextoValidados;
		private AmountViewModel _ImporteMinimo;
		private AmountViewModel _ImporteMaximo;
		private int _NumMaxDestinatarios;
		private string _MaxDestinatarios;
		private bool _ACadaDestinatarioVisible;
		private string _importeError = string.Empty;
		#endregion
		#region Concepto
		private string _Concepto;
		private string _ContadorConcepto;
		private int _MaxContadorConcepto;
		#endregion
		#region Mensaje
		private string _Mensaje;
		private string _ContadorMensaje;
		private int _MaxContadorMensaje;
		private IMvxAsyncCommand _SeleccionarMensajeCommand;
		private bool _MensajeVisible;
		private string _MensajeStr;
		#endregion
		private IMvxAsyncCommand _HacerFotoCommand;
		private IMvxAsyncCommand _SeleccionarImagenGaleriaCommand;
		private IMvxAsyncCommand _EliminarFotoCommand;
		private bool _TieneFoto;
		/// <summary>
		/// Thumbnail bytes produced by IImageService. TieneFoto mirrors whether this holds a value.
		/// </summary>
		private byte[] _Foto;
		#region Imagen
		private IMvxAsyncCommand _AgregarImagenCommand;
		private string _ImagenStr;
		private bool _ImagenVisible;
		#endregion
		private IMvxAsyncCommand _ContinuarCommand;

		protected override bool IsNonReturnableCheckpoint { get { return false; } }
		public override bool UsarAspaParaCancelar => true;

		public BizumEnviarOngViewModel() : base()
		{
		}

		/// <summary>
		/// Order matters: the limits must be loaded before the counter and hint texts are
		/// formatted, and the account must be chosen before a repeated send fills in the form.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				// Set inside the try so that the finally clears it even when loading throws.
				IsBusy = true;
				Title = GetLocalizedText("Title");

				#region Destinatario
				AgregarMasDestinatarioVisible = true;

				// Both loads run at once. LoadDatosMaestros swallows its own errors, so a failure
				// from LoadCuentas is the one that reaches the catch below and
				// HandleTalvotixError.
				Task cuentasTask = LoadCuentas();
				Task datosMaestrosTask = LoadDatosMaestros();
				await Task.WhenAll(cuentasTask, datosMaestrosTask);

				#endregion

				// Formatted only after both loads finish, so NumMaxDestinatarios and the two
				// maximum lengths already hold their loaded or fallback values. Each counter
				// starts at 0.
				MaxDestinatarios = string.Format(GetLocalizedText("MaxDestinatarios"), NumMaxDestinatarios);
				ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), 0, MaxContadorConcepto);
				ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), 0, MaxContadorMensaje);

				// Shows the range as text, for example the fallback bounds 0.5 and 500, through
				// AmountViewModel.ToString.
				ImporteHint = string.Format(GetLocalizedText("ImporteHint"), ImporteMinimo.ToString(), ImporteMaximo.ToString());

				ImagenStr = GetLocalizedText("AgregarImagen");

				MensajeStr = GetLocalizedText("AgregarMensaje");

				// Without an incoming Flat, a new one is created so that BizumEnviarOngFlat always
				// has an object to write into.
				flat = InputParameter?.Flat ?? new PropiedadesFlat
				{
					ProcessOrigin = "todas las operativas"
				};

				// Runs after LoadCuentas, so CuentaSeleccionada has already been chosen by
				// matching RepetirBizum.IbanOrigen.
				if (InputParameter?.RepetirBizum != null)
				{
					await LoadFromRepetirEnvioOng(InputParameter.RepetirBizum);
				}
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

		/// <summary>
		/// Any exception falls back to the same defaults as a missing configuration, including a
		/// missing amount key, whose Replace call would throw. The catch also overwrites the
		/// counters in case they were set before the failure.
		/// </summary>
		private async Task LoadDatosMaestros()
		{
			try 
			{ 
				// Configuration is fetched through the IoC container each time rather than being
				// stored in a field.
				var datosMaestros = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();
				if (datosMaestros?.DatosMaestros != null)
				{
					var culture = new System.Globalization.CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
					MaxContadorConcepto = Convert.ToInt32(datosMaestros.DatosMaestros.GetValueOrDefault("MaxContadorConceptoBizum"));
					MaxContadorMensaje = Convert.ToInt32(datosMaestros.DatosMaestros.GetValueOrDefault("MaxContadorMensajeBizum"));
					// Config values arrive with '.' or ',' as the decimal mark. Turning ',' into
					// '.' and parsing with the invariant culture means "0.5" and "0,5" both parse
					// as 0.5 whatever the current culture is.
					ImporteMinimo = new AmountViewModel(Convert.ToDouble(datosMaestros.DatosMaestros.GetValueOrDefault("ImporteMinimoEnviarBizum").Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), "€");
					ImporteMaximo = new AmountViewModel(Convert.ToDouble(datosMaestros.DatosMaestros.GetValueOrDefault("ImporteMaximoEnviarBizum").Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), "€");
				}
				else
				{
					// Fallback limits used when the configuration has no DatosMaestros.
					MaxContadorConcepto = 40;
					MaxContadorMensaje = 35;
					ImporteMinimo = new AmountViewModel(0.5, "€");
					ImporteMaximo = new AmountViewModel(500.0, "€");
				}

				// Set to 1 on every path, so only one recipient can be added on this screen.
				NumMaxDestinatarios = 1;
			}
			catch
			{
				MaxContadorConcepto = 40;
				MaxContadorMensaje = 35;
				ImporteMinimo = new AmountViewModel(0.5, "€");
				ImporteMaximo = new AmountViewModel(500.0, "€");
				NumMaxDestinatarios = 1;
			}
		}

		/// <summary>
		/// Loads the accounts and chooses the initial one. It can close the screen instead of
		/// returning normally.
		/// </summary>
		private async Task LoadCuentas()
		{
			var response = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ObtenerCuentasBizum();
			// MappingCuentas never returns null, so the check below is true in practice for an
			// empty response.
			cuentas = MappingCuentas(response);

			if (cuentas == null || cuentas?.Count == 0)
			{
				// The screen is closed and CuentaSeleccionada stays null, which keeps
				// ContinuarCommand disabled.
				await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar esta operación", "", "Ok");
				await _navigationService.Close(this);
				return;
			}

			// If the profile's account is no longer among the returned accounts, the user is told
			// and the screen closes. A profile without a CuentaUsuario skips this check.
			if (App.Usuario.PerfilBizum.CuentaUsuario != null && !cuentas.Any(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario.Iban))
			{
				await _navigationService.ShowAlertDialogAsync(GetLocalizedText("CambiosBizumMensaje"), "", GetLocalizedText("Continuar"));

				await NavigateToConfiguracion();
				return;
			}

			// A single account needs no picker.
			CuentasBizumDesplegableVisible = cuentas != null && cuentas.Count > 1;

			// A repeated send prefers its own source IBAN and otherwise takes the first account.
			// For example, with accounts A and B and IbanOrigen B, the result is B; with an
			// unknown IbanOrigen, it is A.
			if (InputParameter?.RepetirBizum != null)
			{
				CuentaSeleccionada = cuentas?.Where(c => c.Iban == InputParameter?.RepetirBizum?.IbanOrigen)?.FirstOrDefault() ?? cuentas?.FirstOrDefault();
			}

			// ??= assigns only when nothing was chosen above. It then prefers the profile's IBAN
			// and falls back to the first account.
			CuentaSeleccionada ??= cuentas?.Where(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario?.Iban)?.FirstOrDefault() ?? cuentas?.FirstOrDefault();
		}

		/// <summary>
		/// Turns the service accounts into item view models. A null or empty input gives an empty
		/// list, never null. Both amounts carry the account's own currency code, and
		/// ImporteDiscreto is a fixed mask followed by that code.
		/// </summary>
		public List<CuentaBizumItemViewModel> MappingCuentas(List<CuentaBizum> cuentaBizum)
		{
			List<CuentaBizumItemViewModel> cuentas = new();
			if (cuentaBizum != null && cuentaBizum.Any())
			{
				foreach (var cuentaB in cuentaBizum)
				{

					var cuenta= new CuentaBizumItemViewModel
					{
						Alias = cuentaB.Alias,
						CodigoMoneda = cuentaB.CodigoMoneda,
						Iban = cuentaB.Iban,
						NumCuenta = cuentaB.Numero,
						SaldoCapital = new AmountViewModel(cuentaB.SaldoCapital, cuentaB.CodigoMoneda),
						Disponible = new AmountViewModel(cuentaB.Disponible, cuentaB.CodigoMoneda),
						DisponibleStr = GetLocalizedText("Disponible"),
						FechaApertura = cuentaB.Fecha,
						EsConsultable = cuentaB.EsConsultable,
						EsOperable = cuentaB.EsOperable,
						ImporteDiscreto = "**** " + cuentaB.CodigoMoneda
					};
					cuentas.Add(cuenta);
				}
			}
			return cuentas;
		}

		/// <summary>
		/// Only closes this screen.
		/// </summary>
		private async Task NavigateToConfiguracion()
		{
			await _navigationService.Close(this);
		}

		/// <summary>
		/// Fills the form from a previous send. The recipient is added with the ong flag true when
		/// the phone string is exactly five characters long. Importe is set last, and its setter
		/// runs ValidarImporte against limits that Initialize has already loaded.
		/// </summary>
		private async Task LoadFromRepetirEnvioOng(BizumResumenItemViewModel resumen)
		{
			await LoadDataBizum(resumen.Telefono, resumen.Nombre, resumen.Telefono.Length == 5);

			Concepto = resumen.Concepto;
			Mensaje = resumen.Mensaje;
			// The message section opens only when the repeated send had a message.
			MensajeVisible = !string.IsNullOrEmpty(Mensaje);
			Foto = resumen.Foto;
			// TieneFoto follows whether the repeated send carried a photo.
			TieneFoto = Foto != null;
			Importe = resumen.Importe.Amount.ToString();
		}

		/// <summary>
		/// Adds one recipient, ignoring an empty phone and using a fixed name when none is given.
		/// Errors are reported without navigating back.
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
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Creates the collection on first use and adds the recipient only if no existing entry has
		/// the same Telefono. Each entry gets the shared EliminarDestinatarioCommand so that its
		/// own remove action calls back into this view model.
		/// </summary>
		private async Task AnadirDestinatario(string phoneNumber, string fullname, bool ong, bool agenda)
		{
			if (DestinatariosSeleccionados == null)
			{
				DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
			}

			{
				if (!DestinatariosSeleccionados.Any(d => d.Telefono == phoneNumber))
				{
					DestinatariosSeleccionados.Add(new BizumDestinatarioViewModel(phoneNumber, fullname) { EliminarCommand = EliminarDestinatarioCommand, ContactoDeAgenda = agenda });
					// Add does not go through the property setter, so this raises the change for
					// the property itself explicitly.
					await RaisePropertyChanged(nameof(DestinatariosSeleccionados));

					HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
					ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
					// Example: NumMaxDestinatarios 1 and one recipient gives 1 < 1, which is
					// false, and disables SeleccionarAgenda and SeleccionarManualmente.
					AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
				}

				// Raised even when a duplicate phone is skipped.
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		#region Cuenta emisora
		public CuentaBizumItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                // Every change to the selected account re-evaluates whether Continuar can run.
                SetProperty(ref cuentaSeleccionada, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CuentasBizumDesplegableVisible
        {
            get { return _CuentasBizumDesplegableVisible; }
            set
            {
                SetProperty(ref _CuentasBizumDesplegableVisible, value);
                // Keeps the picker command's enabled state in step with the visibility flag.
                MostrarCuentasBizumCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Created lazily on first access. The final false is MvvmCross's
        /// allowConcurrentExecutions, so a second tap is ignored while the first run is still
        /// awaiting.
        /// </summary>
        public IMvxAsyncCommand MostrarCuentasBizumCommand
        {
			get
			{
				return _mostrarCuentasBizumCommand ?? (_mostrarCuentasBizumCommand = new MvxAsyncCommand(async () =>
				{
					await ExecuteMostrarCuentasBizumCommand();
				},
				() =>
				{
					return CanExecuteMostrarCuentasBizumCommand();
				}, false));
			}
        }

        /// <summary>
        /// Marks the current account by NumCuenta so that the picker can highlight it, then awaits
        /// the picked account. A null result, such as going back, or the same NumCuenta leaves the
        /// selection unchanged.
        /// </summary>
        private async Task ExecuteMostrarCuentasBizumCommand()
        {
			try
			{
				foreach (var cuenta in cuentas)
				{
					cuenta.IsSelected = cuenta.NumCuenta == CuentaSeleccionada.NumCuenta;
				}

                var args = new BizumEnviarSeleccionarCuentaViewModelArgs
                {
                	Cuentas = cuentas
                };
                var resultado = await _navigationService.Navigate<BizumEnviarSeleccionarCuentaViewModel, BizumEnviarSeleccionarCuentaViewModelArgs, CuentaBizumItemViewModel>(args);
				if (resultado != null && resultado.NumCuenta != CuentaSeleccionada.NumCuenta)
				{
					CuentaSeleccionada = resultado;
				}
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
        }

        private bool CanExecuteMostrarCuentasBizumCommand()
        {
            return CuentasBizumDesplegableVisible;
        }
        #endregion
        #region Destinatario
        /// <summary>
        /// Setter refreshes Continuar, which needs at least one recipient.
        /// </summary>
        public bool HasDestinatariosSeleccionados
		{
			get { return _HasDestinatariosSeleccionados; }
			set
			{
				SetProperty(ref _HasDestinatariosSeleccionados, value);

				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		public ObservableCollection<BizumDestinatarioViewModel> DestinatariosSeleccionados
		{
			get { return _DestinatariosSeleccionados; }
			set
			{
				SetProperty(ref _DestinatariosSeleccionados, value);

				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Any change re-evaluates both add commands and Continuar.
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

        /// <summary>
        /// One instance is shared by every recipient and receives the recipient to remove as its
        /// parameter.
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
				}, false));
			}
		}

		/// <summary>
		/// Removes the recipient and recomputes the flags. Example: going from 1 to 0 recipients
		/// gives Has false, ACada false, and AgregarMas true, because 0 &lt; 1.
		/// </summary>
		private async Task ExecuteEliminarDestinatarioCommand(BizumDestinatarioViewModel destinatario)
		{
			try
			{
				DestinatariosSeleccionados.Remove(destinatario);
				await RaisePropertyChanged(nameof(DestinatariosSeleccionados));

				HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
				ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
				AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteEliminarDestinatarioCommand()
		{
			return true;
		}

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
				}, false));
			}
		}

		/// <summary>
		/// Syncs with the agenda picker. Agenda contacts that are missing from the returned list
		/// are removed, and returned contacts not yet present are added and marked
		/// ContactoDeAgenda. Manually added recipients, whose ContactoDeAgenda is not set here, are
		/// kept.
		/// </summary>
		private async Task ExecuteSeleccionarAgendaCommand()
		{
			try
			{
				var args = new BizumOngAgendaViewModelArgs();
				var destinatarios = await _navigationService.Navigate<BizumOngAgendaViewModel, BizumOngAgendaViewModelArgs, List<BizumDestinatarioViewModel>>(args);
				if (DestinatariosSeleccionados == null)
				{
					DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
				}

				// ToList takes a snapshot, because removing from the ObservableCollection while
				// enumerating it directly would throw.
				foreach (var old in DestinatariosSeleccionados.Where(old => old.ContactoDeAgenda && !destinatarios.Any(d => d.Telefono == old.Telefono)).ToList())
				{
					DestinatariosSeleccionados.Remove(old);
				}

				if (destinatarios != null && destinatarios.Any())
				{
					foreach (var destinatario in destinatarios)
					{
						if (!DestinatariosSeleccionados.Any(d => d.Telefono == destinatario.Telefono))
						{
							destinatario.EliminarCommand = EliminarDestinatarioCommand;
							destinatario.ContactoDeAgenda = true;
							DestinatariosSeleccionados.Add(destinatario);
							await RaisePropertyChanged(nameof(DestinatariosSeleccionados));
						}
					}
				}

				HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
				// AgregarMasDestinatarioVisible is recomputed only when the agenda returned
				// contacts. An empty return leaves it as it was.
				if (destinatarios != null && destinatarios.Any())
				{
					AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
					
				}
				ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
			}
			catch (Exception exception) 
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteSeleccionarAgendaCommand()
		{
			return AgregarMasDestinatarioVisible;
		}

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
				}, false));
			}
		}

		/// <summary>
		/// Adds the recipient returned by the manual-entry screen. A null result, such as
		/// cancelling, leaves the list and the flags untouched.
		/// </summary>
		private async Task ExecuteSeleccionarManualmenteCommand()
		{
			try
			{
				var args = new BizumOngContactoManualViewModelArgs();
				var destinatario = await _navigationService.Navigate<BizumOngContactoManualViewModel, BizumOngContactoManualViewModelArgs, BizumDestinatarioViewModel>(args);
				if (destinatario != null)
				{
					if (DestinatariosSeleccionados == null)
					{
						DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
					}

					destinatario.EliminarCommand = EliminarDestinatarioCommand;
					DestinatariosSeleccionados.Add(destinatario);
					await RaisePropertyChanged(nameof(DestinatariosSeleccionados));

					HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
					ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
					AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
				}
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteSeleccionarManualmenteCommand()
		{
			return AgregarMasDestinatarioVisible;
		}
		#endregion
		#region Importe
		/// <summary>
		/// SetProperty runs first so that ValidarImporte sees the new text. The error is cleared on
		/// each change and set again only if validation fails.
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
		/// First checks the text format with the localization service, then parses the value and
		/// checks it against the bounds inclusively. With the fallback limits, 0.5 and 500 pass,
		/// while 0.4 or 500.01 set ImporteError. A bound that is null turns its comparison false,
		/// so no limit applies on that side. Empty text fails without setting an error message.
		/// </summary>
		private bool ValidarImporte(string value)
		{
			try
			{
				if (Helpers.Extensions.ValidarImporte(Mvx.IoCProvider.Resolve<ILocalizationService>(), Importe))
				{
					ImporteVM = new AmountViewModel(Helpers.Extensions.ToDouble(Importe), "€");
					// Both ends are inclusive because the comparisons are strict.
					if (ImporteVM.Amount < ImporteMinimo?.Amount || ImporteVM.Amount > ImporteMaximo?.Amount)
					{
						ImporteTextoValidados = false;
						ImporteError = string.Format(GetLocalizedText("ImporteError"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
						return false;
					}

					ImporteError = null;
					ImporteTextoValidados = true;
					return true;
				}

				if (!string.IsNullOrEmpty(value))
				{
					ImporteError = string.Format(GetLocalizedText("ImporteError"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
				}
				ImporteTextoValidados = false;
				return false;
			}
			catch (Exception)
			{
				// Any exception returns false, keeping whatever state the earlier steps had set.
				return false;
			}
		}

		public string ImporteHint
		{
			get { return _importeHint; }
			private set { SetProperty(ref _importeHint, value); }
		}

		public AmountViewModel ImporteVM
		{
			get { return _importeVM; }
			private set { SetProperty(ref _importeVM, value); }
		}
        public string ImporteError
        {
            get
            {
                return _importeError;
            }
            private set { SetProperty(ref _importeError, value); }
        }
        /// <summary>
        /// Continuar depends on this flag, so every change refreshes it.
        /// </summary>
        public bool ImporteTextoValidados
		{
			get { return _importeTextoValidados; }
			private set 
			{
				SetProperty(ref _importeTextoValidados, value);

				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Set by LoadDatosMaestros and used for the hint, the error text and the range check.
		/// </summary>
		public AmountViewModel ImporteMinimo
        {
			get { return _ImporteMinimo; }
			set
            {
				SetProperty(ref _ImporteMinimo, value);
            }
        }

		public AmountViewModel ImporteMaximo
		{
			get { return _ImporteMaximo; }
			set
			{
				SetProperty(ref _ImporteMaximo, value);
			}
		}

		public int NumMaxDestinatarios
		{
			get { return _NumMaxDestinatarios; }
			set
			{
				SetProperty(ref _NumMaxDestinatarios, value);
			}
		}

		public string MaxDestinatarios
		{
			get { return _MaxDestinatarios; }
			set
			{
				SetProperty(ref _MaxDestinatarios, value);
			}
		}

		/// <summary>
		/// True only with more than one recipient.
		/// </summary>
		public bool ACadaDestinatarioVisible
		{
			get { return _ACadaDestinatarioVisible; }
			set
			{
				SetProperty(ref _ACadaDestinatarioVisible, value);
			}
		}
        #endregion
        #region Concepto
        /// <summary>
        /// Updates the counter text with the current length. For example, "Hola" with a maximum of
        /// 40 formats the arguments 4 and 40. Only the counter text changes; the text itself is not
        /// shortened. Continuar requires a non-empty Concepto.
        /// </summary>
        public string Concepto
		{
			get
			{ 
				return _Concepto; 
			}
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

		public string ContadorConcepto
		{
			get { return _ContadorConcepto; }
			set
            {
				SetProperty(ref _ContadorConcepto, value);
			}
		}

		public int MaxContadorConcepto
		{
			get { return _MaxContadorConcepto; }
			set
			{
				SetProperty(ref _MaxContadorConcepto, value);
			}
		}
		#endregion
		#region Mensaje
		/// <summary>
		/// Same counter logic as Concepto. The message is optional and is not part of the Continuar
		/// check.
		/// </summary>
		public string Mensaje
		{
			get
			{
				return _Mensaje;
			}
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

		public string ContadorMensaje
		{
			get { return _ContadorMensaje; }
			set
			{
				SetProperty(ref _ContadorMensaje, value);
			}
		}

		public int MaxContadorMensaje
		{
			get { return _MaxContadorMensaje; }
			set
			{
				SetProperty(ref _MaxContadorMensaje, value);
			}
		}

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
				}, false));
			}
		}

		/// <summary>
		/// Only reveals the message field and swaps its label. Nothing here hides it again.
		/// </summary>
		private async Task ExecuteSeleccionarMensajeCommand()
		{
			try
			{
				MensajeVisible = true;
				MensajeStr = GetLocalizedText("Mensaje");
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteSeleccionarMensajeCommand()
		{
			return true;
		}

		public bool MensajeVisible
        {
			get 
			{
				return _MensajeVisible;
			}
			set
            {
				SetProperty(ref _MensajeVisible, value);
            }
        }

		public string MensajeStr
        {
			get
            {
				return _MensajeStr;
            }
			set
            {
				SetProperty(ref _MensajeStr, value);
            }
        }
        #endregion
		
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
                }, false));
            }
        }

        /// <summary>
        /// Android first needs the permission check. A cancelled capture returns null and exits. On
        /// Android the orientation is fixed before the bytes are read, so the thumbnail is built
        /// from the corrected file.
        /// </summary>
        private async Task ExecuteHacerFotografiaCommand()
        {
            try
            {
				// Si es Android se hace check de los permisos
				if (App.IsAndroid() && !Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions()) return;

                var _imageService = Mvx.IoCProvider.Resolve<IImageService>();

                // Without camera support, the command returns silently.
                if (!MediaPicker.IsCaptureSupported) return;

				var file = await MediaPicker.CapturePhotoAsync();
				if (file == null) return;
				if (App.IsAndroid())
				{
					await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);
                }

				var stream = await file.OpenReadAsync();
                // The thumbnail replaces any earlier photo.
                Foto = _imageService.CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);

                TieneFoto = true;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        private bool CanExecuteHacerFotografiaCommand()
        {
            return true;
        }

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
				}, false));
			}
		}

		/// <summary>
		/// Returns without picking when MediaPicker reports capture as unsupported. Otherwise the
		/// same flow as the camera runs: pick, fix the orientation on Android, then store a
		/// thumbnail.
		/// </summary>
		private async Task ExecuteSeleccionarImagenGaleriaCommand()
		{
			try
			{
				if (!MediaPicker.IsCaptureSupported) return;

                var _MediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
                var _imageService = Mvx.IoCProvider.Resolve<IImageService>();

                var file = await _MediaStorageService.PickPhoto();
                if (file == null) return;
                if (App.IsAndroid())
                {
                    await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);
                }

				var stream = await file.OpenReadAsync();
				Foto = _imageService.CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);

				TieneFoto = true;
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteSeleccionarImagenGaleriaCommand()
		{
			return true;
		}
		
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
                }, false));
            }
		}

		/// <summary>
		/// Resets the photo state and the image section together, restoring the same label that
		/// Initialize sets.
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
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        private bool CanExecuteEliminarFotografiaCommand()
        {
            return true;
        }

        public bool TieneFoto
        {
            get
            {
                return _TieneFoto;
            }
            set
            {
                SetProperty(ref _TieneFoto, value);
            }

        }

        public byte[] Foto
        {
            get
            {
                return _Foto;
            }
            set
            {
                SetProperty(ref _Foto, value);
            }
        }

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
				}, false));
			}
		}

		/// <summary>
		/// Reveals the image section and swaps its label. ExecuteEliminarFotografiaCommand reverts
		/// both.
		/// </summary>
		private async Task ExecuteAgregarImagenCommand()
		{
			try
			{
				ImagenVisible = true;
				ImagenStr = GetLocalizedText("Imagen");
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteAgregarImagenCommand()
		{
			return true;
		}

		public string ImagenStr
		{
			get { return _ImagenStr; }
			set
			{
				SetProperty(ref _ImagenStr, value);
			}
		}

		public bool ImagenVisible
		{
			get 
			{
				return _ImagenVisible;
			}
			set
            {
				SetProperty(ref _ImagenVisible, value);
            }
        }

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
				}, false));
			}
		}

		/// <summary>
		/// Stops at an alert when the account is not operable; IsBusy is still cleared in the
		/// finally. The operation data is then built, and navigation goes to one of two screens.
		/// Analytics are recorded only after the navigation call returns.
		/// </summary>
		private async Task ExecuteContinuarCommand()
		{
			try
			{
				IsBusy = true;

				if (!CuentaSeleccionada.EsOperable)
				{
					await _navigationService.ShowAlertDialogAsync("La cuenta seleccionada no es operable", "", "Ok");
					return;
				}

				// Concepto is replaced with the value returned by NormalizeBizumOperaciones
				// before it is passed on.
				Concepto = Concepto.NormalizeBizumOperaciones();

				// Total equals the individual amount times the recipient count. For example, 10 €
				// to 3 recipients gives 30 €; with a null list the multiplier is 1.
				var importeTotal = new AmountViewModel(ImporteVM.AmountValue * (DestinatariosSeleccionados?.Count ?? 1), ImporteVM.Currency);

				var datosOperacion = new BizumDatosOperacionItemViewModel
				{
					CuentaOrigen = CuentaSeleccionada,
					Destinatarios = DestinatariosSeleccionados.ToList(),
					ImporteIndividual = ImporteVM,
					Importe = importeTotal,
					Concepto = Concepto,
					Mensaje = Mensaje,
					Foto = Foto,
				};

				// The profile's own account goes to the info screen. Any other account goes
				// through account authorization with EsDonacion set.
				if (CuentaSeleccionada.Iban == App.Usuario.PerfilBizum.CuentaUsuario?.Iban)
				{
					var args = new BizumEnviarOngInfoViewModelArgs
					{
						DatosOperacion = datosOperacion,
						Flat = flat
					};

					await _navigationService.Navigate<BizumEnviarOngInfoViewModel, BizumEnviarOngInfoViewModelArgs>(args);
					BizumEnviarOngFlat();
				}
				else
				{
					var args = new BizumEnviarAutorizacionCuentaViewModelArgs
					{
						DatosOperacion = datosOperacion,
						EsDonacion = true,
						Flat = flat
					};
					await _navigationService.Navigate<BizumEnviarAutorizacionCuentaViewModel, BizumEnviarAutorizacionCuentaViewModelArgs>(args);
					BizumEnviarOngFlat();
				}
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: false);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Continuar needs an account, at least one recipient, a validated in-range amount and a
		/// non-empty Concepto.
		/// </summary>
		private bool CanExecuteContinuarCommand()
		{
			return CuentaSeleccionada != null && DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any()
				&& ImporteTextoValidados
                && !string.IsNullOrEmpty(Concepto);
		}

		/// <summary>
		/// Returns null; this screen's tracking goes through BizumEnviarOngFlat.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}

        /// <summary>
        /// Overwrites the product and process fields of flat and sends a step "1" state marked
        /// "iniciado". ProcessQuantity uses the N2 format in the current culture, so 12.5 becomes
        /// "12.50", or "12,50" under a culture that uses a comma as the decimal mark.
        /// </summary>
        private void BizumEnviarOngFlat()
        {
			flat.ProductName = "bizum";
			flat.ProcessName = "enviar bizum";
			flat.ProcessTerm = "a ong";
			flat.ProcessQuantity = $"{ImporteVM.AmountValue:N2}";

			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("cuentas", "operaciones bizum", "1 inicio", "", "", "")
				.WithProductName(flat?.ProductName)
				.WithProductArea("particulares")
				.WithProductCode(flat?.ProductCode)
				.WithProductType("cuentas")
				.WithProcessStep("1")
				.WithProcessType("operativa cliente")
				.WithProcessName(flat?.ProcessName)
				.WithProcessOrigin(flat?.ProcessOrigin)
				.WithTransactionID(flat?.TransactionId)
				.WithProcessQuantity(flat?.ProcessQuantity)
				.WithProcessStatus("iniciado")
				.WithProcessTerm(flat?.ProcessTerm)
				.WithEvent(1, flat?.TransactionId)
				.Build());

		}
	}
}
