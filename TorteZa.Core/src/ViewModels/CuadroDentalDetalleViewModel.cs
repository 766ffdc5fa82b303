/*
 * Fills a dental-centre detail screen from the single map marker passed in its arguments, copying
 * the marker's title, description, phone, position and province code into bindable properties
 * during Initialize. Setting the phone and the position refreshes the call and directions
 * commands, whose enabled state depends on those two values. The directions command opens the
 * device map at the position, and the call command opens the dialer with the phone. The back
 * command and back navigation both close the screen through the navigation service. Until
 * Initialize has copied a marker, the phone is empty and the position null, so the call and
 * directions commands report themselves disabled.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CuadroDentalDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado { get; set; }
    }
    /// <summary>
    /// Detail of one dental centre, taken from the marker passed in, with map directions and a call
    /// action.
    /// </summary>
    public class CuadroDentalDetalleViewModel : BaseWizardViewModel<CuadroDentalDetalleViewModelArgs>
    {
        /// <summary>
        /// Sets nothing itself; the navigation service, localisation and error handling used below
        /// come from the base class.
        /// </summary>
        public CuadroDentalDetalleViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy stays set for the whole copy and is cleared in the finally block even
                // when the marker is missing.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A list holding only the selected marker, or empty when none was passed.
                Markers = new List<CuadroMedicoMapaMarkerViewModel>();
                if (InputParameter?.MarkerSeleccionado != null)
                    Markers.Add(InputParameter?.MarkerSeleccionado);
                // Assigning through the property rather than the field notifies bound views of the
                // selected marker.
                MarkerSeleccionado = InputParameter?.MarkerSeleccionado;
                // With no marker passed, the reads below throw and the error goes to
                // HandleTalvotixError.
                Nombre = MarkerSeleccionado.Titulo;
                // Order matters only loosely: Telefono and Posicion setters raise
                // CanExecuteChanged, so once these run the command buttons update.
                Direccion = MarkerSeleccionado.Descripcion;
                Telefono = MarkerSeleccionado.Telefono;
                Posicion = MarkerSeleccionado.Posicion;
                CPProvincia = MarkerSeleccionado.CPProvincia;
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


        private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado
        {
            get => _markerSeleccionado;
            set => SetProperty(ref _markerSeleccionado, value);
        }

        private IList<CuadroMedicoMapaMarkerViewModel> _markers;
        public IList<CuadroMedicoMapaMarkerViewModel> Markers
        {
            get => _markers;
            set => SetProperty(ref _markers, value);
        }

        private string _nombre;
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        private string _direccion;
        public string Direccion
        {
            get => _direccion;
            set => SetProperty(ref _direccion, value);
        }

        private string _telefono;
        public string Telefono
        {
            get => _telefono;
            set
            {
                SetProperty(ref _telefono, value);
                // The call button is enabled by the phone value, so it is refreshed whenever the
                // phone changes.
                LlamarCommand.RaiseCanExecuteChanged();
            }
        }
        private MapaPosicion _posicion;
        public MapaPosicion Posicion
        {
            get => _posicion;
            set
            {
                SetProperty(ref _posicion, value);
                // Likewise, directions depend on having a position.
                ComoLlegarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _cPProvincia;
        public string CPProvincia
        {
            get => _cPProvincia;
            set => SetProperty(ref _cPProvincia, value);
        }

        private IMvxAsyncCommand _comoLlegarCommand;
        /// <summary>
        /// Created lazily on first access and reused afterwards; the Posicion setter reads this
        /// property, so the command may first be built there.
        /// </summary>
        public IMvxAsyncCommand ComoLlegarCommand => _comoLlegarCommand ?? (_comoLlegarCommand = new MvxAsyncCommand(async () => await ExecuteComoLlegarCommand(), () => CanExecuteComoLlegarCommand()));
        private async Task ExecuteComoLlegarCommand()
        {
            // Posicion is not null-checked here; running without a position depends on the
            // CanExecute check having kept the command disabled.
            var location = new Microsoft.Maui.Devices.Sensors.Location(Posicion.Latitud, Posicion.Longitud);
            // The centre's name is passed as the place name shown by the map app.
            var options = new Microsoft.Maui.ApplicationModel.MapLaunchOptions { Name = Nombre };

            try
            {
                // Failures opening the map app are swallowed, and the command ends without
                // feedback.
                await Microsoft.Maui.ApplicationModel.Map.OpenAsync(location, options);
            }
            catch (Exception)
            {

            }
        }
        private bool CanExecuteComoLlegarCommand()
        {
            return Posicion != null;
        }

        private IMvxCommand _llamarCommand;
        /// <summary>
        /// Built lazily like the other commands; the Telefono setter touches it, so it exists once
        /// a phone is assigned.
        /// </summary>
        public IMvxCommand LlamarCommand => _llamarCommand ?? (_llamarCommand = new MvxCommand(ExecuteLlamarCommand, CanExecuteLLamarCommand));
        private void ExecuteLlamarCommand()
        {
            try
            {
                // Dialer failures are swallowed in the same way.
                Microsoft.Maui.ApplicationModel.Communication.PhoneDialer.Open(Telefono);
            }
            catch (Exception)
            {

            }
        }
        private bool CanExecuteLLamarCommand()
        {
            // Calling needs a non-empty phone number.
            return !string.IsNullOrEmpty(Telefono);
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(), () => CanExecuteVolverCommand()));
        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Closes without a result value, unlike screens that return a selection.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            // Going back is never disabled.
            return true;
        }

        /// <summary>
        /// Back navigation closes the screen, the same as VolverCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // Unlike VolverCommand, any error from closing here is not passed to
            // HandleTalvotixError and propagates to the caller.
            await _navigationService.Close(this);
        }

    }
}
