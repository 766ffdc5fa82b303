/*
 * Drives the signing step of a contact phone change: on start it asks the user manager whether the
 * new number needs an add (Alta) or a modification, opens the matching operation and hands the
 * returned signing URL to a FirmaIdentidadViewModel. The operation response, its kind and the
 * phone index are kept in fields because the later finalize calls need the operation id and the
 * same Alta or modification branch. The signing child gets this view model's sign and resend-SMS
 * commands and its SMS text; on completion the flow either finalizes and navigates to confirmation
 * or error, or reports a signing failure back through the child.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisDatosModificarTelefonoFirmaViewModel : BaseReturnableWizardViewModel<MisDatosModificarTelefonoFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion; its IdOperacion becomes the OperacionId of both finalize
        /// requests, so signing relies on that method having run first.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        /// <summary>
        /// Chosen in Initialize from the phone state and used to pick the Alta or modification call
        /// both at start and at finalize.
        /// </summary>
        TipoOperacionTelefono tipoOperacion;
        /// <summary>
        /// Index of the existing phone, 0 when the state response has no phone data; it is sent
        /// only in the modification request.
        /// </summary>
        int indicadorTelefono;
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar => true;

        public MisDatosModificarTelefonoFirmaViewModel()
        {
        }
        /// <summary>
        /// A failure anywhere here, including the state query or starting the operation, navigates
        /// back.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The state query uses the new number, and its TipoOperacion decides the whole
                // branch taken below.
                var respuesta = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetEstadoTelefonoContacto(InputParameter?.TelefonoNuevo);
                tipoOperacion = respuesta.TipoOperacion;
                indicadorTelefono = respuesta?.DatosTelefono?.Indice ?? 0;
                // Shows only the last four characters of the old number, e.g. "600123456" gives
                // "3456"; a number shorter than four characters makes Substring throw, which ends
                // in the catch and navigates back.
                DescripcionSMS = string.Format(GetLocalizedText("DescripcionSMS"), InputParameter.TelefonoAntiguo.Substring(InputParameter.TelefonoAntiguo.Length - 4));
                // Must run after the fields above are set, since it reads tipoOperacion,
                // indicadorTelefono and DescripcionSMS.
                await InicializarOperacion();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Iniciar y firmar
        FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value, nameof(Firma));
        }

        string _descripcionSMS;
        public string DescripcionSMS
        {
            get => _descripcionSMS;
            set => SetProperty(ref _descripcionSMS, value, nameof(DescripcionSMS));
        }

        IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and cached; enabled only while Firma exists and allows signing, and
                // the false argument stops a second run while one is still in progress.
                _firmarCommand = _firmarCommand
                    ?? new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); },
                        () => { return CanExecuteFirmarCommand(); }, false);
                return _firmarCommand;
            }
        }
        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result means the child produced nothing to finalize, so nothing more
                // happens here.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException firmaIdentidadException)
            {
                // A signing failure still finalizes the server operation, passing the error code,
                // text, token and second factor from the exception; the finalize call for the
                // current kind is handed as a delegate to the child's error handler together with
                // Title.
                var _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = firmaIdentidadException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaIdentidadException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = firmaIdentidadException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaIdentidadException.OperacionFirmaFinalizar.FirmaToken
                };
                if (tipoOperacion == TipoOperacionTelefono.Alta)
                    await Firma.OnFinalizarFirmarError(async () => { await _usuarioManager.FinalizarAltaTelefono(request); }, Title);
                else
                    await Firma.OnFinalizarFirmarError(async () => { await _usuarioManager.FinalizarModificacionTelefono(request); }, Title);
            }
            catch (Exception exception)
            {
                // Any other failure is reported without leaving this screen.
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }
        /// <summary>
        /// Both request kinds mark the number as a principal mobile phone and record the current
        /// user's full name as creator; only the modification includes the existing phone's index.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IUsuarioManager _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();

            if (tipoOperacion == TipoOperacionTelefono.Alta)
            {
                var request = new IniciarAltaTelefonoContactoRequest
                {
                    TipoTelefono = TipoTelefono.Movil,
                    EsPrincipal = true,
                    NumeroTelefono = InputParameter?.TelefonoNuevo,
                    NombreCreador = App.Usuario.NombreCompleto
                };
                // The response is kept for the rest of the flow whether or not it reports an
                // error.
                responseIniciar = await _usuarioManager.IniciarAltaTelefono(request);
            }
            else
            {
                var request = new IniciarModificacionTelefonoContactoRequest
                {
                    TipoTelefono = TipoTelefono.Movil,
                    EsPrincipal = true,
                    NumeroTelefono = InputParameter?.TelefonoNuevo,
                    IndicadorTelefono = indicadorTelefono,
                    NombreCreador = App.Usuario.NombreCompleto
                };
                responseIniciar = await _usuarioManager.IniciarModificacionTelefono(request);
            }

            // An error on start goes straight to the error screen and leaves Firma unset, which
            // keeps FirmarCommand disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<MisDatosModificarTelefonoErrorViewModel>(null);
            }
            else
            {
                var OperacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                };
                // The child is wired with this view model's commands and SMS text before
                // InicializarFirma, so its buttons run the handlers defined here.
                Firma = FirmaIdentidadViewModel.GetInstance(OperacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                Firma.DescripcionSMS = DescripcionSMS;
                await Firma.InicializarFirma();
            }

        }
        /// <summary>
        /// Finalizes with the token and second factor from the child; only the Firmado state
        /// deletes private data through IFileService and moves to confirmation with old and new
        /// numbers, operation id and kind, and any other state shows the error screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {

                var _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                if (tipoOperacion == TipoOperacionTelefono.Alta)
                {
                    var respuesta = await _usuarioManager.FinalizarAltaTelefono(request);
                    if (respuesta.EstadoFirma == EstadoFirma.Firmado)
                    {
                        Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                        var args = new MisDatosModificarTelefonoConfirmacionViewModelArgs()
                        {
                            TelefonoAntiguo = InputParameter.TelefonoAntiguo,
                            TelefonoNuevo = InputParameter.TelefonoNuevo,
                            IdOperacion = responseIniciar.IdOperacion.ToString(),
                            TipoOperacion = tipoOperacion
                        };
                        await _navigationService.Navigate<MisDatosModificarTelefonoConfirmacionViewModel, MisDatosModificarTelefonoConfirmacionViewModelArgs>(args, null, default);
                    }
                    else
                        await _navigationService.Navigate<MisDatosModificarTelefonoErrorViewModel>(null);
                }
                else
                {
                    var respuesta = await _usuarioManager.FinalizarModificacionTelefono(request);
                    if (respuesta.EstadoFirma == EstadoFirma.Firmado)
                    {
                        Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                        var args = new MisDatosModificarTelefonoConfirmacionViewModelArgs()
                        {
                            TelefonoAntiguo = InputParameter.TelefonoAntiguo,
                            TelefonoNuevo = InputParameter.TelefonoNuevo,
                            IdOperacion = responseIniciar.IdOperacion.ToString(),
                            TipoOperacion = tipoOperacion
                        };
                        await _navigationService.Navigate<MisDatosModificarTelefonoConfirmacionViewModel, MisDatosModificarTelefonoConfirmacionViewModelArgs>(args, null, default);
                    }
                    else
                        await _navigationService.Navigate<MisDatosModificarTelefonoErrorViewModel>(null);
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                // Clears the busy flag also when this method is called directly rather than from
                // ExecuteFirmarCommand.
                IsBusy = false;
            }
        }
        #endregion

        #region Visualizar Claves
        IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand
                    ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }
        /// <summary>
        /// Flips the visibility of the signing key; ClaveSMSVisible is toggled the same way for the
        /// SMS code.
        /// </summary>
        void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        #endregion

        #region Visualizar ClaveSMS
        IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand
                    ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }
        void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        #endregion

        #region Toggles
        bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value, nameof(ClaveFirmaVisible));
        }

        bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value, nameof(ClaveSMSVisible));
        }
        #endregion

        #region ReenviarSMS
        IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                // Always enabled and cached like FirmarCommand; the same non-concurrent setting
                // blocks repeated taps while a resend runs.
                _reenviarSMSCommand = _reenviarSMSCommand
                    ?? new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); },
                        () => { return CanExecuteReenviarSMSCommand(); }, false);
                return _reenviarSMSCommand;
            }
        }
        async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Waits 100 ms after raising IsBusy before asking the child to resend; if Firma
                // was never created the call fails and is handled without leaving the screen, and
                // the busy flag is cleared either way.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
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
        bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        #endregion
    }
}
