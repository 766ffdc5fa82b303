/*
 * Signing step for changing the user's email addresses. Initialize passes the emails from the args
 * to IniciarModificarEmails and builds a FirmaIdentidadViewModel from the result, wiring this view
 * model's FirmarCommand into it. After a successful signature, FinalizarModificarEMails receives
 * the OperacionFirmaFinalizar directly, private data is deleted through IFileService, and
 * ConfirmationViewModel opens with PerfilUsuarioViewModel as its destination. A
 * FirmaIdentidadException makes the same finalize call run through Firma.OnFinalizarFirmarError.
 * No operation id is stored here; the manager's finalize call takes the signing result as is.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MisDatosModificarEmailPrincipalFirmarViewModelArgs
    {
        /// <summary>
        /// Public field, not a property; passed unchanged to IniciarModificarEmails.
        /// </summary>
        public IEnumerable<ModificacionEmailDto> Emails;
    }

    public class MisDatosModificarEmailPrincipalFirmarViewModel : BaseViewModel<MisDatosModificarEmailPrincipalFirmarViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor and shared by the start call and both finalize paths.
        /// </summary>
        private readonly IUsuarioManager _usuarioManager;

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        public MisDatosModificarEmailPrincipalFirmarViewModel()
        {
            _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        // Command Buttons

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result skips finalizing, and only IsBusy is reset.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    // OnFinalizarFirmarOk has no try/catch of its own, so a failure there reaches
                    // the generic catch below and HandleTalvotixError.
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);

                // The exception's OperacionFirmaFinalizar goes straight to the manager inside a
                // delegate that Firma runs together with Title.
                await Firma.OnFinalizarFirmarError(async () => await _usuarioManager.FinalizarModificarEMails(fex.OperacionFirmaFinalizar), Title);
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

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // Any exception from IniciarModificarEmails propagates to Initialize's catch, leaving
            // Firma null and FirmarCommand unable to execute.
            Firma = FirmaIdentidadViewModel.GetInstance(await _usuarioManager.IniciarModificarEmails(InputParameter.Emails), GetLocalizedText("Confirmar"), GetLocalizedText("Firmar"));
            Firma.FirmarCommand = FirmarCommand;
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            await _usuarioManager.FinalizarModificarEMails(operacionFirmaFinalizar);
            // Runs only if the finalize call returned without throwing; when it throws, neither
            // the deletion nor the confirmation navigation happens.
            Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

            // DestinationViewModelTypeName is passed as the type's full name string, not as a
            // Type.
            var parameters = new ConfirmationViewModelArg
            {
                PageTitle = GetLocalizedText("Confirmacion"),
                Title = GetLocalizedText("TodoOK"),
                Message = GetLocalizedText("EmailContactoAñadido"),
                ButtonText = GetLocalizedText("VolverAPerfil"),
                DestinationViewModelTypeName = typeof(PerfilUsuarioViewModel).FullName
            };
            await _navigationService.Navigate<ConfirmationViewModel, ConfirmationViewModelArg>(parameters);
        }

        /// <summary>
        /// Created once; each run flips ClaveFirmaVisible, and the SMS toggle below does the same
        /// for ClaveSMSVisible.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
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
    }
}
