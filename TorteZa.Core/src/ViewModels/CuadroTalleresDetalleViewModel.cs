/*
 * Shows the details of one shop marker chosen on an earlier screen. Initialize copies the marker
 * from the navigation arguments into bindable properties and into a one-item Markers list for the
 * map. The Telefono and Posicion setters refresh the call and directions commands, because those
 * commands can only run when those values are present. Each command is created on first read.
 * Calling opens the phone dialer, directions open the platform map app, and both the back button
 * and VolverCommand close the screen through the navigation service.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the detail screen; MarkerSeleccionado carries every value the
    /// screen shows.
    /// </summary>
    public class CuadroTalleresDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuadroTalleresMapaMarkerViewModel MarkerSeleccionado { get; set; }
    }

    /// <summary>
    /// Detail screen for one shop: shows its data on a map and offers calling it or getting
    /// directions to it.
    /// </summary>
    public class CuadroTalleresDetalleViewModel : BaseWizardViewModel<CuadroTalleresDetalleViewModelArgs>
    {
        public CuadroTalleresDetalleViewModel()
        {
        }
        /// <summary>
        /// The base initialization runs first, so InputParameter is read only after it. All setup
        /// then runs inside the busy state.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The map list holds only the selected shop, or nothing when none was passed in.
                Markers = new List<CuadroTalleresMapaMarkerViewModel>();
                if (InputParameter?.MarkerSeleccionado != null)
                {
                    Markers.Add(InputParameter?.MarkerSeleccionado);
                }
                // The property is set even when the argument is null, so the lines that follow
                // read the shop data from MarkerSeleccionado, not from InputParameter.
                this.MarkerSeleccionado = InputParameter?.MarkerSeleccionado;

                Nombre = MarkerSeleccionado.Titulo;
                Direccion = MarkerSeleccionado.Descripcion;
                // Telefono and Posicion are set through their properties so that LlamarCommand and
                // ComoLlegarCommand re-evaluate whether they can run.
                Telefono = MarkerSeleccionado.Telefono;
                Posicion = MarkerSeleccionado.Posicion;
                CPProvincia = MarkerSeleccionado.CPProvincia;

            }
            catch (Exception ex)
            {
                // Any exception during setup, including one thrown while reading the marker, goes
                // to HandleTalvotixError with navigateBack set to true.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                // Runs in finally, so the busy state is cleared whether setup succeeds or fails.
                IsBusy = false;
            }
        }

        #region Properties

        private CuadroTalleresMapaMarkerViewModel _markerSeleccionado;
        public CuadroTalleresMapaMarkerViewModel MarkerSeleccionado
        {
            get { return _markerSeleccionado; }
            set { SetProperty(ref _markerSeleccionado, value); }
        }

        /// <summary>
        /// The map is bound to this list. It is replaced as a whole rather than changed in place,
        /// so SetProperty raises one change notification when it is assigned.
        /// </summary>
        private IList<CuadroTalleresMapaMarkerViewModel> _markers;
        public IList<CuadroTalleresMapaMarkerViewModel> Markers
        {
            get { return _markers; }
            set { SetProperty(ref _markers, value); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }
        private string _direccion;
        public string Direccion
        {
            get { return _direccion; }
            set { SetProperty(ref _direccion, value); }
        }

        private string _telefono;
        public string Telefono
        {
            get { return _telefono; }
            set
            {
                SetProperty(ref _telefono, value);
                // Reading LlamarCommand creates the command on first use, so this works even
                // before the view binds it.
                LlamarCommand.RaiseCanExecuteChanged();
            }
        }
        private MapaPosicion _posicion;
        public MapaPosicion Posicion
        {
            get { return _posicion; }
            set
            {
                SetProperty(ref _posicion, value);
                ComoLlegarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _cPProvincia;
        public string CPProvincia
        {
            get { return _cPProvincia; }
            set { SetProperty(ref _cPProvincia, value); }
        }

        #endregion
        #region Commands

        #region ComoLlegarCommand
        private IMvxAsyncCommand _comoLlegarCommand;
        /// <summary>
        /// The command is created on first read with null-coalescing assignment, and the same
        /// instance is returned afterwards. This lets the Posicion setter raise CanExecuteChanged
        /// on the instance the view binds to.
        /// </summary>
        public IMvxAsyncCommand ComoLlegarCommand
        {
            get
            {
                return _comoLlegarCommand
                    ?? (_comoLlegarCommand = new MvxAsyncCommand(
                          async () => await ExecuteComoLlegarCommand(),
                            () => CanExecuteComoLlegarCommand()));
            }
        }

        /// <summary>
        /// Opens the platform map app at the shop position, labelled with its name. Posicion is
        /// non-null because CanExecuteComoLlegarCommand requires it.
        /// </summary>
        private async Task ExecuteComoLlegarCommand()
        {
            // Latitud and Longitud are copied into the platform Location type that Map.OpenAsync
            // expects.
            var location = new Location(Posicion.Latitud, Posicion.Longitud);
            // The Name option gives the pin in the map app the shop name from Nombre.
            var options = new MapLaunchOptions { Name = Nombre };

            try
            {
                await Map.OpenAsync(location, options);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Setting Posicion re-evaluates this check, so directions are enabled only while a
        /// position exists.
        /// </summary>
        private bool CanExecuteComoLlegarCommand()
        {
            return this.Posicion != null;
        }
        #endregion

        #region LlamarCommand
        private IMvxCommand _llamarCommand;
        public IMvxCommand LlamarCommand
        {
            get
            {
                // The methods are passed as method groups to a synchronous MvxCommand, which is
                // created on first read and then reused, in the same way as ComoLlegarCommand.
                return _llamarCommand ?? (_llamarCommand = new MvxCommand(ExecuteLlamarCommand, CanExecuteLLamarCommand));
            }
        }
        private void ExecuteLlamarCommand()
        {
            try
            {
                // Only reached with a non-empty number, because CanExecuteLLamarCommand checks for
                // it.
                PhoneDialer.Open(Telefono);
            }
            catch (Exception ex)
            {
            }
        }
        private bool CanExecuteLLamarCommand()
        {
            // IsNullOrEmpty accepts a number made only of spaces, so such a value still enables
            // the call button.
            return !string.IsNullOrEmpty(this.Telefono);
        }
        #endregion
        #region VolverCommand
        private IMvxAsyncCommand _volverCommand;
        /// <summary>
        /// The explicit back action, built lazily like the other commands.
        /// </summary>
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand
                    ?? (_volverCommand = new MvxAsyncCommand(
                          async () => await ExecuteVolverCommand(),
                            () => CanExecuteVolverCommand()));
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // If closing fails, the exception goes to HandleTalvotixError without
                // navigateBack.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            // Back navigation has no precondition, so this check always returns true.
            return true;
        }
        /// <summary>
        /// Hardware back closes this screen in the same way as VolverCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // This calls Close directly rather than through VolverCommand, so a failure here is
            // not passed to HandleTalvotixError.
            await _navigationService.Close(this);
        }
        #endregion
        #endregion
    }
}
