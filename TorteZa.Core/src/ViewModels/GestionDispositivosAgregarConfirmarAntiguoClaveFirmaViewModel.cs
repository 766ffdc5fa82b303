using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the signing-key step of adding this device once the old device accepted it:
    /// the SCA process started on the step before.
    /// </summary>
    public class GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModelArgs : BaseViewModelArgs
    {
        public string IdProcesoSca { get; set; }
    }

    /// <summary>
    /// Step 4 of adding a device confirmed from the old one: the signing key closes the SCA process,
    /// then this device is registered for that process. A rejected key keeps the user here; the
    /// outcome screen shows whether the registration went through.
    /// </summary>
    public class GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModelArgs>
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
                var validaciones = new List<ValidacionSca> { new ValidacionSca { Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma } };
                if (!await Mvx.IoCProvider.Resolve<ISCAManager>().FinalizarProceso(InputParameter?.IdProcesoSca, validaciones))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaError"), GetLocalizedText("ScaErrorTitle"), GetLocalizedSharedText("Ok"));
                    return;
                }

                var manager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
                bool registrado = await manager.InicioRegistrarDispositivo(InputParameter.IdProcesoSca)
                    && await manager.FinalizarRegistrarDispositivo(InputParameter.IdProcesoSca);

                await _navigationService.Navigate<GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModel, GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModelArgs>(
                    new GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModelArgs { EsError = !registrado, Flat = InputParameter.Flat });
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
