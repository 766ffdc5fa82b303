using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Carries the transfer state into the payee-name check screen; the instance is mutated there
	/// when the user edits the name, so callers see the new name and VoP result afterwards.
	/// </summary>
	public class TransferenciaVerificacionTitularViewModelArgs : BaseViewModelArgs
	{
		public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
		public UsuarioBeneficiarioDto Beneficiario { get; set; }
		public UsuarioOrdenanteDto Ordenante { get; set; }
		public bool EsDesdeAgenda { get; set; }
		public OperacionTransferenciaInternacional OperacionInternacional { get; set; }
		public string NumeroProducto { get; set; }
		public ValidarVopResponse ResultVoP { get; set; }
		public SimulacionTransferenciasViewModel Simulacion { get; internal set; }
		public bool CamposAutoCompletarTransferencia { get; internal set; }
	}

	/// <summary>
	/// Shows the Verification of Payee result and lets the user correct the payee name, re-verify
	/// it, and continue to the transfer detail screen.
	/// </summary>
	public class TransferenciaVerificacionTitularViewModel : BaseReturnableWizardViewModel<TransferenciaVerificacionTitularViewModelArgs>
	{
		#region heder properties
		/// <summary>
		/// Marks this screen as a checkpoint that backward wizard navigation does not return to.
		/// </summary>
		protected override bool IsNonReturnableCheckpoint => true;
		public override bool UsarAspaParaCancelar => true;
		#endregion

		#region Constructors
		public TransferenciaVerificacionTitularViewModel()
		{ }

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
				// Obtener el resultado de la verificacion del VoP
				SetVerificacionVop(InputParameter?.ResultVoP);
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
		/// El el valor de las properties que controlan la visualización del CheckPoint
		/// </summary>
		/// <param name="validarVopResponse">El objeto con la respuesta del backend</param>
		private void SetVerificacionVop(ValidarVopResponse validarVopResponse, string nombreDestinatario = "")
		{
			//Por defecto se ocultan todas las verificaciones.
			VerificacionOk = false;
			// The flags clear each other when set to true, so resetting all of them to false first
			// means only the case picked below stays visible.
			VerificacionAltaCoincidencia = false;
			VerificacionKo = false;
			VerificacionNoDisponible = false;

			//Dependiendo del codigo de la respuesta, mostrar la información adecuada
			switch (validarVopResponse?.ResultVOP)
			{
				case VerificationOfPayeeResult.MTCH:
					VerificacionOk = true;
					break;
				case VerificationOfPayeeResult.CMTC:
					VerificacionAltaCoincidencia = true;
					// Only a close match shows the name held by the destination entity, formatted
					// into the localized description.
					DescripcionAltaCoincidencia = String.Format(GetLocalizedText("DescripcionAltaCoincidencia"), validarVopResponse.NombreRegistradoEntidadDestinataria);
					break;
				case VerificationOfPayeeResult.NMTC:
					VerificacionKo = true;
					break;
				case VerificationOfPayeeResult.NOAP:
					VerificacionNoDisponible = true;
					break;
				// Error, pending and any unknown or null result are all shown as "not available",
				// so a missing response never looks like a match.
				case VerificationOfPayeeResult.Error:
				case VerificationOfPayeeResult.Pendiente:
				default:
					VerificacionNoDisponible = true;
					break;
			}

			// Se comprueba si se ha modificado el nombre, si no se ha introducido ninguno se recurre a los datos en la ficha 
			NombreDestinatario = !String.IsNullOrEmpty(nombreDestinatario) ? nombreDestinatario : InputParameter?.Beneficiario.Nombre;
			// The account is always taken from the beneficiary record and is never edited here.
			CuentaDestino = InputParameter?.Beneficiario.Iban;

			// Se guarda en el dato interno
			if (!String.IsNullOrEmpty(nombreDestinatario))
			{
				// An edited name is written back into both the operation data and the beneficiary,
				// which the detail screen receives as the same objects.
				InputParameter.DatosOperacionTransferencia.Beneficiario = nombreDestinatario;
				InputParameter.Beneficiario.Nombre = nombreDestinatario;
			}
		}
		#endregion

		#region view properties

		#region DescripcionAltaCoincidencia
		private string _DescripcionAltaCoincidencia;
		public string DescripcionAltaCoincidencia
		{ get { return _DescripcionAltaCoincidencia; } set { SetProperty(ref _DescripcionAltaCoincidencia, value); } }
		#endregion

		#region NombreDestinatario
		private string _NombreDestinatario;
		public string NombreDestinatario
		{ get { return _NombreDestinatario; } set { SetProperty(ref _NombreDestinatario, value); } }
		#endregion

		#region CuentaDestino
		private string _CuentaDestino;
		public string CuentaDestino
		{ get { return _CuentaDestino; } set { SetProperty(ref _CuentaDestino, value); } }
		#endregion

		#endregion

		#region commands
		#region CancelarCommand
		private IMvxAsyncCommand _CancelarCommand;
		public IMvxAsyncCommand CancelarCommand => _CancelarCommand = _CancelarCommand ??
			new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());

		private async Task ExecuteCancelarCommand()
		{
			try
			{
				await _navigationService.Close(this);
				return;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteCancelarCommand()
		{
			return true;
		}
		#endregion

		#region ContinuarCommand
		private IMvxAsyncCommand _ContinuarCommand;
		public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand = _ContinuarCommand ??
			new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

		private async Task ExecuteContinuarCommand()
		{
			try
			{
				// Si el titular se ha modificado se hace una llamada adicional al VoP
				if (InputParameter.Beneficiario.Nombre != NombreDestinatario)
				{
					//Mostrar spinner en el elemento que informa de los datos del VoP
					IsBusyVerificacionVop = true;
					// On failure this clears the cached result and rethrows, so the flow stops
					// before navigating and the error is shown.
					await ReintentarVerificacionVop();
				}

				// Si es MatchCloseSe visualiza PopUp para alertas
				if (InputParameter.ResultVoP?.ResultVOP == VerificationOfPayeeResult.CMTC)
				{
					// A close match stops here and waits for the popup; AceptarPopupCommand then
					// continues to the detail screen.
					MostrarPopPup = true;
					return;
				}
				await NavegarDetalle();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
			finally
			{
				// Always cleared, including when the re-verification or navigation throws.
				IsBusyVerificacionVop = false;
			}
		}

		/// <summary>
		/// Llama a la pantalla de detalle
		/// </summary>
		private async Task NavegarDetalle()
		{
			TransferenciasDetalleViewModelArgs constructorParametro = new TransferenciasDetalleViewModelArgs
			{
				DatosOperacionTransferencia = InputParameter?.DatosOperacionTransferencia,
				Beneficiario = InputParameter?.Beneficiario,
				Ordenante = InputParameter?.Ordenante,
				EsDesdeAgenda = InputParameter.EsDesdeAgenda,
				OperacionInternacional = InputParameter?.OperacionInternacional,
				NumeroProducto = InputParameter?.NumeroProducto,
				Flat = InputParameter?.Flat,
				ResultVoP = InputParameter?.ResultVoP,
				Simulacion = InputParameter?.Simulacion,
				CamposAutoCompletarTransferencia = InputParameter.CamposAutoCompletarTransferencia
			};
			// Every field of the arguments, including the possibly updated name and VoP result, is
			// passed on unchanged.
			await _navigationService.Navigate<TransferenciasDetalleViewModel, TransferenciasDetalleViewModelArgs>(constructorParametro);
		}

		/// <summary>
		/// Llama al VoP con los nuevos datos para mostrar la nueva información al usuatio
		/// </summary>
		/// <returns></returns>
		private async Task ReintentarVerificacionVop()
		{
			try
			{
				// The new result replaces the input one, so the close-match check in
				// ExecuteContinuarCommand uses the re-verified outcome.
				_resultVoP = await VerificacionVoP();
				InputParameter.ResultVoP = _resultVoP;
				SetVerificacionVop(_resultVoP, NombreDestinatario);
			}
			catch (Exception)
			{
				_resultVoP = null;
				throw;
			}
		}

		private bool CanExecuteContinuarCommand()
		{
			return true;
		}

		private ValidarVopResponse _resultVoP;
		private async Task<ValidarVopResponse> VerificacionVoP()
		{
			// Si se ha escrito un nombre diferente al titular autorizado 
			ITransferenciasManager transferenciaManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

			// The request uses the name as typed and the unchanged IBAN; the SEPA flag of the
			// operation picks the operation type.
			ValidarVopRequest request = new ValidarVopRequest
			{
				IbanBeneficiario = InputParameter.Beneficiario.Iban,
				NombreBeneficiario = NombreDestinatario,
				TipoOperacion = InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa ? TipoOperacionVop.SEPA : TipoOperacionVop.NoSEPA
			};

			var response = await transferenciaManager.ValidarVop(request);

			return response;
		}
		#endregion
		#endregion

		#region Spinner Condition
		#region VerificacionOk
		private bool _VerificacionOk;
		public bool VerificacionOk
		{
			get { return _VerificacionOk; }
			set
			{
				SetProperty(ref _VerificacionOk, value);
				//Si VerificacionOk  a true,  ponemos las otras a false
				if (value)
				{
					// These four flags behave as one choice: setting any of them to true sets the
					// other three to false.
					VerificacionKo = VerificacionNoDisponible = VerificacionAltaCoincidencia = false;
				}
			}
		}
		#endregion

		#region VerificacionAltaCoincidencia
		private bool _VerificacionAltaCoincidencia;
		public bool VerificacionAltaCoincidencia
		{
			get { return _VerificacionAltaCoincidencia; }
			set
			{
				SetProperty(ref _VerificacionAltaCoincidencia, value);
				//Si VerificacionAltaCoincidencia a true,  ponemos las otras a false
				if (value)
				{
					VerificacionKo = VerificacionNoDisponible = VerificacionOk = false;
				}
			}
		}
		#endregion

		#region VerificacionKo
		private bool _VerificacionKo;
		public bool VerificacionKo
		{
			get { return _VerificacionKo; }
			set
			{
				SetProperty(ref _VerificacionKo, value);
				//Si VerificacionKo a true,  ponemos las otras a false
				if (value)
				{
					VerificacionOk = VerificacionNoDisponible = VerificacionAltaCoincidencia = false;
				}
			}
		}
		#endregion

		#region VerificacionNoDisponible
		private bool _VerificacionNoDisponible;
		public bool VerificacionNoDisponible
		{
			get { return _VerificacionNoDisponible; }
			set
			{
				SetProperty(ref _VerificacionNoDisponible, value);
				//Si VerificacionNoDisponible a true,  ponemos las otras a false
				if (value)
				{
					VerificacionKo = VerificacionOk = VerificacionAltaCoincidencia = false;
				}
			}
		}
		#endregion
		#endregion

		#region PopUp
		#region MostrarPopPup
		/// <summary>
		/// MostarPopPup
		/// </summary>
		private bool _MostrarPopPup;
		public bool MostrarPopPup
		{
			get { return _MostrarPopPup; }
			set { SetProperty(ref _MostrarPopPup, value); }
		}
		#endregion

		#region Comandos
		#region AceptarPopupCommand
		private IMvxAsyncCommand _AceptarPopupCommand;
		/// <summary>
		/// Acetpara la alert cerrar el POP-UP
		/// </summary>
		public IMvxAsyncCommand AceptarPopupCommand => _AceptarPopupCommand = _AceptarPopupCommand ??
			new MvxAsyncCommand(async () => await ExecuteAceptarPopupCommand(), () => CanExecuteAceptarPopupCommand());

		/// <summary>
		/// The popup is hidden before navigating, so it is not left open when the user returns.
		/// </summary>
		private async Task ExecuteAceptarPopupCommand()
		{
			try
			{
				MostrarPopPup = false;
				await NavegarDetalle();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteAceptarPopupCommand()
		{
			return true;
		}
		#endregion
		#region CancelarPopupCommand
		private IMvxAsyncCommand _CancelarPopupCommand;
		/// <summary>
		/// Cerrar el POP-UP
		/// </summary>
		public IMvxAsyncCommand CancelarPopupCommand => _CancelarPopupCommand = _CancelarPopupCommand ??
			new MvxAsyncCommand(async () => await ExecuteCancelarPopupCommand(), () => CanExecuteCancelarPopupCommand());

		private async Task ExecuteCancelarPopupCommand()
		{
			try
			{
				MostrarPopPup = false;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteCancelarPopupCommand()
		{
			return true;
		}

		#endregion
		#endregion

		#region PopUpRechazado
		/// <summary>
		/// MostarPopUpRechazado
		/// </summary>
		private bool _PopUpRechazado;
		public bool PopUpRechazado
		{
			get
			{
				return _PopUpRechazado;
			}
			set { SetProperty(ref _PopUpRechazado, value); }
		}
		#endregion
		#endregion
	}
}
