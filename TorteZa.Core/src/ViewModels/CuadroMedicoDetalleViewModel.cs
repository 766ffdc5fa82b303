/*
 * Shows the details of one medical-provider map marker and offers directions, a phone call and a
 * way to close the screen. The args class carries the marker. Initialize puts the marker in a
 * one-item Markers list and copies its title, description, phone, position and CPProvincia into
 * bindable properties. Setting Telefono or Posicion re-evaluates the call or directions command,
 * and each stays disabled without its value. Directions and calls go through MAUI's Map and
 * PhoneDialer, and any failure there is silently ignored.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.ApplicationModel.Communication;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoDetalleViewModelArgs : BaseViewModelArgs
    {

        #region Properties

        /// <summary>
        /// Marker whose details are shown; Initialize expects it to be set.
        /// </summary>
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado { get; set; }

        #endregion

    }

    public class CuadroMedicoDetalleViewModel : BaseWizardViewModel<CuadroMedicoDetalleViewModelArgs>
    {
        #region Campos Privados

        private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
        private IList<CuadroMedicoMapaMarkerViewModel> _markers;
        private string _nombre;
        private string _direccion;
        private string _telefono;
        private MapaPosicion _posicion;
        private string _cPProvincia;
        private IMvxAsyncCommand _comoLlegarCommand;
        private IMvxCommand _llamarCommand;
        private IMvxAsyncCommand _volverCommand;
        #endregion

        public CuadroMedicoDetalleViewModel() : base()
        {
           
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Markers always gets a list, so map bindings see an empty one when no marker came
                // in.
                Markers = new List<CuadroMedicoMapaMarkerViewModel>();

                if (InputParameter?.MarkerSeleccionado != null)
                {
                    Markers.Add(InputParameter?.MarkerSeleccionado);
                }

                MarkerSeleccionado = InputParameter?.MarkerSeleccionado;

                // With no marker in the input, reading Titulo throws and the error goes to
                // HandleTalvotixError.
                Nombre = MarkerSeleccionado.Titulo;
                Direccion = MarkerSeleccionado.Descripcion;
                Telefono = MarkerSeleccionado.Telefono;
                Posicion = MarkerSeleccionado.Posicion;
                CPProvincia = MarkerSeleccionado.CPProvincia;
            }
            catch (Exception e)
            {
                // Load errors, including a missing marker, are passed on with true; the finally
                // clears IsBusy either way.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #region Propiedades
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado { get => _markerSeleccionado; set { SetProperty(ref _markerSeleccionado, value); } }
        public IList<CuadroMedicoMapaMarkerViewModel> Markers { get => _markers; set => SetProperty(ref _markers, value); }
        public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }
        public string Direccion { get => _direccion; set => SetProperty(ref _direccion, value); }
        /// <summary>
        /// Phone and position setters re-evaluate their commands, so the buttons follow the values
        /// copied in Initialize.
        /// </summary>
        public string Telefono { get => _telefono; set { SetProperty(ref _telefono, value); LlamarCommand.RaiseCanExecuteChanged(); } }
        public MapaPosicion Posicion { get => _posicion; set { SetProperty(ref _posicion, value); ComoLlegarCommand.RaiseCanExecuteChanged(); } }
        public string CPProvincia { get => _cPProvincia; set => SetProperty(ref _cPProvincia, value); }
        public IMvxAsyncCommand ComoLlegarCommand =>
            _comoLlegarCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecuteComoLlegarCommand();
                }),
                (() =>
                {
                    return CanExecuteComoLlegarCommand();
                })
            );

        private async Task ExecuteComoLlegarCommand()
        {
            // Posicion is read outside the try; CanExecuteComoLlegarCommand reports false while it
            // is null.
            var location = new Location(Posicion.Latitud, Posicion.Longitud);
            // Nombre labels the destination in the map app.
            var options = new MapLaunchOptions { Name = Nombre };

            try
            {
                await Map.OpenAsync(location, options);
            }
            catch (Exception)
            {
                // No map application available to open
                return;
            }
        }

        private bool CanExecuteComoLlegarCommand()
        {
            return Posicion != null;
        }
        public IMvxCommand LlamarCommand => _llamarCommand ??= new MvxCommand(ExecuteLlamarCommand, CanExecuteLLamarCommand);

        private void ExecuteLlamarCommand()
        {
            try
            {
                // Telefono is passed as stored. The can-execute check rejects only null or empty,
                // so a whitespace-only number still reaches the dialer.
                PhoneDialer.Open(Telefono);
            }
            catch (Exception)
            {
                // Phone Dialer is not supported on this platform.
                return;
            }
        }

        private bool CanExecuteLLamarCommand()
        {
            return !string.IsNullOrEmpty(Telefono);
        }
        public IMvxAsyncCommand VolverCommand =>
            _volverCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecuteVolverCommand();
                }),
                (() =>
                {
                    return CanExecuteVolverCommand();
                })
            );

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Closes this screen; navigation errors go to HandleTalvotixError with false.
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        public override async Task OnBackNavigation()
        {
            // Closes the screen the same way as VolverCommand, but without its error handling.
            await _navigationService.Close(this);
        }
        #endregion
    }
}
