/*
 * Collects a card's CVV, runs an activation simulation with it and sends the user to the next
 * activation screen. When the user continues, the code first fetches the card's INE document
 * status. That status goes into the simulation request along with the CVV, and it then chooses the
 * branch. A known status other than CorrectoSincronizado leads to the precontractual screen, and
 * anything else goes straight to ActivarTarjetaViewModel. Both branches pass on the simulation's
 * IdOperacion and the INE response, and IsBusy covers the whole sequence.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that holds the CVV entry; InputParameter supplies the card and the Flat data
    /// that later steps receive.
    /// </summary>
    public class ActivarTarjetaCVVViewModel : BaseReturnableWizardViewModel<ActivarTarjetaCVVViewModelArgs>
    {
        private string _CVV;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public ActivarTarjetaCVVViewModel()
        {
            
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                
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

        public string CVV
        {
            get
            {
                return _CVV;
            }
            set
            {
                SetProperty(ref _CVV, value);
                // Re-evaluates ContinuarCommand on every change, so the continue action enables as
                // soon as the CVV stops being blank and disables again when it is cleared.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _CVVVisible;

        public bool CVVVisible
        {
            get { return _CVVVisible; }
            set { SetProperty(ref _CVVVisible, value); }
        }

        private IMvxAsyncCommand _mostrarCVVCommand;

        public IMvxAsyncCommand MostrarCVVCommand
        {
            get
            {
                // The command is created on first access and cached, so later reads return the
                // same instance and bindings and CanExecute notifications stay attached to one
                // command.
                return _mostrarCVVCommand ?? (_mostrarCVVCommand = new MvxAsyncCommand(async () => await ExecuteMostrarCVVCommand(),
                    CanExecuteMostrarCVVCommand));
            }
        }

        private async Task ExecuteMostrarCVVCommand()
        {
            try
            {            
                // Each run flips the flag: hidden becomes shown and shown becomes hidden.
                CVVVisible = !CVVVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteMostrarCVVCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
                    CanExecuteContinuarCommand));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // The INE document lookup comes first because its status both fills the simulation
                // request and picks the next screen.
                GetInfoDocumentoIneTarjetaResponse response = await Mvx.IoCProvider.Resolve<ITarjetasDocumentosManager>().GetInfoDocumentoIne(InputParameter.TarjetaProduct.Numero);
                ITarjetasOperatoriaManager _tarjetasOperatoriaManager = Mvx.IoCProvider.Resolve< ITarjetasOperatoriaManager>();
              
                // The document indicator is only filled when a status is known; a null status
                // leads to direct activation further down.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.SimularActivacionTarjetaV2Request request = new()
                {
                    NombreCreador = App.Usuario.NombreCompleto,
                    Cvv = CVV,
                    NumeroTarjeta = InputParameter.TarjetaProduct.Numero,
                };
                if (response.INEActivacion.HasValue)
                    request.IndicadorDocumentoINE = response.INEActivacion.Value;
                // Both branches hand the simulation's IdOperacion to the next step; the card
                // number is passed separately and also inside the request.
                var responseSimularActivarTarjeta = await _tarjetasOperatoriaManager.SimularActivacionTarjetaV2(request.NumeroTarjeta, request);
                // Example: a null status or CorrectoSincronizado takes the else branch to
                // ActivarTarjetaViewModel, and any other status value goes to the precontractual
                // screen first.
                if (response?.INEActivacion != null && response.INEActivacion != TipoSituacionDocumentoIne.CorrectoSincronizado)
                {
                    ActivarTarjetaPrecontractualViewModelArgs activarprecontractualArgs = new ActivarTarjetaPrecontractualViewModelArgs()
                    {
                        TarjetaProduct = InputParameter.TarjetaProduct,
                        Flat = InputParameter.Flat,
                        CVV = CVV,
                        IdOperacion = responseSimularActivarTarjeta.IdOperacion,
                        InfoDocumentoIneTarjetaResponse = response,
                    };
                    await _navigationService.Navigate<ActivarTarjetaPrecontractualViewModel, ActivarTarjetaPrecontractualViewModelArgs>(activarprecontractualArgs);
                }
                else
                {

                    ActivarTarjetaViewModelArgs args = new ActivarTarjetaViewModelArgs()
                    {
                        TarjetaProduct = InputParameter.TarjetaProduct,
                        Flat = InputParameter.Flat,
                        CVV = CVV,
                        IdOperacion = responseSimularActivarTarjeta.IdOperacion,
                        InfoDocumentoIneTarjetaResponse = response,
                    };

                    await _navigationService.Navigate<ActivarTarjetaViewModel, ActivarTarjetaViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Reset in finally, so a failed lookup, a failed simulation or a navigation error
                // still releases the busy state.
                IsBusy = false;
            }
            
        }


        private bool CanExecuteContinuarCommand()
        {
            // Whitespace counts as empty: null, "" or "  " keep Continuar disabled, while "123"
            // enables it.
            return !string.IsNullOrWhiteSpace(CVV);
        }
    }
}
