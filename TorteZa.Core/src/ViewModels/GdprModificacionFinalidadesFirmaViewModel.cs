/*
 * Drives the signing step for changing data-use consents. Initialize builds a start request from
 * the four choices passed in (keys P1 to P4) plus the current user's full name, starts the
 * operation and wraps the returned signing URL in a FirmaIdentidadViewModel. The signing child is
 * given this view model's FirmarCommand, and that command can only execute once the child exists
 * and allows signing. When signing yields a result, OnFinalizarFirmarOk finishes the operation,
 * clears a cached private file and navigates to the confirmation step with the returned proof
 * reference code.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the consent choices made in the previous step; the setter is internal, so only code
    /// in this assembly can fill it.
    /// </summary>
    public class GdprModificacionFinalidadesFirmaViewModelArgs
    {
        public List<GdprFinalidadViewModel> Finalidades { get; internal set; }
    }
    public class GdprModificacionFinalidadesFirmaViewModel: BaseReturnableWizardViewModel<GdprModificacionFinalidadesFirmaViewModelArgs>
    {
        private readonly TorteZa.Core.JaltatixManagers.Gdpr.IGdprManager _gdprManager;
        private readonly ICacheService _cacheService;
        /// <summary>
        /// False here, while the confirmation step reached after signing reports true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        /// <summary>
        /// Dependencies are resolved from the MvvmCross container rather than injected, so both
        /// must be registered before this view model is created.
        /// </summary>
        public GdprModificacionFinalidadesFirmaViewModel() 
        {            
            _gdprManager = MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.Gdpr.IGdprManager>();
            _cacheService = MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                await InicializarOperacionFirma();
            }
            catch (Exception ex)
            {
                // Passes true where the command handlers pass false, so a failure while starting
                // the signature is reported with a different flag than later errors.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }
        private async Task InicializarOperacionFirma()
        {
            // Each key P1 to P4 must be present with a non-null Aceptado. A missing key makes
            // FirstOrDefault return null, and a null Aceptado makes Value throw; either way the
            // exception reaches Initialize's catch before any request is sent.
            var gdprIniciarRequest = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr.GdprIniciarRequest
            {
                RecibirPublicidadTalvotix = InputParameter.Finalidades.FirstOrDefault(f=>f.Key == "P1").Aceptado.Value,
                CesionDatosTalvotix = InputParameter.Finalidades.FirstOrDefault(f => f.Key == "P2").Aceptado.Value,
                RecibirPublicidadOtrasEmpresas = InputParameter.Finalidades.FirstOrDefault(f => f.Key == "P3").Aceptado.Value,
                CesionDatosOtrasEmpresas = InputParameter.Finalidades.FirstOrDefault(f => f.Key == "P4").Aceptado.Value,
                NombreCreador = App.Usuario.NombreCompleto
            };
            var response = await _gdprManager.IniciarGDPR(gdprIniciarRequest);

            // Only the signing URL from the start response is copied into the operation handed to
            // the signing view model.
            OperacionFirmaIniciar firmaResponse = new OperacionFirmaIniciar
            {
                UrlFirma = response.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(firmaResponse, GetLocalizedText("Confirmar"), GetLocalizedText("ClaveFirma"));
            // Assigned before InicializarFirma so that the child already holds the command that
            // completes this flow.
            Firma.FirmarCommand = FirmarCommand;
            await Firma.InicializarFirma();
        }
        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created lazily on first access and then cached, so the child and the view both
                // hold the same instance.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(
                                    async () => await ExecuteFirmarCommand(),
                                    () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                // A null result from Firmar means signing did not complete, so nothing is
                // finalized and the user stays on this step.
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // Stays false until InicializarOperacionFirma has assigned Firma; after that the
            // decision is delegated to the child.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        /// <summary>
        /// Converts the signing result into the finish request. The cached file is cleared only
        /// after FinalizarGDPR returns and before navigating, so an exception from the finish call
        /// leaves the cache untouched and is reported by ExecuteFirmarCommand.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            FinalizarOperacionRequest parameters = operacionFirmaFinalizar.ToServiceRequest();
            var response = await _gdprManager.FinalizarGDPR(parameters);
            
            GdprConfirmacionFinalidadesViewModelArgs args = new GdprConfirmacionFinalidadesViewModelArgs() { IdHistorico = response.CodigoReferenciaJustificante };
            await _cacheService.ClearPrivateData("contraction_productos_para_ti.txt");
            await _navigationService.Navigate<GdprConfirmacionFinalidadesViewModel, GdprConfirmacionFinalidadesViewModelArgs>(args, cancellationToken: default);
        }

        #region Propiedades UI
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Flips the flag on each call; for example, false becomes true and the bound signing
            // key field becomes visible.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        /// <summary>
        /// Both visibility flags start false, so the signing key and SMS fields begin hidden until
        /// they are toggled.
        /// </summary>
        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }
        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }
        #endregion
    }
}
