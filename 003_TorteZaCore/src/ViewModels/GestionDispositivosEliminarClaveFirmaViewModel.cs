using Fido2Xamarin.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the signing-key step of removing a linked device: the device, the SCA process
    /// started on the SMS step and the SMS code typed there.
    /// </summary>
    public class GestionDispositivosEliminarClaveFirmaViewModelArgs : BaseViewModelArgs
    {
        public string IdProcesoSCA { get; set; }

        public string ClaveSMS { get; set; }

        public Device Dispositivo { get; set; }
    }

    /// <summary>
    /// Signature key entry for removing a linked device: the signing key and the SMS code close the
    /// SCA process, then the device is removed for that process. A rejected code keeps the user
    /// here; the removal's confirmation or error screen follows.
    /// </summary>
    public class GestionDispositivosEliminarClaveFirmaViewModel : BaseReturnableWizardViewModel<GestionDispositivosEliminarClaveFirmaViewModelArgs>
    {
        private string _claveFirma = string.Empty;
        private bool _claveFirmaVisible;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxCommand _visualizarClaveFirmaCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public string ClaveFirma
        {
            get => _claveFirma;
            set
            {
                SetProperty(ref _claveFirma, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ClaveFirmaVisible
        {
            get => _claveFirmaVisible;
            set => SetProperty(ref _claveFirmaVisible, value);
        }

        public IMvxCommand VisualizarClaveFirmaCommand => _visualizarClaveFirmaCommand ??= new MvxCommand(() => ClaveFirmaVisible = !ClaveFirmaVisible);

        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(ExecuteAceptarCommand, () => !string.IsNullOrEmpty(ClaveFirma));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                var validaciones = new List<ValidacionSca>
                {
                    new ValidacionSca { Tipo = TipoCampoSca.Sms, Valor = InputParameter?.ClaveSMS },
                    new ValidacionSca { Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma }
                };
                if (!await Mvx.IoCProvider.Resolve<ISCAManager>().FinalizarProceso(InputParameter?.IdProcesoSCA, validaciones))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaError"), GetLocalizedText("ScaErrorTitle"), GetLocalizedSharedText("Ok"));
                    return;
                }

                var dispositivo = InputParameter?.Dispositivo;
                if (await Mvx.IoCProvider.Resolve<IControlDispositivosManager>().EliminarDispositivo(dispositivo, InputParameter?.IdProcesoSCA))
                {
                    await _navigationService.Navigate<GestionDispositivosEliminarConfirmacionViewModel, GestionDispositivosEliminarConfirmacionViewModelArgs>(
                        new GestionDispositivosEliminarConfirmacionViewModelArgs { Dispositivo = dispositivo?.deviceName, Flat = InputParameter?.Flat });
                }
                else
                {
                    await _navigationService.Navigate<GestionDispositivosEliminarErrorViewModel, GestionDispositivosEliminarErrorViewModelArgs>(
                        new GestionDispositivosEliminarErrorViewModelArgs { Dispositivo = dispositivo?.deviceName, Flat = InputParameter?.Flat });
                }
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
    }
}
