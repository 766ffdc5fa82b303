/*
 * Serves the screen that the pending-approval screen opens once FinalizarProceso returns true.
 * Initialize loads an image by key into RutaImagen for the view to bind. ContinuarCommand starts a
 * ControlDispositivos_Registro_Confirmar SCA process and opens the signing-key screen with that
 * process id and the incoming Flat. AgregarMasTardeCommand returns straight to the root view.
 * Initialize and both command handlers send failures to HandleTalvotixError, but only Initialize
 * passes true as its second argument.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Shown after the new device's registration is authorised. The customer can start signing-key
    /// setup now or defer it.
    /// </summary>
    public class GestionDispositivosAgregarConfirmarAntiguoViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarConfirmarAntiguoViewModelArgs>
    {
        private readonly ISCAManager _scaManager;
        /// <summary>
        /// Holds image bytes, not a path; it is null until ObtenerImagen completes and stays null
        /// if that call throws.
        /// </summary>
        private byte[] _rutaImagen;

        protected override bool IsNonReturnableCheckpoint => false;

        public GestionDispositivosAgregarConfirmarAntiguoViewModel()
        {
            _scaManager = Mvx.IoCProvider.Resolve<ISCAManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            
            try
            {
                IsBusy = true;
                // Loading the image is the only work in Initialize. Any exception here reaches
                // HandleTalvotixError with true, while the command handlers below pass no second
                // argument.
                RutaImagen = await ObtenerImagen("controldedispositivoscontinuaragregar");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            // SetProperty raises the change notification only when a different array reference is
            // assigned, so the view updates once the bytes arrive.
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // The command is created on first read and reused afterwards; with no canExecute
                // delegate it is always enabled.
                return _continuarCommand ??
                       (_continuarCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteContinuarCommand();
                           }
                       ));
            }
        }

        /// <summary>
        /// Starts a separate AsignacionClave SCA process with no additional data. Its id goes to
        /// the signing-key screen, and Flat is forwarded so analytics keep the same transaction.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // IsBusy spans both the process start and the navigation, and the finally block
                // clears it even when either step throws.
                IsBusy = true;

                // Iniciar proceso SCA para alta de dispositivo confiable
                var result = await _scaManager.IniciarProceso(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.OperacionSca.ControlDispositivos_Registro_Confirmar, null);

                // If IniciarProceso throws, this is never reached and no navigation happens;
                // HandleTalvotixError shows the error instead.
                var args = new GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModelArgs()
                {
                    IdProcesoSca = result.IdProcesoSca,
                    Flat = InputParameter?.Flat
                };

                await _navigationService
                    .Navigate<GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModel, GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _agregarMasTardeCommand;
        public IMvxAsyncCommand AgregarMasTardeCommand
        {
            get
            {
                return _agregarMasTardeCommand ??
                       (_agregarMasTardeCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteAgregarMasTardeCommand();
                           }
                       ));
            }
        }

        /// <summary>
        /// Deferring returns to the root view without starting any SCA process.
        /// </summary>
        private async Task ExecuteAgregarMasTardeCommand()
        {
            try
            {
                // No process cleanup is needed before going to the root, because this class keeps
                // no SCA process state of its own.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Analytics for step 3 of the "alta nuevo dispositivo" process. The event number matches
        /// the step.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // ProcessOrigin and TransactionId become null when InputParameter or Flat is null,
            // through the null-conditional chain.
            return new DataLayerBuilder()
            .WithSubsections("control dispositivos", "alta nuevo dispositivo",
            "3 agregar dispositivo")
            .WithProductType("control dispositivos")
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessName("alta nuevo dispositivo")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(3, InputParameter?.Flat?.TransactionId)
            .Build();
        }
    }
}
