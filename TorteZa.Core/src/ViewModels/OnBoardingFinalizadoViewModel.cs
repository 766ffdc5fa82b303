/*
 * Final screen of onboarding: it shows the client id and the two new keys masked, and offers
 * actions on them. Initialize reads the onboarding state and masks the keys from
 * OnBoardingFinalizadoViewModelArgs. The commands download or share the signed contracts, copy the
 * credentials to the clipboard, open the web banking URL from configuration, or continue to
 * OnBoardingAvisoViewModel after logging an audit event. Back navigation runs the same path as
 * EntrarCommand. Every command catches its own exceptions and passes them to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MimeTypes;
using MvvmCross;
using MvvmCross.Commands;
using System;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingFinalizadoViewModelArgs
    {
        public string NombreUsuario { get; set; }
        public string ClaveAcceso { get; set; }
        public string ClaveFirma { get; set; }
    }
    public class OnBoardingFinalizadoViewModel : BaseViewModel<OnBoardingFinalizadoViewModelArgs>
    {

        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;

        private string _Usuario = string.Empty;
        private string _claveAcceso = string.Empty;
        private string _claveFirma = string.Empty;
        /// <summary>
        /// Dependencies are injected through the constructor here, while some commands still
        /// resolve services from Mvx.IoCProvider at run time.
        /// </summary>
        public OnBoardingFinalizadoViewModel(
            INotificationDeviceInfoService deviceService,
            IOnboardingManager onBoardingManager,
            IEventoManager eventoManager)
        {
            _deviceService = deviceService;
            this._onBoardingManager = onBoardingManager;
            _eventoManager = eventoManager;
        }

        public override void Prepare(OnBoardingFinalizadoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// Usuario becomes null when the state or its client info is missing. A null key, or one
        /// shorter than three characters, makes FormatPassword throw; the exception lands in the
        /// catch and leaves ClaveFirma, or both keys, unset.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                EstadoOnboarding estado = await _onBoardingManager.GetEstado();
                Usuario = estado?.InfoCliente?.ClienteId;
                ClaveAcceso = FormatPassword(InputParameter.ClaveAcceso);
                ClaveFirma = FormatPassword(InputParameter.ClaveFirma);
                               

                _deviceService.GetDeviceId();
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
        /// Replaces all but the last three characters with asterisks: "abc12345" (8 chars) gives 5
        /// asterisks plus "345", i.e. "*****345", and a 3-character key is returned unchanged.
        /// Fewer than three characters makes the string constructor throw
        /// ArgumentOutOfRangeException, and null throws NullReferenceException.
        /// </summary>
        private string FormatPassword(string clave)
        {
            string replicateChar = new string('*', (clave.Length - 3)) + clave.Substring(clave.Length - 3);
            return replicateChar;
        }

        public string Usuario
        {
            get { return _Usuario; }
            set { SetProperty(ref _Usuario, value); }
        }

        /// <summary>
        /// Private setter: the masked value is only produced in Initialize, and the view cannot
        /// write it back.
        /// </summary>
        public string ClaveAcceso
        {
            get
            {
                return _claveAcceso;
            }
            private set
            {
                SetProperty(ref _claveAcceso, value);
            }
        }
        public string ClaveFirma
        {
            get
            {
                return _claveFirma;
            }
            private set
            {
                SetProperty(ref _claveFirma, value);
            }
        }

        private IMvxAsyncCommand _DescargarContratosFirmadosCommand;
        public IMvxAsyncCommand DescargarContratosFirmadosCommand
        {
            get
            {
                _DescargarContratosFirmadosCommand ??= new MvxAsyncCommand(async () => await ExecuteDescargarContratosFirmadosCommand(), CanExecuteDescargarContratosFirmadosCommand);
                return _DescargarContratosFirmadosCommand;
            }
        }

        /// <summary>
        /// Fetches all contract documents first, then branches by platform. On Android each
        /// document is saved through IMediaStorageService with a MIME type derived from its file
        /// name, and the alert is shown afterwards even if the list was empty. On other platforms
        /// the files are written to the cache directory under their own names, overwriting any
        /// earlier copy, and offered through one share sheet.
        /// </summary>
        private async Task ExecuteDescargarContratosFirmadosCommand()
        {
            try
            {
                var fileService = Mvx.IoCProvider.Resolve<IPlatformFileService>();
                var ListadoDocumentos = await _onBoardingManager.GetDocumentosContratos();
                if (App.IsAndroid())
                {
                    await Task.Run(async () =>
                    {
                        var mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
                        foreach (var documento in ListadoDocumentos)
                        {
                            await mediaStorageService.SaveDocumentAsync(documento.Documento, MimeTypeMap.GetMimeType(documento.Nombre), documento.Nombre);
                        }
                    });
                    NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, GetLocalizedSharedText("MensajeDescargaDocumentosPdf"),
                                                            GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                                                            "OK");
                }
                else
                {
                    // The file writes run on a worker thread through Task.Run, and the share
                    // request is marshalled back to the main thread because it presents UI.
                    await Task.Run(async () =>
                    {
                        List<string> paths = new List<string>();
                        foreach (var documento in ListadoDocumentos)
                        {
                            string filePath = Path.Combine(FileSystem.CacheDirectory, documento.Nombre);
                            File.WriteAllBytes(filePath, documento.Documento);
                            paths.Add(filePath);
                        }
                        await InvokeOnMainThreadAsync(async () =>
                        {
                            await Share.RequestAsync(new ShareMultipleFilesRequest
                            {
                                Title = GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                                Files = paths.Select(f => new ShareFile(f)).ToList()
                            });
                        });
                    });
                }
               
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteDescargarContratosFirmadosCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _entrarCommand;
        public IMvxAsyncCommand EntrarCommand
        {
            get
            {
                _entrarCommand ??= new MvxAsyncCommand(async () => await ExecuteEntrarCommand());
                return _entrarCommand;
            }
        }

        /// <summary>
        /// Reads the state afresh to get the document number for the FinAltaBancaMovil audit event;
        /// if the state or its Contacto is null, the exception skips navigation. The audit task
        /// goes to LogExceptions and is not awaited, so navigation does not wait for it.
        /// </summary>
        private async Task ExecuteEntrarCommand()
        {
            try
            {
                IOnboardingManager onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                var estado = await onboardingManager.GetEstado();
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.FinAltaBancaMovil,"", estado.Contacto.NumeroDocumento).LogExceptions();
                await _navigationService.Navigate<OnBoardingAvisoViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _irAWebCommand;
        public IMvxAsyncCommand IrAWebCommand
        {
            get
            {
                _irAWebCommand ??= new MvxAsyncCommand(async () => await ExecuteIrAWebCommand());
                return _irAWebCommand;
            }
        }

        /// <summary>
        /// Looks up the BancaWeb.Url.Base resource on every run and opens it as an external web
        /// target, with an empty first argument to Navigate.
        /// </summary>
        private async Task ExecuteIrAWebCommand()
        {
            try
            {
                IConfiguracionManager configurationManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                ObtenerRecursoResponse recursoWeb = await configurationManager.ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, recursoWeb.Recurso);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Back acts as Entrar: it logs the audit event and moves forward to the notice screen
        /// instead of returning.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteEntrarCommand();
        }

        private IMvxAsyncCommand _CopiarPortapapelesCommand;
        public IMvxAsyncCommand CopiarPortapapelesCommand
        {
            get
            {
                _CopiarPortapapelesCommand ??= new MvxAsyncCommand(async () => await ExecuteCopiarPortapapelesCommand(), CanExecuteCopiarPortapapelesCommand);
                return _CopiarPortapapelesCommand;
            }
        }

        /// <summary>
        /// Builds label/value blocks separated by blank lines: the Usuario label, a newline and the
        /// client id, then a blank line, then the two key blocks. The keys come from
        /// InputParameter, so the clipboard receives them in full, not the masked ClaveAcceso and
        /// ClaveFirma shown on screen.
        /// </summary>
        private async Task ExecuteCopiarPortapapelesCommand()
        {
            try
            {
                var copy = $"{GetLocalizedText("Usuario")}{Environment.NewLine}{Usuario}{Environment.NewLine}{Environment.NewLine}" +
                $"{GetLocalizedText("ClaveAcceso")}{Environment.NewLine}{InputParameter?.ClaveAcceso}{Environment.NewLine}{Environment.NewLine}" +
                $"{GetLocalizedText("ClaveFirma")}{Environment.NewLine}{InputParameter?.ClaveFirma}{Environment.NewLine}";
                await Clipboard.SetTextAsync(copy);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteCopiarPortapapelesCommand()
        {
            return true;
        }
    }
}
