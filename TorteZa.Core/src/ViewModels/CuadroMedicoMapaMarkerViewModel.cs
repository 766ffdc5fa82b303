/*
 * Wraps one medical or dental centre as a bindable map marker. Each constructor copies the
 * centre's identifiers, name, street, postal code, province and coordinates into properties, so
 * both centre types reach the map in one shape. Selection state and the detail command are not set
 * here; whoever owns the markers assigns them after construction.
 */
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoMapaMarkerViewModel : ParcialBaseViewModel
    {
        private string _titulo;
        private string _descripcion;
        private string _telefono;
        private string _codigoPostal;
        private string _provincia;
        private string _cPProvincia;
        private MapaPosicion _posicion;
        private bool _seleccionado;
        /// <summary>
        /// Left null by both constructors; it only holds a command once code outside this class
        /// assigns VerDetalleMarkerCommand.
        /// </summary>
        private IMvxAsyncCommand<CuadroMedicoMapaMarkerViewModel> _verDetalleMarkerCommand;

        public CuadroMedicoMapaMarkerViewModel(CentroMedico centro)
        {
            Id = centro.IdCentro;
            IdRealCyvelin = centro.IdReal.ToString();
            Titulo = centro.Denominacion;
            Descripcion = centro.Domicilio.Direccion.Nombre;
            CodigoPostal = centro.Domicilio.CodigoPostal;
            Provincia = centro.Domicilio.Provincia;
            // Computed once from the two values just set, e.g. "28001, Madrid"; later changes to
            // CodigoPostal or Provincia do not refresh it.
            CPProvincia = $"{CodigoPostal}, {Provincia}";
            // PuntoY becomes latitude and PuntoX longitude; if either nullable coordinate has no
            // value, Value throws InvalidOperationException and construction fails.
            Posicion = new MapaPosicion { Latitud = centro.Domicilio.Direccion.Coordenadas.PuntoY.Value, Longitud = centro.Domicilio.Direccion.Coordenadas.PuntoX.Value};
            Telefono = centro.Telefono;
        }

        /// <summary>
        /// Same mapping as the CentroMedico constructor, kept field for field so markers from
        /// either source look identical.
        /// </summary>
        public CuadroMedicoMapaMarkerViewModel(CentroDental centro)
        {
            Id = centro.IdCentro;
            IdRealCyvelin = centro.IdReal.ToString();
            Titulo = centro.Denominacion;
            Descripcion = centro.Domicilio.Direccion.Nombre;
            CodigoPostal = centro.Domicilio.CodigoPostal;
            Provincia = centro.Domicilio.Provincia;
            CPProvincia = $"{CodigoPostal}, {Provincia}";
            Posicion = new MapaPosicion { Latitud = centro.Domicilio.Direccion.Coordenadas.PuntoY.Value, Longitud = centro.Domicilio.Direccion.Coordenadas.PuntoX.Value };
            Telefono = centro.Telefono;
        }

        /// <summary>
        /// Id and IdRealCyvelin are plain auto-properties and raise no change notification, unlike
        /// the other properties that go through SetProperty.
        /// </summary>
        public string Id { get; set; }

        public string IdRealCyvelin { get; set; }

        public string Titulo
        {
            get => _titulo;
            set => SetProperty(ref _titulo, value);
        }

        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        public string Telefono
        {
            get => _telefono;
            set => SetProperty(ref _telefono, value);
        }

        public string CodigoPostal
        {
            get => _codigoPostal;
            set => SetProperty(ref _codigoPostal, value);
        }

        public string Provincia
        {
            get => _provincia;
            set => SetProperty(ref _provincia, value);
        }

        public string CPProvincia
        {
            get => _cPProvincia;
            set => SetProperty(ref _cPProvincia, value);
        }

        public MapaPosicion Posicion
        {
            get => _posicion;
            set => SetProperty(ref _posicion, value);
        }

        public bool Seleccionado
        {
            get => _seleccionado;
            set => SetProperty(ref _seleccionado, value);
        }

        public IMvxAsyncCommand<CuadroMedicoMapaMarkerViewModel> VerDetalleMarkerCommand  
        {
            get => _verDetalleMarkerCommand;
            set => SetProperty(ref _verDetalleMarkerCommand, value);
        }
    }
}
