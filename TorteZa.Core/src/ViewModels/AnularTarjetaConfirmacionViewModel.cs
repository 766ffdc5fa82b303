/*
 * View model for the confirmation screen shown after a card is cancelled. Initialize builds a
 * description from the selected card's name and masked number, and shows the new-card option only
 * if the client's operation rules allow contracting a card. Close returns to the root
 * presentation, and request-card navigates directly to the model-based card request notice,
 * passing on Flat, the selected card and the reason. Back and cancel both issue the same
 * close-wizard hint, and the screen is marked as a non-returnable checkpoint.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos necesarios para inicializar el <see cref="AnularTarjetaConfirmacionViewModel"/>
    /// </summary>
    public class AnularTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Both values are forwarded unchanged to AltaTarjetaConModeloAvisoViewModel when a new
        /// card is requested.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public MotivoSolicitudTarjetaDto Motivo { get; set; }
        public AnularTarjetaConfirmacionViewModelArgs()
        {

        }
    }

    /// <summary>
    /// Clase que lleva la logica la confirmacion de la anulacion de tarjetas
    /// </summary>
    public class AnularTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<AnularTarjetaConfirmacionViewModelArgs>
    {

        #region Comandos
        IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // No can-execute delegate is given, so the command is always enabled.
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
                return _cerrarCommand;
            }
        }

        IMvxAsyncCommand _solicitarTarjetaCommand;
        public IMvxAsyncCommand SolicitarTarjetaCommand
        {
            get
            {
                _solicitarTarjetaCommand = _solicitarTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteSolicitarTarjetaCommand(), () => CanExecuteSolicitarTarjetaCommand());
                return _solicitarTarjetaCommand;
            }
        }
        #endregion

        #region Estados UI
        string _descripcion;
        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        bool _nuevaTarjetaVisible;
        public bool NuevaTarjetaVisible
        {
            get => _nuevaTarjetaVisible;
            set => SetProperty(ref _nuevaTarjetaVisible, value);
        }
        #endregion

        #region Eventos View

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Waits 300 ms with IsBusy already set before filling the texts.
                await Task.Delay(300);

                // With null-conditional access, a missing card passes null for the name, and
                // string.Format renders a null argument as empty text.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.TarjetaSeleccionada?.Nombre, DisplayCardNumberConverter.OfuscarTarjeta(InputParameter?.TarjetaSeleccionada?.Numero));

                var manegerOperativa = Mvx.IoCProvider.Resolve<IOperativasManager>();
                // The option follows the operation rule Tarjetas_ContratarTarjeta as reported by
                // the operations manager.
                NuevaTarjetaVisible = manegerOperativa.ReglaPermitada(TipoOperativa.Tarjetas_ContratarTarjeta);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        async Task ExecuteCerrarCommand()
        {
            try
            {
                // Leaves the wizard by changing presentation to the root view rather than
                // navigating back.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        async Task ExecuteSolicitarTarjetaCommand()
        {
            try
            {
                //navegar a Alta Tarjeta mostrando la basada en Modelo, directamente desde AnularTarjetaConfirmacionViewModel.
                AltaTarjetaConModeloAvisoViewModelArgs args = new AltaTarjetaConModeloAvisoViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    // Datos que llevará cabecera
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    Motivo = (InputParameter?.Motivo).Value
                };

                // The arguments read Motivo through .Value, so a reason must be present in the
                // input; without one the exception is caught below and handled.
                await _navigationService.Navigate<AltaTarjetaConModeloAvisoViewModel, AltaTarjetaConModeloAvisoViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        bool CanExecuteSolicitarTarjetaCommand()
        {
            return true;
        }

        /// <summary>
        /// True marks this screen as a checkpoint in the base wizard's return logic.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Back navigation issues the same CloseWizardPresentationHint as cancel, so both leave
        /// through the wizard close path.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public override Task<bool> OnCancelRequested()
        {
            // The bool result of the presentation change is returned as the answer to the cancel
            // request.
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
        #endregion

    }
}
