/*
 * Map marker for one repair shop. The constructor copies the shop's name, address, postcode,
 * province, phone and coordinates into bindable properties. It exposes commands that open the
 * device map at the shop's position and dial its phone through the MAUI platform APIs. Both
 * commands are created lazily on first access. Their availability depends on Posicion and
 * Telefono, and each of those setters raises the command's can-execute change. Selection state and
 * the detail command are set from outside.
 */
namespace TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
    using TorteZa.Core.Models;
    using MvvmCross.Commands;
    using System;

    public class CuadroTalleresMapaMarkerViewModel : ParcialBaseViewModel
    {
        private string _titulo;
        private string _descripcion;
        private string _telefono;
        private string _codigoPostal;
        private string _provincia;
        private string _cPProvincia;
        private MapaPosicion _posicion;
        private bool _seleccionado;
        private IMvxAsyncCommand _comoLlegarCommand;
        private IMvxCommand _llamarCommand;

        public CuadroTalleresMapaMarkerViewModel(Taller taller)
        {
            // Id and IdRealCyvelin both get the same string form of the shop id.
            Id = taller.Id.ToString();
            IdRealCyvelin = taller.Id.ToString();
            Titulo = taller.Nombre;
            // Produces text in the form "{Domicilio}. {CodPostal} {Poblacion} ({Provincia})".
            Descripcion = $"{taller.Domicilio}. {taller.CodPostal} {taller.Poblacion} ({taller.Provincia})";
            CodigoPostal = taller.CodPostal;
            Provincia = taller.Provincia;
            // This reads the CodigoPostal and Provincia properties just assigned above, so it must
            // follow them and gives "{CodPostal}, {Provincia}".
            CPProvincia = string.Format("{0}, {1}", CodigoPostal, Provincia);
            // PuntoY becomes the latitude and PuntoX the longitude. Setting Posicion also creates
            // ComoLlegarCommand through its getter.
            Posicion = new MapaPosicion
            {
                Latitud = taller.PuntoY.Value,
                Longitud = taller.PuntoX.Value
            };
            Telefono = taller.Telefono;
        }

        public string Id { get; set; }

        public string IdRealCyvelin { get; set; }

        public string Titulo
        {
            get => _titulo;
            set
            {
                SetProperty(ref _titulo, value);
            }
        }

        public string Descripcion
        {
            get => _descripcion;
            set
            {
                SetProperty(ref _descripcion, value);
            }
        }

        public string Telefono
        {
            get => _telefono;
            set
            {
                SetProperty(ref _telefono, value);
                // Reading LlamarCommand here builds the command if needed, so the constructor's
                // assignment of Telefono creates it. Bound controls then re-check whether dialing
                // is allowed.
                LlamarCommand.RaiseCanExecuteChanged();
            }
        }

        public string CodigoPostal { get => _codigoPostal; set => SetProperty(ref _codigoPostal, value); }
        public string Provincia { get => _provincia; set => SetProperty(ref _provincia, value); }
        public string CPProvincia { get => _cPProvincia; set => SetProperty(ref _cPProvincia, value); }

        public MapaPosicion Posicion { get => _posicion;
            set
            {
                SetProperty(ref _posicion, value);
                // The ComoLlegarCommand getter is never null, so this call is always valid, even
                // during construction.
                ComoLlegarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool Seleccionado { get => _seleccionado; set => SetProperty(ref _seleccionado, value); }

        public IMvxAsyncCommand ComoLlegarCommand
        {
            get
            {
                // The null-coalescing assignment builds the command once and returns the same
                // instance on every later access.
                _comoLlegarCommand = _comoLlegarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteComoLlegarCommand(),
                    () => CanExecuteComoLlegarCommand());
                return _comoLlegarCommand;
            }
        }

        private async System.Threading.Tasks.Task ExecuteComoLlegarCommand()
        {
            var location = new Microsoft.Maui.Devices.Sensors.Location(Posicion.Latitud, Posicion.Longitud);
            var options = new Microsoft.Maui.ApplicationModel.MapLaunchOptions { Name = this.Titulo };

            try
            {
                // Any exception from opening the map is caught and discarded, so the command
                // completes without reporting an error.
                await Microsoft.Maui.ApplicationModel.Map.OpenAsync(location, options);
            }
            catch(Exception ex) { }
        }

        private bool CanExecuteComoLlegarCommand()
        {
            // Directions are offered only once a position exists.
            return Posicion != null;
        }

        public IMvxCommand LlamarCommand {
            get {
                _llamarCommand = _llamarCommand ?? new MvxCommand(
                    executeAction: () => ExecuteLlamarCommand(),
                    canExecuteFunc: () => CanExecuteLLamarCommand());
                return _llamarCommand;
            }
        }

        private void ExecuteLlamarCommand()
        {
            try
            {
                // Exceptions from the dialer are caught and discarded, so the command returns
                // silently.
                Microsoft.Maui.ApplicationModel.Communication.PhoneDialer.Open(this.Telefono);
            } catch(Exception ex) { }
        }

        private bool CanExecuteLLamarCommand()
        {
            // Null or empty numbers disable the call command. A number made only of spaces is
            // still allowed.
            return !string.IsNullOrEmpty(this.Telefono);
        }

        private IMvxAsyncCommand<CuadroTalleresMapaMarkerViewModel> _verDetalleMarkerCommand;
        /// <summary>
        /// This command is assigned from outside. Its parameter is the marker itself, so one
        /// handler can serve every marker.
        /// </summary>
        public IMvxAsyncCommand<CuadroTalleresMapaMarkerViewModel> VerDetalleMarkerCommand { get => _verDetalleMarkerCommand; set => SetProperty(ref _verDetalleMarkerCommand, value); }
    }
}
