/*
 * Runs the signing step of changing a goal's percentage-of-income saving method. Initialize calls
 * InicializarOperacion, which starts the change on the server and, on success, builds the signing
 * view model Firma and wires this class's sign and resend-SMS commands into it. A missing transfer
 * or a failed start jumps straight to the confirmation screen in error mode. Signing goes through
 * Firma.Firmar and then OnFinalizarFirmarOk, which finalizes the operation and passes the outcome
 * and operation id to the confirmation screen. Back and cancel both ask the user before closing
 * the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Built by the detail step with the goal, method id, IBAN, modified transfer and Flat.
    /// </summary>
    public class ModificarMetodoAhorroPorcentajeFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public object Iban { get; internal set; }
        public AhorroPorcentualIngreso TransferenciaMetaModificada { get; internal set; }
    }

    public class ModificarMetodoAhorroPorcentajeFirmaViewModel : BaseWizardViewModel<ModificarMetodoAhorroPorcentajeFirmaViewModelArgs> 
	{
		#region Propiedades
		public override bool OcultarToolbarInferior => true;
        #endregion
        #region Variables
        /// <summary>
        /// Result of the start call. It is kept so OnFinalizarFirmarOk can send its IdOperacion to
        /// the confirmation screen, which needs it for the summary and the receipt download.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
		private FirmaIdentidadViewModel _firma;
		private IMvxAsyncCommand _firmarCommand;
		private IMvxCommand visualizarClaveFirmaCommand;
		private IMvxCommand visualizarClaveSMSCommand;
		private bool claveFirmaVisible;
		private bool claveSMSVisible;
		private IMvxAsyncCommand reenviarSMSCommand;
        #endregion
        #region Navegacion
        /// <summary>
        /// Asks for cancel confirmation with the shared wizard texts and closes the wizard only
        /// when the user accepts; declining keeps the user on this screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {

                if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion
        #region Ciclo Vida
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Any exception from starting the operation is caught below, and finally clears
                // the busy flag in every case.
                await InicializarOperacion();
                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
        #region Propiedades vista
        public FirmaIdentidadViewModel Firma
		{
			get => _firma;
			set => SetProperty(ref _firma, value);
		}
		#endregion
		#region Comandos
		public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
		 async () =>
		 {
			 await ExecuteFirmarCommand();
		 },
		 () =>
		 {
			 return CanExecuteFirmarCommand();
		 }));

		private async Task ExecuteFirmarCommand()
		{
			try
			{
				IsBusy = true;
				// A null result leaves the user on this screen without finalizing or navigating.
				var operacionFirmaFinalizar = await Firma.Firmar();
				if (operacionFirmaFinalizar!=null)
                {
					await OnFinalizarFirmarOk(operacionFirmaFinalizar);
				}				
			}
			catch (FirmaIdentidadException ex)
			{
				// A signing failure carries the finalize data in the exception. The request is
				// rebuilt from it and handed, unrun, as a callback to Firma together with the
				// screen title, so any finalize call on this path goes through Firma's error
				// handling rather than OnFinalizarFirmarOk.
				var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
				var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
				await Firma.OnFinalizarFirmarError(() =>  _operativasMetasManager.FinalizarModificarAhorroPorcentualMeta(request), Title);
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
		/// False until InicializarOperacion has built Firma; after that it defers to the signing
		/// view model's own checks.
		/// </summary>
		private bool CanExecuteFirmarCommand()
		{
			return Firma != null && Firma.CanExecuteFirmar();
		}

		#endregion
		#region Metodos
		public async Task InicializarOperacion()
		{
			var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            var trasferenciaSeleccionada = InputParameter?.TransferenciaMetaModificada;

            // If the arguments carry no transfer, no start request is sent and responseIniciar
            // stays null, which routes to the error confirmation below.
            if (trasferenciaSeleccionada != null)
            {
				IniciarModificarAhorroPorcentualMetaRequest request = new IniciarModificarAhorroPorcentualMetaRequest
				{
					IdAhorroPorcentual = trasferenciaSeleccionada.Id,
					IbanCuentaOrigen = trasferenciaSeleccionada.IbanCuentaOrigen,
					IdMeta = InputParameter.Meta.Id,
					FechaInicio = trasferenciaSeleccionada.FechaInicio,
					LimiteAhorroMaximo = trasferenciaSeleccionada.LimiteAhorroMaximo,
					NombreUsuario = App.Usuario.NombreCompleto,
					Porcentaje = trasferenciaSeleccionada.Porcentaje
				};
				responseIniciar = await _operativasMetasManager.IniciarModificarAhorroPorcentualMeta(request);
			}
			
			if (responseIniciar == null || responseIniciar.Error)
			{
				// Error arguments set only HasError and Flat; the confirmation screen then shows
				// the error texts and offers only back and close.
				var _operativasMetasResponseNo = new ModificarMetodoAhorroPorcentajeConfirmacionViewModelArgs()
				{
					HasError = true,
					Flat = InputParameter?.Flat
				};
				await _navigationService.Navigate<ModificarMetodoAhorroPorcentajeConfirmacionViewModel, ModificarMetodoAhorroPorcentajeConfirmacionViewModelArgs>(_operativasMetasResponseNo);
			}
			else
			{
				var operacionFirmaIniciar = new OperacionFirmaIniciar(responseIniciar);
				Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
				// Firma receives this class's commands, so invoking them through Firma runs
				// ExecuteFirmarCommand and ExecuteReenviarSMSCommand in this class.
				Firma.FirmarCommand = FirmarCommand;
				Firma.ReenviarSMSCommand = ReenviarSMSCommand;
				await Firma.InicializarFirma();
			}
		}

		public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
		{
			try
			{
				IsBusy = true;
				var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
				var request = operacionFirmaFinalizar.ToServiceRequest();
				var finalizarOperacionResponseFirma = await _operativasMetasManager.FinalizarModificarAhorroPorcentualMeta(request);
                // Any signature state other than Aceptada counts as an error; the result still
                // navigates to the confirmation screen, just with HasError set.
                var error = finalizarOperacionResponseFirma.EstadoFirma != EstadoFirmaOperacionesMeta.Aceptada;

                if (!error)
                {
					var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
					// Private data is deleted only after an accepted signature.
					_fileService.DeletePrivateData();
				}
               
				var _operativasMetasResponseOk = new ModificarMetodoAhorroPorcentajeConfirmacionViewModelArgs()
                {
                    HasError = error,
                    IdOperacion = responseIniciar.IdOperacion,
					Meta = InputParameter.Meta,
					MetodoAhorroId = InputParameter.MetodoAhorroId,
                    TransferenciaMetaModificada = InputParameter?.TransferenciaMetaModificada
                };
				await _navigationService.Navigate<ModificarMetodoAhorroPorcentajeConfirmacionViewModel, ModificarMetodoAhorroPorcentajeConfirmacionViewModelArgs>(_operativasMetasResponseOk);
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
		#endregion

		#region Comandos
		/// <summary>
		/// A null CanExecute means the toggle is always available; each run flips
		/// ClaveFirmaVisible.
		/// </summary>
		public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand, null));

		private void ExecuteVisualizarClaveFirmaCommand()
		{
			ClaveFirmaVisible = !claveFirmaVisible;
		}

		public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand, null));

		private void ExecuteVisualizarClaveSMSCommand()
		{
			ClaveSMSVisible = !claveSMSVisible;
		}

		public bool ClaveFirmaVisible
		{
			get => claveFirmaVisible;
			set => SetProperty(ref claveFirmaVisible, value);
		}

		public bool ClaveSMSVisible
		{
			get => claveSMSVisible;
			set => SetProperty(ref claveSMSVisible, value);
		}

		public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () =>
		{
			await ExecuteReenviarSMSCommand();
		}));

		private async Task ExecuteReenviarSMSCommand()
		{
			try
			{
				IsBusy = true;
				await Task.Delay(100);
				await Firma.ReenviarSMS();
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
		/// The &amp;&amp; short-circuits, so the wizard is closed only after the user confirms, and
		/// the result is false when they decline.
		/// </summary>
		public override async Task<bool> OnCancelRequested()
		{
			return await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")) &&
							 await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
		}
		#endregion
	}
}
