/*
 * Shows offices near a map position during onboarding and lets the user pick one, view its details
 * and confirm it as the main office. Initialize reads the onboarding state, fetches the nearest
 * offices and preselects the first. If none come back, it centres the map on the user's home
 * coordinates, and CentrarMapaCommand then reloads offices around that point. Each selection
 * change refreshes the confirm, detail and dialog commands. A flag for an informational dialog
 * controls whether the open and close commands and the back action are available. Confirming
 * records an audit event, stores the office with the manager and opens a confirmation screen whose
 * destination is OnBoardingSobreMiInfoLaboralViewModel.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiOficinaViewModel : BaseViewModel
    {
        #region Dependencies
        private readonly IOnboardingManager _onboardingManager;
        private readonly IEventoManager _eventoManager;
        #endregion
        #region Variables
        /// <summary>
        /// Position the map is centred on. It is replaced by the start-up load and by
        /// CentrarMapaCommand.
        /// </summary>
        MapaPosicion _posicionMapaActual;
        /// <summary>
        /// Home coordinates, filled only when the start-up load finds no nearby offices.
        /// </summary>
        MapaPosicion _posicionDomicilio;
        IEnumerable<Oficina> _oficinasCercanas;
        Oficina _oficinaSeleccionada;
        /// <summary>
        /// True while the informational dialog is shown. It controls AbrirDialogoCommand and
        /// CerrarDialogoCommand and blocks back navigation.
        /// </summary>
        bool _dialogoInformativoVisible;
        #endregion
        #region Initialization
        public OnBoardingSobreMiOficinaViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        /// <summary>
        /// The inner catch reports load errors with the flag set to true, and the outer finally
        /// lowers IsBusy after either outcome.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                try
                {
                    IsBusy = true;
                    Title = GetLocalizedText("Title");
                    var estadoResponse = await _onboardingManager.GetEstado();

                    // The coordinates of the office already stored in the onboarding state seed
                    // the first map position.
                    var latitud = estadoResponse.SobreMiOficinaSeleccionada.Latitud;
                    var longitud = estadoResponse.SobreMiOficinaSeleccionada.Longitud;

                    await GetOficinasCercanasAOficinaOnboarding(latitud, longitud);
                    // The first returned office becomes the default selection, which through its
                    // setter enables the confirm, detail and dialog commands.
                    if (OficinasCercanas != null && OficinasCercanas.Any())
                    {
                        OficinaSeleccionada = OficinasCercanas.ElementAt(0);
                    }
                    else
                    {
                        // Uses the updated address when one exists, otherwise the Dni address. If
                        // the chosen coordinate is null, .Value throws InvalidOperationException,
                        // which the inner catch handles.
                        double? dniLat = estadoResponse.SobreMiDomicilioActualizado != null ? estadoResponse.SobreMiDomicilioActualizado.Latitud : estadoResponse.SobreMiDomicilioDni.Latitud;
                        double? dniLon = estadoResponse.SobreMiDomicilioActualizado != null ? estadoResponse.SobreMiDomicilioActualizado.Longitud : estadoResponse.SobreMiDomicilioDni.Longitud;
                        PosicionDomicilio = new MapaPosicion()
                        {
                            Latitud = dniLat.Value,
                            Longitud = dniLon.Value
                        };
                        // This call moves the map and reloads offices around the home point, but
                        // it sets no selection. The user must therefore pick an office through
                        // CambiarOficinaSeleccionadaCommand before confirm is enabled.
                        await CentrarMapaCommand.ExecuteAsync(PosicionDomicilio);
                    }
                }
                catch (Exception error)
                {
                    await HandleTalvotixError(error, true);
                }
            }
            finally
            {
                IsBusy = false;
            }


        }

        /// <summary>
        /// The lat and lon arguments only set PosicionMapaActual; the office list comes from the
        /// parameterless GetOficinasMasCercanas overload. Errors are handled here, so Initialize
        /// then finds OficinasCercanas unchanged (null on first load) and falls back to the home
        /// position.
        /// </summary>
        private async Task GetOficinasCercanasAOficinaOnboarding(double lat, double lon)
        {
            try
            {
                PosicionMapaActual = new MapaPosicion()
                {
                    Latitud = lat,
                    Longitud = lon
                };
                OficinasCercanas = await _onboardingManager.GetOficinasMasCercanas();
            }
            // Captura genérica de error
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
        }
        #endregion
        #region Properties Binding

        /// <summary>
        /// Both map positions have private setters and are changed only inside this view model.
        /// </summary>
        public MapaPosicion PosicionMapaActual
        {
            get => _posicionMapaActual;
            private set => SetProperty(ref _posicionMapaActual, value);
        }
        public MapaPosicion PosicionDomicilio
        {
            get => _posicionDomicilio;
            private set => SetProperty(ref _posicionDomicilio, value);
        }

        /// <summary>
        /// Replaced as a whole on each load. Selection lookups and the start-up default read from
        /// this list.
        /// </summary>
        public IEnumerable<Oficina> OficinasCercanas
        {
            get => _oficinasCercanas;
            private set => SetProperty(ref _oficinasCercanas, value);
        }

        public Oficina OficinaSeleccionada
        {
            get => _oficinaSeleccionada;
            // All commands that depend on having a selection must be told when it changes.
            set
            {
                SetProperty(ref _oficinaSeleccionada, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
                AbrirDialogoCommand.RaiseCanExecuteChanged();
                VerDetalleOficinaSeleccionadaCommand.RaiseCanExecuteChanged();
            }
        }

        public bool DialogoInformativoVisible
        {
            get => _dialogoInformativoVisible;
            private set
            {
                SetProperty(ref _dialogoInformativoVisible, value);
                AbrirDialogoCommand.RaiseCanExecuteChanged();
                CerrarDialogoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _abrirDialogoCommand;
        /// <summary>
        /// Enabled only while the dialog is hidden and an office is selected.
        /// </summary>
        public IMvxCommand AbrirDialogoCommand => _abrirDialogoCommand ?? (_abrirDialogoCommand = new MvxCommand(() =>
                ExecuteAbrirDialogoCommand(), () => CanExecuteAbrirDialogoCommand()));
        private void ExecuteAbrirDialogoCommand()
        {
            DialogoInformativoVisible = true;
        }

        private bool CanExecuteAbrirDialogoCommand()
        {
            return !DialogoInformativoVisible && OficinaSeleccionada != null;
        }

        private IMvxCommand _cerrarDialogoCommand;
        /// <summary>
        /// Enabled only while the dialog is visible.
        /// </summary>
        public IMvxCommand CerrarDialogoCommand => _cerrarDialogoCommand ?? (_cerrarDialogoCommand = new MvxCommand(() =>
                ExecuteCerrarDialogoCommand(), () => CanExecuteCerrarDialogoCommand()));

        private void ExecuteCerrarDialogoCommand()
        {
            DialogoInformativoVisible = false;
        }

        private bool CanExecuteCerrarDialogoCommand()
        {
            return DialogoInformativoVisible;
        }

        private IMvxAsyncCommand _verDetalleOficinaSeleccionadaCommand;
        public IMvxAsyncCommand VerDetalleOficinaSeleccionadaCommand => _verDetalleOficinaSeleccionadaCommand ??
            (_verDetalleOficinaSeleccionadaCommand = new MvxAsyncCommand(async () => await ExecuteVerDetalleOficinaSeleccionadaCommand(), () => CanExecuteVerDetalleOficinaSeleccionadaCommand()));

        /// <summary>
        /// Sends the selected office to the detail screen as a Json.NET string, so the detail
        /// screen gets serialized data rather than this instance.
        /// </summary>
        private async Task ExecuteVerDetalleOficinaSeleccionadaCommand()
        {
            try
            {
                var ofi = JsonConvert.SerializeObject(OficinaSeleccionada);
                await _navigationService.Navigate<OficinaDetailViewModel, OficinaDetailViewModelArgs>(new OficinaDetailViewModelArgs() { SerializedOficina = ofi });
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private bool CanExecuteVerDetalleOficinaSeleccionadaCommand()
        {
            return OficinaSeleccionada != null;
        }

        private IMvxAsyncCommand<MapaPosicion> _centrarMapaCommand;
        public IMvxAsyncCommand<MapaPosicion> CentrarMapaCommand => _centrarMapaCommand ??
            (_centrarMapaCommand = new MvxAsyncCommand<MapaPosicion>(async (posicion) => await ExecuteCentrarMapaCommand(posicion), (posicion) => CanExecuteCentrarMapaCommand(posicion)));

        /// <summary>
        /// Sets the map position before loading, so the map moves even if loading the offices then
        /// fails. That error goes to the handler with the flag set to false.
        /// </summary>
        private async Task ExecuteCentrarMapaCommand(MapaPosicion posicion)
        {
            try
            {
                PosicionMapaActual = posicion;
                await CargarOficinasCercanas(posicion.Latitud, posicion.Longitud);
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private bool CanExecuteCentrarMapaCommand(MapaPosicion posicion)
        {
            // A null position disables centring, since ExecuteCentrarMapaCommand reads its
            // coordinates directly.
            return posicion != null;
        }

        private IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??
            (_confirmarCommand = new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand()));

        /// <summary>
        /// Steps run in this order: fire the audit event without awaiting it, close the dialog,
        /// confirm the office with the manager, and show the confirmation screen only if that
        /// succeeds. Any exception leads to the recognition-service error screen with a localized
        /// message, not to the shared handler.
        /// </summary>
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;
                var estadoResponse = await _onboardingManager.GetEstado();
                _eventoManager.RegistrarEventoOnboarding(
                        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.OnboardingSeleccionarOficinaCercana,
                        "",
                        estadoResponse.Contacto.NumeroDocumento,
                        ""
                    ).LogExceptions();

                // If the dialog was already hidden, setting the flag to false again changes
                // nothing.
                CerrarDialogoCommand.Execute();
                await _onboardingManager.ConfirmarOficinaPrincipal(OficinaSeleccionada);
                // DestinationViewModelTypeName gives OnBoardingSobreMiInfoLaboralViewModel as a
                // full type-name string rather than a Type.
                var args = new OnBoardingConfirmationViewModelArg()
                {
                    PageTitle = GetLocalizedText("Confirmacion"),
                    Title = GetLocalizedText("OficinaSeleccionadaTitulo"),
                    Message = string.Format(GetLocalizedText("OficinaSeleccionadaDescripcion"), OficinaSeleccionada.Nombre),
                    ButtonText = GetLocalizedText("Continuar"),
                    DestinationViewModelTypeName = typeof(OnBoardingSobreMiInfoLaboralViewModel).FullName
                };
                await _navigationService.Navigate<OnBoardingConfirmationViewModel, OnBoardingConfirmationViewModelArg>(args);
            }
            // Captura genérica de error
            catch (Exception error)
            {
                var estadoResponse = await _onboardingManager.GetEstado();
                var args = new OnBoardingSobreMiFalloBaseViewModelArgs
                {
                    ErrorMessage = GetLocalizedSharedText("MensajeErrorFalloReconocimientoHost")
                };
                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(args);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteConfirmarCommand()
        {
            return OficinaSeleccionada != null;
        }

        private IMvxCommand _cambiarOficinaSeleccionadaCommand;
        /// <summary>
        /// Declared as IMvxCommand but built as MvxCommand&lt;string&gt;, so the view supplies the
        /// office Id string as the command parameter.
        /// </summary>
        public IMvxCommand CambiarOficinaSeleccionadaCommand => _cambiarOficinaSeleccionadaCommand ??
            (_cambiarOficinaSeleccionadaCommand = new MvxCommand<string>((idOficinaSeleccionada) => ExecuteCambiarOficinaSeleccionadaCommand(idOficinaSeleccionada), (idOficinaSeleccionada) => CanExecuteCambiarOficinaSeleccionadaCommand(idOficinaSeleccionada)));

        /// <summary>
        /// Looks up the id in the current list. An unknown id leaves the selection as it was, and
        /// when several offices share an Id the first match wins.
        /// </summary>
        private void ExecuteCambiarOficinaSeleccionadaCommand(string idOficinaSeleccionada)
        {
            var o = OficinasCercanas.FirstOrDefault(x => x.Id == idOficinaSeleccionada);
            if (o != null) OficinaSeleccionada = o;
        }

        private bool CanExecuteCambiarOficinaSeleccionadaCommand(string idOficinaSeleccionada)
        {
            // A null or empty id disables the command.
            return !string.IsNullOrEmpty(idOficinaSeleccionada);
        }

        private async Task CargarOficinasCercanas(double latitud, double longitud)
        {
            // Uses the overload that takes coordinates, unlike the start-up load, so the list
            // reflects the centred position.
            OficinasCercanas = await _onboardingManager.GetOficinasMasCercanas(latitud, longitud);
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () =>
                await ExecuteVolverCommand()));

        /// <summary>
        /// Asks for confirmation, and declining does nothing. On acceptance it records an
        /// abandonment audit event with the document number from the onboarding state, without
        /// awaiting it. It then awaits cancellation of the process before returning to the public
        /// home screen, so a failure there skips the navigation and goes to the handler.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                bool showConfirmationDialog =
                       await _navigationService.ShowConfirmationCustomDialogAsync(
                           GetLocalizedSharedText("EstasSeguroDescripcion"),
                           GetLocalizedSharedText("EstasSeguro"),
                           GetLocalizedSharedText("Salir"),
                           GetLocalizedSharedText("Cancelar"),
                           false);

                if (showConfirmationDialog)
                {
                    var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    EstadoOnboarding estadoResponse = await _onBoardingManager.GetEstado();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(
                        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.OnboardingAbandonoPorUsuario,
                        "",
                        estadoResponse.Contacto.NumeroDocumento, ""
                    ).LogExceptions();

                    await _onBoardingManager.CancelarProceso();
                    RequestNavigateToHomePublica(false);
                }
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private IMvxAsyncCommand _ayudaCommand;
        public IMvxAsyncCommand AyudaCommand => _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(async () =>
                await ExecuteAyudaCommand()));

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                // Errors while opening help go to the shared handler with the flag set to false.
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        /// <summary>
        /// Back is ignored while the informational dialog is open; otherwise it runs the same
        /// confirm-and-exit flow as VolverCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            if (!DialogoInformativoVisible)
            {
                await ExecuteVolverCommand();
            }
        }
        #endregion
    }
}
