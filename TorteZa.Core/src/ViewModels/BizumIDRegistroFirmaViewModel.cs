/*
 * Runs the signing step of a consent acceptance. Initialize calls InicializarOperacion, which
 * starts the operation through IBizumIdManager, stores the response and, unless it reports an
 * error, builds a FirmaIdentidadViewModel wired to this class's sign and resend commands. A result
 * from Firma.Firmar leads to OnFinalizarFirmarOk, which finishes the operation and opens the
 * confirmation or error screen. A FirmaIdentidadException instead hands Firma a finish call built
 * from the exception. Both finish paths read IdOperacion from responseIniciar, so the start call
 * must have succeeded first.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class BizumIDRegistroFirmaViewModel : BaseReturnableWizardViewModel<BizumIDRegistroFirmaViewModelArgs>
	{
        /// <summary>
        /// Set by InicializarOperacion and read by both finish paths for the operation id.
        /// </summary>
        IniciarOperacionResponse? responseIniciar;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumIDRegistroFirmaViewModel()
		{
		}

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Exceptions from the start call or from setting up the signature component are
                // reported here; a start response with Error set navigates away without throwing.
                await InicializarOperacion();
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

        private IMvxAsyncCommand? _VolverAInicioCommand;

        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteVolverAInicioCommand();
        }
        , () =>
        {
            return CanExecuteVolverAInicioCommand();
        }
        );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                IsBusy = true;
                // Leaves by resetting to the root view, not with the close-wizard hint the result
                // screens use.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        private FirmaIdentidadViewModel? _firma;

        /// <summary>
        /// Null until InicializarOperacion succeeds; while it is null, FirmarCommand cannot
        /// execute.
        /// </summary>
        public FirmaIdentidadViewModel? Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand? _firmarCommand;

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }
        , () =>
        {
            return CanExecuteFirmarCommand();
        }
        );

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result ends the command with no navigation; failures in the signature
                // step arrive as FirmaIdentidadException instead.
                var res = await Firma.Firmar();
                if (res != null)
                {
                    await OnFinalizarFirmarOk(res);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // The exception carries the same fields as a successful result, so the finish
                // request is built as in OnFinalizarFirmarOk and passed as a callback for Firma to
                // invoke, together with the screen title.
                var _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(async () => await _bizumIdManager.FinalizarAceptacionConsentimientoBizumId(request), this.Title);
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Delegates to the signature component once it exists, so the sign button follows its
            // state.
            return Firma != null ? Firma.CanExecuteFirmar() : false;
        }

        public async Task InicializarOperacion()
        {
            // Each shared data item becomes one accepted consent, with NombreCeca as the type and
            // Valor as the value; with no DatosCompartidos the list is null. The expiry is the
            // local time now plus three years. The user name and session id come from the
            // logged-in user's profile.
            responseIniciar = await Mvx.IoCProvider.Resolve<IBizumIdManager>().IniciarAceptacionConsentimientoBizumId(new IniciarAceptacionConsentimientoBizumIDRequest {
                NombreUsuario = App.Usuario.NombreCompleto,
                ConsentimientosAceptados = InputParameter?.DatosCompartidos?.Select(d => new ConsentimientosAceptadosDto { TipoDato = d.NombreCeca, ValorDato = d.Valor}).ToList(),
                FechaExpiracion = DateTime.Now.AddYears(3),
                IdConsentimiento = InputParameter?.IdConsentimiento,
                IdConexion = InputParameter?.IdConexion,
                NumeroUsosPorPeriodicidad = "50",
                TipoPeriodicidadUsos = PeriodicidadUsosType.PENDIENTE,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId
            });

            // An error on start opens the failure screen with only the merchant name, so it shows
            // a localized description, and no signature component is created.
            if(responseIniciar.Error)
            {
                await _navigationService.Navigate<BizumIDRegistroErrorViewModel, BizumIDRegistroErrorViewModelArgs>(new BizumIDRegistroErrorViewModelArgs { NombreComercio = InputParameter?.NombreComercio });
                return;
            }

            var firmaInput = new OperacionFirmaIniciar
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(firmaInput, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The component's buttons run this class's commands, so signing and resending go
            // through the handlers here.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                // ConfigureAwait(true) resumes on the captured context, where the navigation below
                // runs.
                var response = await _bizumIdManager.FinalizarAceptacionConsentimientoBizumId(request).ConfigureAwait(true);

                // Only the Aceptada state counts as success; any other state opens the failure
                // screen with the response message.
                if (response.EstadoFirma == EstadoFirmaOperacionesBizum.Aceptada)
                {
                    var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    // Private data is deleted only on the accepted path, before the confirmation
                    // screen opens.
                    _fileService.DeletePrivateData();
                    // The confirmation screen uses IdOperacion to fetch the receipt for this same
                    // operation.
                    await _navigationService.Navigate<BizumIDRegistroConfirmacionViewModel, BizumIDRegistroConfirmacionViewModelArgs>(new BizumIDRegistroConfirmacionViewModelArgs
                        {
                            NombreComercio = InputParameter?.NombreComercio,
                            IdOperacion = responseIniciar.IdOperacion
                        }); 
                }                
                else
                    await _navigationService.Navigate<BizumIDRegistroErrorViewModel, BizumIDRegistroErrorViewModelArgs>(new BizumIDRegistroErrorViewModelArgs
                    {
                        NombreComercio = InputParameter?.NombreComercio,
                        MensajeError = response.Mensaje
                    });

            }
            catch (Exception e)
            {
                // After the error is reported, the user is sent to the Bizum home screen rather
                // than left on this step.
                await HandleTalvotixError(e, false);
                await _navigationService.Navigate<BizumHomeViewModel>();
            }
            finally
            {
                // Clears the busy flag here as well, because the method is public and can be
                // called on its own.
                IsBusy = false;
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;

        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Toggles between showing and hiding the signature key; the SMS key has its own
            // independent flag.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        private IMvxAsyncCommand? _reenviarSMSCommand;

        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteReenviarSMSCommand();
        }
        , () =>
        {
            return CanExecuteReenviarSMSCommand();
        }
        );

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Waits 100 ms before asking the component to resend the SMS.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        public override Task<bool> OnCancelRequested()
        {
            return base.OnCancelRequested();
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation goes through the cancel request instead of closing the wizard
            // directly as the result screens do.
            await OnCancelRequested();
        }
    }

	/// <summary>
	/// IdConexion and IdConsentimiento pass straight into the start request; DatosCompartidos and
	/// NombreComercio can only be set inside this assembly.
	/// </summary>
	public class BizumIDRegistroFirmaViewModelArgs
	{
        public string? IdConexion { get; set; }
        public string? IdConsentimiento { get; set; }
        public List<ConsentimientoItemViewModel>? DatosCompartidos { get; internal set; }
        public string? NombreComercio { get; internal set; }
    }
}
