/*
 * Bindable delivery-address record whose every property stores its value through SetProperty, so
 * views bound to a list of these refresh when any value changes. ContratarTarjetaViewModel builds
 * one per client domicile from master data with Seleccionada false, flips Seleccionada as the user
 * picks an address or the branch, and reads Direccion both as the shown selection text and as the
 * request's NombreDireccion.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// One selectable delivery address; IndiceDomicilio becomes the two-digit IndicadorDomicilio in
    /// the simulation request.
    /// </summary>
    public class DireccionEnvio : ParcialBaseViewModel
    {

        string _Direccion;
        public string Direccion
        {
            get => _Direccion;
            set => SetProperty(ref _Direccion, value);
        }

        /// <summary>
        /// Only marks the item for display; the address that the order request reads is kept
        /// separately in ContratarTarjetaViewModel.DireccionEnvioSeleccionada, and choosing the
        /// branch clears this flag on every item.
        /// </summary>
        bool _Seleccionada;
        public bool Seleccionada
        {
            get => _Seleccionada;
            set => SetProperty(ref _Seleccionada, value);
        }

        /// <summary>
        /// Formatted as two digits when sent, so values above 99 yield three characters.
        /// </summary>
        int _IndiceDomicilio;
        public int IndiceDomicilio
        {
            get => _IndiceDomicilio;
            set => SetProperty(ref _IndiceDomicilio, value);
        }

        string _Situacion;
        public string Situacion
        {
            get => _Situacion;
            set => SetProperty(ref _Situacion, value);
        }

        string _CodigoPostal;
        public string CodigoPostal
        {
            get => _CodigoPostal;
            set => SetProperty(ref _CodigoPostal, value);
        }

        string _Portal;
        public string Portal
        {
            get => _Portal;
            set => SetProperty(ref _Portal, value);
        }

        string _Escalera;
        public string Escalera
        {
            get => _Escalera;
            set => SetProperty(ref _Escalera, value);
        }

        string _Piso;
        public string Piso
        {
            get => _Piso;
            set => SetProperty(ref _Piso, value);
        }

        string _Puerta;
        public string Puerta
        {
            get => _Puerta;
            set => SetProperty(ref _Puerta, value);
        }

        bool _EsDomicilioPrincipal;
        public bool EsDomicilioPrincipal
        {
            get => _EsDomicilioPrincipal;
            set => SetProperty(ref _EsDomicilioPrincipal, value);
        }

    }
}
